/*
 * Handles the header of a damage entry and the accounts postings it produces. SaveDetails writes
 * the header, then stamps each detail line with the header's number and edit flag, saves the
 * lines, and runs all of this in one database transaction. DeleteDetails removes the lines before
 * the header. SaveAccounts reads the entry's account rows and books each non-zero amount with
 * Cash_Account as the book ledger and Inventory_Damage_Expense as the head ledger, inside a
 * transaction of its own. After each data-layer call the data object's objErr is copied into this
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using Inventory.BOL;
using Inventory.DAL;
using Accounts.BOL;
using Accounts.BLL;
using System.Data;

namespace Inventory.BLL
{
    public class BLTransDamageHead : BLTransHead
    {

        public bool SaveDetails(BOTransDamageHead boMain)
        {
            bool blnSave = false;
            DATransDamageHead daTransHead = new DATransDamageHead();
            DATransDamageDetails daTransDetail = new DATransDamageDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    // A failed line rolls back the header and the lines of an edit deleted before it.
                    DataAccess.BLL.BLDataAccess.BeginTransaction();

                    // The lines are saved only if this header save succeeds; otherwise blnSave
                    // stays false and the transaction is ended without them.
                    blnSave = daTransHead.SaveDetails(boMain);

                    objErr = daTransHead.objErr;

                    if (blnSave)
                    {
                        // The lines take the header's TransHeadNumber as it stands after the
                        // header save, and the header's EditMode as well, so the detail save
                        // treats them as an insert or an edit in step with the header.
                        boMain.TransDetails.ToList().ForEach(c => { c.TransHeadNumber = boMain.TransHeadNumber; });
                        boMain.TransDetails.ToList().ForEach(c => { c.EditMode = boMain.EditMode; });
                        blnSave = daTransDetail.SaveDetails(boMain.TransDetails);

                        objErr = daTransDetail.objErr;
                    }

                    // The single success flag covers both the header and the lines, so a failure
                    // in either ends the whole transaction with false.
                    DataAccess.BLL.BLDataAccess.EndTransaction(blnSave);
                }

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageHead : SaveDetails", e.Message);
                DataAccess.BLL.BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        public override System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            System.Data.DataTable dtbSearch = new System.Data.DataTable();
            DATransDamageHead daTransHead = new DATransDamageHead();

            try
            {
                dtbSearch = daTransHead.SearchDetails(boSearch);
                objErr = daTransHead.objErr;
                return dtbSearch;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageHead : SearchDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the header the data layer loads for the type and key; an exception returns null
        /// with objErr set.
        /// </summary>
        public BOTransDamageHead FindDetails(int intTypeNumber, long lngKeyNumber)
        {
            BOTransDamageHead boTransDamageHead;
            DATransDamageHead daTransHead = new DATransDamageHead();

            try
            {
                boTransDamageHead = daTransHead.FindDetails(intTypeNumber, lngKeyNumber);

                objErr = daTransHead.objErr;
             

                return boTransDamageHead;
            }

            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageHead : FindDetails", e.Message);
                return null;
            }
        }

        private bool SaveValidation(BOTransDamageHead boMain)
        {
            bool blnSave = true;

            try
            {

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageHead : SaveValidation", e.Message);
                return false;
            }
        }

 
 
        /// <summary>
        /// Deletes the lines first and the header second, and skips the header delete when the line
        /// delete fails. If validation refuses, nothing is deleted and the validator's static
        /// objErr is copied here.
        /// </summary>
        public bool DeleteDetails(BOTransDamageHead boMain)
        {
            bool blnSave = true;
            DATransDamageHead daTransHead = new DATransDamageHead();
            DATransDamageDetails daTransDetail = new DATransDamageDetails();
            BLTransValidation blTransValidation = new BLTransValidation();


            try
            {
                if (blTransValidation.DeleteValidation(boMain))
                {
                    blnSave = daTransDetail.DeleteDetails(boMain.TransHeadNumber);

                    objErr = daTransDetail.objErr;

                    if (blnSave)
                    {
                        blnSave = daTransHead.DeleteDetails(boMain);

                        objErr = BLTransValidation.objErr;
                    }
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnSave = false;
                }

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageHead : DeleteDetails", e.Message);
                return false;
            }
        }

 
        /// <summary>
        /// Builds one posting per row of the entry's account query and saves them together. An
        /// empty query returns true with the data layer's objErr copied. Zero-amount rows are
        /// skipped, and if no rows remain, nothing is saved and true is still returned. Example:
        /// rows of 150, 0 and 40 give two postings.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnFlag = false;
            long lngTransHeadNumber = 0;
            BOAccTransaction boAccTransaction;
            DataTable dtbTransaction = new DataTable();
            DATransDamageHead objDATransDamageHead = new DATransDamageHead();
            BLAccTransaction objBLAccTransaction = new BLAccTransaction();
            List<BOAccTransaction> lstTransBooking = new List<BOAccTransaction>();

            try
            {
                blnFlag = true;
                dtbTransaction = objDATransDamageHead.AccountTransaction(lngHeadNumber);

                if (dtbTransaction.Rows.Count > 0)
                {
                    // Read once from the first row and applied to every posting, so all rows are
                    // booked under that single head number.
                    lngTransHeadNumber = BLCommon.UnboxLongInt(dtbTransaction.Rows[0]["TransHeadNumber"]);

                    for (int intLoop = 0; intLoop <= dtbTransaction.Rows.Count - 1; intLoop++)
                    {
                        // Each posting is created with the DamageEntry transaction type, whatever
                        // the row contains.
                        boAccTransaction = new BOAccTransaction((int)eTransTypes.DamageEntry);

                        boAccTransaction.EditMode = blnEditMode;
                        boAccTransaction.TransHeadNumber = lngTransHeadNumber;
                        boAccTransaction.TransactionDate = BLCommon.DateDataBoxing(dtbTransaction.Rows[intLoop]["TransactionDate"]);
                        boAccTransaction.ReconcileDate = BLCommon.DateDataBoxing(dtbTransaction.Rows[intLoop]["TransactionDate"]);
                        boAccTransaction.LedgerNumberBook = (long)EnumLedgers.Cash_Account;
                        boAccTransaction.LedgerNumberHead = (long)EnumLedgers.Inventory_Damage_Expense;
                        boAccTransaction.TransactionAmount = BLCommon.UnboxDouble(dtbTransaction.Rows[intLoop]["TransactionAmount"]);
                        boAccTransaction.TransactionRemarks = BLCommon.UnboxString(dtbTransaction.Rows[intLoop]["TransactionRemarks"], 250);

                        // A zero amount would book nothing, so such rows are left out of the list
                        // rather than saved.
                        if (boAccTransaction.TransactionAmount != 0)
                        {
                            lstTransBooking.Add(boAccTransaction);
                        }
                    }

                    if (lstTransBooking.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnFlag = objBLAccTransaction.SaveDetails(lstTransBooking);

                        objErr = objBLAccTransaction.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnFlag);
                    }
                }
                else
                {
                    objErr = objDATransDamageHead.objErr;
                }

                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "SaveAccounts", e.Message);
                return false;
            }
        }

    }
}
