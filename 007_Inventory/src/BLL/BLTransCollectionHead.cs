/*
 * Business logic for counter collections: a head record plus detail rows, each detail pointing to
 * a main transaction. SaveDetails first runs SaveValidation. It may then collect a multiple
 * payment through EAInventory.ShowMultiplePayment and SavePayValidation. After that it saves the
 * head, stamps the head number and edit mode onto every detail, saves the details and posts to
 * accounts through SaveAccounts. DeleteDetails removes details before the head. Each data call
 * replaces objErr with the data object's error, and exceptions become an ErrorTotal entry returned
 * as false, null or 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

using TransTools.BLL;
using TransTools.BOL;

using Inventory.BOL;
using Inventory.DAL;
using Inventory.EAL;

using Accounts.BLL;
using Accounts.BOL;
using GeneralTools.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.BLL
{
    public class BLTransCollectionHead:TransTools.BLL.BLTransHead
    {
        #region Save functions

        /// <summary>
        /// Returns true only if validation, the optional payment step, the head save and the detail
        /// save all succeed. A failed accounts posting does not turn the result false; it only
        /// appends a repost hint to the error message.
        /// </summary>
        public bool SaveDetails(BOTransCollectionHead boMain)
        {
            int intCashLedgerNumber = 0;

            bool blnSave = false;
            bool blnPaymentSuccess = false;

            DATransCollectionHead daMain = new DATransCollectionHead();
            DATransCollectionDetails daDetails = new DATransCollectionDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    // The payment dialog is reached only when the option is on and the head's
                    // AccountType is 3. On every other path SavePayValidation is not called at
                    // all.
                    if(BOGeneralOption.EnableMultiplePayment)
                    {
                        blnPaymentSuccess = (boMain.AccountType == 3);
                    }

                    if(blnPaymentSuccess)
                    {
                        // The tender object is filled from the head before the dialog, so the
                        // dialog receives the head's amount, type, head number and ledger.
                        boMain.CashTender.TransactionAmount = boMain.TransactionAmount;
                        boMain.CashTender.TransTypeNumber = boMain.TransTypeNumber;
                        boMain.CashTender.TransHeadNumber = boMain.TransHeadNumber;
                        boMain.CashTender.LedgerNumber = boMain.LedgerNumber;

                        // CashTender is passed by ref, so the call may replace it. A false result
                        // is reported as missing payment details and stops the save.
                        blnSave = EAInventory.ShowMultiplePayment(ref boMain.CashTender);
                        if(blnSave)
                        {
                            boMain.CashTender.AccountType = 3;

                            //to mark as credit sales                                                        
                            if (boMain.CashTender.PayMultiple.Count == 1)
                            {
                                Accounts.BLL.BLMstrCreditCards blCreditCard = new Accounts.BLL.BLMstrCreditCards();
                                // With exactly one payment line, the card's account type decides
                                // the outcome. A FindCardAccountType result of 1 sets AccountType
                                // to 1 on both head and tender, replacing the 3 set just above;
                                // any other result keeps 3.
                                intCashLedgerNumber = (int)blCreditCard.FindCardAccountType(boMain.CashTender.PayMultiple[0].CreditCardNumber);
                                if (intCashLedgerNumber == 1)
                                {
                                    boMain.AccountType = 1;
                                    boMain.CashTender.AccountType = 1;
                                }
                            }

                            // TenderCash and BalanceCash are copied back from the tender onto the
                            // head after the dialog, so the head save stores the dialog's values.
                            boMain.TenderCash = boMain.CashTender.TenderCash;
                            boMain.BalanceCash = boMain.CashTender.BalanceCash;

                            // A failed payment check stops the save before the head is written.
                            blnSave = SavePayValidation(boMain);
                            if (!blnSave)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            objErr.SetError(BasicTools.BOL.BOGlobal.UserException, "Payment", "Please enter the payment details");
                            return false;
                        }
                    }

                    //master cash counter collection                    
                    blnSave = daMain.SaveDetails(boMain);
                    // If the head save fails, the method returns false with this error object,
                    // because the detail and accounts steps are skipped.
                    objErr = daMain.objErr;

                    // Details are stamped and saved only after a successful head save. They take
                    // the TransHeadNumber that boMain holds once that save returns.
                    if (blnSave)
                    {
                        //details
                        boMain.TransDetails.ToList().ForEach(c => { c.TransHeadNumber = boMain.TransHeadNumber; });

                        boMain.TransDetails.ToList().ForEach(c => { c.EditMode = boMain.EditMode; });
                        // Accounts are posted only if the detail save succeeds.
                        blnSave = daDetails.SaveDetails(boMain.TransDetails);
                        objErr = daDetails.objErr;

                        //to save in accounts
                        if (blnSave)
                        {
                            // The head and details are already saved at this point, so a posting
                            // failure leaves a saved collection with no new ledger entries.
                            if (!SaveAccounts(boMain.TransHeadNumber, boMain.EditMode))
                            {
                                // The error object set by SaveAccounts is kept and the hint is
                                // appended to its message. The return value stays true because
                                // blnSave is not changed here.
                                objErr.ErrorMessage = objErr.ErrorMessage + "\nPlease repost accounts to update accounts statements";
                            }
                        }
                    }
                }

                // When SaveValidation fails, blnSave is still its initial false and objErr holds
                // the validation error.
                return blnSave;
            }
            catch (Exception e)
            {                         
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionHead : SaveDetails", e.Message);
                return false;
            }
        }
        #endregion Save functions

        #region Fill functions

        /// <summary>
        /// Returns the data layer's search table, or null when an exception escapes.
        /// </summary>
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbSearch = new DataTable();
            DATransCollectionHead daMain = new DATransCollectionHead();

            try
            {

                dtbSearch = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;

                return dtbSearch;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionHead : SearchDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the head for the key through the data layer. Null here signals an exception.
        /// </summary>
        public BOTransCollectionHead FindDetails(long lngKeyNumber)
        {
            BOTransCollectionHead boMain = new BOTransCollectionHead();
            
            DATransCollectionHead daMain = new DATransCollectionHead();

            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = daMain.objErr;

                return boMain;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionHead : FindDetails", e.Message);
                return null;
            }
        }

        #endregion Fill functions

        #region Validation function

        /// <summary>
        /// Checks run in order and the first failure wins: an empty detail list, then duplicate
        /// main transactions through CheckCollectionInserted, then the shared
        /// BLTransValidation.SaveValidate. After the last check, objErr is taken from the static
        /// BLTransValidation.objErr whether or not that check passed.
        /// </summary>
        private bool SaveValidation(BOTransCollectionHead boMain)
        {
            bool blnSave = true;           

            BLTransCollectionDetails blDetails = new BLTransCollectionDetails();
            BLTransValidation blValidation = new BLTransValidation();

            try
            {

                if (boMain.TransDetails.Count == 0)
                {     
                    objErr.SetError(BOGlobal.UserException, "SaveValidation", "No transaction were selected");                    
                    return false;
                }

                if (!blDetails.CheckCollectionInserted(boMain.TransDetails))
                {
                    // InsertDetails must be read straight after the check, because it is a static
                    // field that the next call to CheckCollectionInserted resets.
                    objErr.SetError(BOGlobal.UserException, "SaveValidation", BOTransCollectionDetails.InsertDetails);
                    return false;
                }               

                blnSave = blValidation.SaveValidate(boMain);
                objErr = BLTransValidation.objErr;
                

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError(BOGlobal.ErrorTotal, "BLTransCollectionHead : SaveValidation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Called from SaveDetails only on the multiple-payment path. AccountType 2 requires a
        /// non-zero LedgerNumber, and any account type needs a TransactionDate that
        /// BLCommon.CheckIsDate accepts. Example: AccountType 2 with LedgerNumber 0 fails with the
        /// debtor message before the date is looked at.
        /// </summary>
        public bool SavePayValidation(BOTransCollectionHead boMain)
        {
            bool blnSave = true;           

            try
            {
                if (boMain.AccountType == 2)
                {
                    //for credit sales
                    if (boMain.LedgerNumber == 0)
                    {
                        objErr.SetError(BOGlobal.UserException, "SaveValidation", "Please select a debtor for credit transaction");
                        return false;
                    }                    
                }

                if (!BLCommon.CheckIsDate(boMain.TransactionDate))
                {
                    objErr.SetError(BOGlobal.FieldException, "SaveValidation", "Please enter a valid date");
                    return false;
                }

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransSalesHead : SaveValidation", e.Message);
                return false;
            }
        }
        #endregion Validation function

        #region Delete functions

        /// <summary>
        /// Details are removed first, and the head only if that succeeds. A detail failure
        /// therefore leaves the head in place, with the detail error in objErr.
        /// </summary>
        public bool DeleteDetails(BOTransCollectionHead boMain)
        {
            bool blnErase = true;

            DATransCollectionHead daMain = new DATransCollectionHead();
            DATransCollectionDetails daDetails = new DATransCollectionDetails();
            
            BLTransValidation blValidation = new BLTransValidation();
            
            try
            {
                if(blValidation.DeleteValidation(boMain))
                {
                    blnErase = daDetails.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daDetails.objErr;

                    if(blnErase)
                    {
                        blnErase = daMain.DeleteDetails(boMain.TransHeadNumber);
                        objErr = daMain.objErr;                    
                    }

                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnErase = false;
                }


                return blnErase;                
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionHead : DeleteDetails", e.Message);
                return false;
            }
        }        
  
        #endregion Delete functions

        #region Accounts Functions

        /// <summary>
        /// Builds up to two BOAccTransaction postings of the same amount from the head's
        /// AccountTransaction row, then saves them through BLAccTransaction inside one data-access
        /// transaction. The first posting has book ledger 2 and head ledger 1721. The second has
        /// head ledger 2 and a book ledger chosen from AccountType. Example: amount 500 with
        /// AccountType 1 gives two postings of 500, the second with book ledger 1. A zero amount
        /// adds no posting and returns true without saving, and so does an empty head table.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnSave = false;
            
            int intCashLedgerNumber = 0;
            long lngTransactionHead = 0;

            string strRemarks = "Counter Collection";

            DataTable dtbHead = new DataTable();

            BOAccTransaction objTransaction;

            DATransCollectionHead daHead = new DATransCollectionHead();
            BLAccTransaction blTransaction = new BLAccTransaction();

            List<BOAccTransaction> boMain = new List<BOAccTransaction>();

            try
            {
                blnSave = true;

                //head details
                dtbHead = daHead.AccountTransaction(lngHeadNumber);

                if (dtbHead.Rows.Count > 0)
                {
                    //assign new transaction head number from accounts   
                    lngTransactionHead = BLCommon.UnboxLongInt(dtbHead.Rows[0]["TransHeadNumber"]);

                    //main transaction one
                    objTransaction = new BOAccTransaction((int)eTransTypes.CounterCollection);                    

                    //assign last 
                    strRemarks = strRemarks + ", No. " + BLCommon.UnboxString(dtbHead.Rows[0]["TransactionNumber"],250);
                    intCashLedgerNumber = 2;

                    objTransaction.EditMode = blnEditMode;
                    objTransaction.TransHeadNumber = lngTransactionHead;
                    objTransaction.LedgerNumberBook = intCashLedgerNumber;
                    objTransaction.TransactionRemarks = strRemarks;
                    //default
                    objTransaction.LedgerNumberHead = 1721;

                    objTransaction.TransactionDate = BLCommon.DateDataBoxing(dtbHead.Rows[0]["TransactionDate"]);
                    objTransaction.ReconcileDate = BLCommon.DateDataBoxing(dtbHead.Rows[0]["TransactionDate"]);

                    objTransaction.TransactionAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["TransactionAmount"]);

                    // Both postings read the same row's TransactionAmount and date, so a zero
                    // amount skips both of them.
                    if (objTransaction.TransactionAmount != 0)
                    {
                        boMain.Add(objTransaction);
                    }

                    //cash transactions
                    objTransaction = new BOAccTransaction((int)eTransTypes.CounterCollection);
                    objTransaction.EditMode = blnEditMode;

                    objTransaction.TransHeadNumber = lngTransactionHead;
                    //assign last 
                    objTransaction.LedgerNumberHead = intCashLedgerNumber;
                    objTransaction.TransactionRemarks = strRemarks;

                    // An AccountType of 1 selects book ledger 1. Every other value, including the
                    // 3 used for multiple payments, selects 1712.
                    if (BLCommon.UnboxInteger(dtbHead.Rows[0]["AccountType"]) == 1)
                    {
                        //cash
                        objTransaction.LedgerNumberBook = 1;
                    }
                    else
                    {
                        //credit
                        objTransaction.LedgerNumberBook = 1712;
                    }

                    objTransaction.TransactionDate = BLCommon.DateDataBoxing(dtbHead.Rows[0]["TransactionDate"]);
                    objTransaction.ReconcileDate = BLCommon.DateDataBoxing(dtbHead.Rows[0]["TransactionDate"]);

                    objTransaction.TransactionAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["TransactionAmount"]);


                    if (objTransaction.TransactionAmount != 0)
                    {
                        boMain.Add(objTransaction);
                    }

                    //Save
                    if (boMain.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnSave = blTransaction.SaveDetails(boMain);
                        objErr = blTransaction.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnSave);
                    }
                }
                else
                {
                    //no data to post in accounts
                    objErr = daHead.objErr;
                }

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "SaveAccounts", e.Message);
                return false;
            }
        }

        #endregion Accounts Functions

        #region Print Functions

        /// <summary>
        /// Loads the head and all detail rows for the key, then splits the rows by
        /// TransTypeNumberMain: 102 goes to CollectSales and 103 to CollectReturn, and rows with
        /// any other value appear in neither. Each table is then numbered in its own SlNumber
        /// column, starting at 1. Example: details of types 102, 103 and 102 give sales rows
        /// numbered 1 and 2 and one return row numbered 1. The detail table must already have an
        /// SlNumber column; writing to a missing column throws, and the method returns null.
        /// </summary>
        public PrintCounterCollection PrintDetails(long lngKeyNumber)
        {                                    
            DataTable dtbDetails = new DataTable();            
            PrintCounterCollection objDetails = new PrintCounterCollection();
            
            DataView dvwSales, dvwReturns;
            
            DATransCollectionHead daHead = new DATransCollectionHead();

            try
            {
                objDetails.CollectHead = (new DATransCollectionHead()).SeekDetails(lngKeyNumber);

                dtbDetails = (new DATransCollectionDetails()).SeekDetails(lngKeyNumber);

                // Two views over one table can filter independently. ToTable copies the filtered
                // rows, so numbering one table does not touch the other table or dtbDetails.
                dvwSales = new DataView(dtbDetails);
                dvwReturns = new DataView(dtbDetails);

                dvwSales.RowFilter = "TransTypeNumberMain = " + 102;
                dvwReturns.RowFilter = "TransTypeNumberMain = " + 103;

                objDetails.CollectSales = dvwSales.ToTable();
                objDetails.CollectReturn = dvwReturns.ToTable();

                int intSlNo = 1;
                objDetails.CollectSales.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                intSlNo = 1;
                objDetails.CollectReturn.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                objErr = daHead.objErr;

              

                return objDetails;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransSubmitHead : PrintDetails", e.Message);
                return null;
            }
        }

        #endregion Print Functions

        #region Support functions

        /// <summary>
        /// Returns the template number from the data layer, or 0 when an exception escapes.
        /// </summary>
        public int WhatsAppMessageTemplate()
        {
            int intTemplateNumber = 0;
            DATransCollectionHead daMain = new DATransCollectionHead();

            try
            {

                intTemplateNumber = daMain.WhatsAppMessageTemplate();
                objErr = daMain.objErr;

                return intTemplateNumber;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionHead : WhatsAppMessageTemplate", e.Message);
                return 0;
            }
        }

        #endregion Support functions
    }
}
