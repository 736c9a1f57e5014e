/*
 * Checks ledger detail rows and passes them to the data layer for saving, and passes retrieval
 * through to the same layer, reporting problems through the inherited objErr rather than by
 * throwing. SaveDetails runs SaveValidation first and calls DATransLedgerDetails.SaveDetails only
 * when every row passes, then adopts the data layer's error object. Each public method catches
 * exceptions, records them as system errors and returns false or null, so callers must check both
 * the return value and objErr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TransTools.BLL;
using Accounts.BOL;
using BasicTools.BOL;

namespace Accounts.BLL
{
    /// <summary>
    /// Responsible for Account Ledger Details Business processes.
    /// </summary>
    public class BLTransLedgerDetails : BLTransDetails
    {
        // Saving items
        public bool SaveDetails(List<BOTransLedgerDetails> boDetails)
        { 
            bool returnValue = false;
            Accounts.DAL.DATransLedgerDetails daTransLedgerDetails = new Accounts.DAL.DATransLedgerDetails();
            TransTools.BLL.BLTransValidation blTransValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                // SaveValidation stops at the first bad row, so nothing is written if any row
                // fails, and objErr then holds that row's message.
                if (SaveValidation(boDetails))
                {
                    returnValue = daTransLedgerDetails.SaveDetails(boDetails); // Save detail items
                    // Replaces the error object with the data layer's own, so after a save the
                    // caller sees the outcome of the write and not the validation result.
                    objErr = daTransLedgerDetails.objErr; 
                }
                return returnValue;
            }
            catch (Exception Ex)
            {
                // The data object is built before the try, so only exceptions from validation or
                // the save itself end up here.
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransLedgerDetails : SaveDetails", Ex.Message);
                return false;
            } 
        }

        // Retrieving items
        public List<BOTransLedgerDetails> FindDetails(Int64 lngItemNumber)
        {
            Accounts.DAL.DATransLedgerDetails daTransLedgerDetails = new Accounts.DAL.DATransLedgerDetails();
            List<BOTransLedgerDetails> boDetailsColl = new List<BOTransLedgerDetails>();

            try
            {
                // The list created above is discarded and whatever the data layer returns is
                // handed back unchanged.
                boDetailsColl = daTransLedgerDetails.FindDetails(lngItemNumber);
                objErr = daTransLedgerDetails.objErr; 

                return boDetailsColl;
            }
            catch (Exception Ex)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransLedgerDetails : FindDetails", Ex.Message);
                // Null is returned only on an exception, so callers must test for null as well as
                // reading objErr.
                return null;
            }
        }

        // Deleting items
        public bool DeleteDetails(BOTransLedgerDetails boMain)
        {
            bool returnValue = false;
            Accounts.DAL.DATransLedgerDetails daTransLedgerDetails = new Accounts.DAL.DATransLedgerDetails();
            TransTools.BLL.BLTransValidation blTransValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                return returnValue;
            }
            catch (Exception Ex)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransLedgerDetails : DeleteDetails", Ex.Message);
                return false;
            }
        }

        // Validations ---------------------------------------- 

        // Ledger detail items
        public bool SaveValidation(List<BOTransLedgerDetails> boDetails)
        {
            Int32 intItemCount = 0;
            MasterTools.BLL.BLMasterValidation blMasterValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // Check details exist
                if (boDetails.Count() == 0)
                {
                    // An empty list is reported at information level, not as a user error, and
                    // stops the save before any row is checked.
                    objErr.SetError((SByte)ERRORTYPES.ERROR_INFORMATION, "BLTransLedgerHead : SaveValidation", "No detailed item found");
                    return false;
                }

                // Check for validity
                for (intItemCount = 0; intItemCount < boDetails.Count(); intItemCount++)
                {
                    // Account book number
                    if (boDetails[intItemCount].LedgerNumberBook == 0)
                    {
                        // Row numbers in messages are 1-based, so the row at index 0 is reported
                        // as "Row No. 1".
                        objErr.SetError((SByte)ERRORTYPES.ERROR_USER, "BLTransLedgerDetails : SaveValidation", "Account book or head (Row No. " + (intItemCount + 1) + ") not specified");
                        return false;
                    }

                    // Account head number
                    if (boDetails[intItemCount].LedgerNumberHead == 0)
                    {
                        objErr.SetError((SByte)ERRORTYPES.ERROR_USER, "BLTransLedgerDetails : SaveValidation", "Account book or head (Row No. " + (intItemCount + 1) + ") not specified");
                        return false;
                    }

                    // Transaction amount entry
                    if (boDetails[intItemCount].ReceiptAmount == 0 && boDetails[intItemCount].PaymentAmount == 0)
                    {
                        // A row passes when either amount is nonzero; for example Receipt 0 and
                        // Payment 500 passes, while both 0 is rejected.
                        objErr.SetError((SByte)ERRORTYPES.ERROR_USER, "BLTransLedgerDetails : SaveValidation", "Transaction amount (Row No. " + (intItemCount + 1) + ") not entered");
                        return false;
                    }

                    // Credit and debit ledgers should not equal
                    if (boDetails[intItemCount].LedgerNumberBook == boDetails[intItemCount].LedgerNumberHead)
                    {
                        // The checks run in order, so a row with book and head both 0 is caught by
                        // the earlier check, while book 12 and head 12 is rejected here.
                        objErr.SetError((SByte)ERRORTYPES.ERROR_USER, "BLTransLedgerHead : SaveValidation", "Credit and debit ledgers (Row No. " + (intItemCount + 1) + ") are same");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                // A null list throws on Count() and is reported here as a system error, so
                // SaveDetails returns false.
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransLedgerDetails : SaveValidation", Ex.Message);
                return false;
            }
        }
    }
}
