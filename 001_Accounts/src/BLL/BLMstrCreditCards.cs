/*
 * Business-layer access to credit card and payment account masters. Each method builds a
 * DAMstrCreditCards object, forwards the call and copies the data layer's static error object into
 * BLMaster.objErr. Exceptions are recorded with code -1 and turned into null, false or 0 depending
 * on the return type. Saves pass the shared master validation and then two card-specific checks,
 * on account type and posting ledger, before anything is written. The numeric lookups return 0
 * when the call throws, so callers get 0 rather than an exception.
 */
using System;
using BasicTools.BLL;
using BasicTools.UIL;
using MasterTools.BOL;
using Accounts.BOL;
using Accounts.DAL;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using MasterTools.BLL;
using MasterTools.DAL;

namespace Accounts.BLL
{
    /// <summary>
    /// Inherits BLMasterBasic but does its own data access in each method. Failures reach callers
    /// only through BLMaster.objErr and the returned value, never as exceptions.
    /// </summary>
    public class BLMstrCreditCards : BLMasterBasic
    {
        public bool SaveDetails(BOMstrCreditCards boMain)
        {
            bool blnSave = false;
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                // When validation fails the write is skipped and false is returned with the
                // validation message already in BLMaster.objErr.
                if (this.SaveValidation(boMain) == true)
                {
                    blnSave = objDALMain.SaveDetails(boMain);
                    // The data layer's error object replaces whatever validation left, so the
                    // caller sees the result of the save.
                    BLMaster.objErr = DAMaster.objErr;
                }

                return blnSave;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : SaveDetails", ex.Message);
                return false;
            }
        }
        public DataTable SearchDetails()
        {
            DataTable dtSearch = new DataTable();
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                dtSearch = objDALMain.SearchDetails();
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : SearchDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Each list method returns the data layer's table as it is, or null when the call throws.
        /// </summary>
        public DataTable ListActiveCreditCards()
        {
            DataTable dtSearch = new DataTable();
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                dtSearch = objDALMain.ListActiveCreditCards();
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : ListActiveCreditCards", ex.Message);
                return null;
            }
        }
        public DataTable ListCreditCards()
        {
            DataTable dtSearch = new DataTable();
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                dtSearch = objDALMain.ListCreditCards();
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : ListCreditCards", ex.Message);
                return null;
            }
        }
        public DataTable ListFinanciers()
        {
            DataTable dtSearch = new DataTable();
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                dtSearch = objDALMain.ListFinanciers();
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : ListFinanciers", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the loaded card object, or null on exception with the message recorded.
        /// </summary>
        public BOMstrCreditCards FindDetails(long lngKeyNumber)
        {
            BOMstrCreditCards boMain = new BOMstrCreditCards();
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                boMain = objDALMain.FindDetails(lngKeyNumber);
                BLMaster.objErr = DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Runs its checks in order and stops at the first failure: shared master validation, then
        /// a non-zero account type, then a posting ledger unless the account type is the card type.
        /// Example: AccountType set to the card value with LedgerNumber 0 passes, while any other
        /// non-zero type with LedgerNumber 0 fails with the posting ledger message.
        /// </summary>
        private bool SaveValidation(BOMstrCreditCards boMain)
        {
            bool blnSave = true;
            int intCreCard = 0;            
            BLMasterValidation objBLMasterVald = new BLMasterValidation();

            try
            {
                // Card accounts are exempt from the posting ledger check below, so the enum value
                // is cast to int to compare with AccountType.
                intCreCard =(int)TransTools.BOL.eAccType.Card;
                                
                blnSave = objBLMasterVald.SaveValidate(boMain);
                BLMaster.objErr = BLMasterValidation.objErr;
                // The card checks run only after the shared validation has passed, so its own
                // message is kept when it fails.
                if (blnSave == true)
                {
                    if (boMain.AccountType == 0)
                    {
                        // Code 1 marks a user-facing validation message, as opposed to the -1 used
                        // for exceptions.
                        BLMaster.objErr.SetError((sbyte)1, "SaveValidation", "Please select the payment type");
                        blnSave = false;
                    }
                    else if (boMain.LedgerNumber == 0 && boMain.AccountType != intCreCard)
                    {
                        // A ledger number of 0 means none was chosen.
                        BLMaster.objErr.SetError((sbyte)1, "SaveValidation", "Please select the posting ledger");
                        blnSave = false;
                    }
                }

                return blnSave;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : SaveValidation", ex.Message);
                return false;
            }
        }
        public bool DeleteDetails(BOMstrCreditCards boMain)
        {
            bool blnDelete = true;
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();
            BLMasterValidation objBLMasterVald = new BLMasterValidation();

            try
            {
                // The data-layer delete takes only the key number. The rest of boMain is used by
                // the delete validation.
                if (objBLMasterVald.DeleteValidation(boMain) == true)
                {
                    blnDelete = objDALMain.DeleteDetails(boMain.Number);
                    BLMaster.objErr = BLMasterValidation.objErr;
                }
                else
                {
                    BLMaster.objErr = BLMasterValidation.objErr;
                    blnDelete = false;
                }

                return blnDelete;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the ledger number linked to a card key, or 0 when the call throws. Errors are
        /// recorded under the FindDetails label.
        /// </summary>
        public long FindCardLedger(long lngKeyNumber)
        {
            long lngLedNumber = 0;            
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                lngLedNumber = objDALMain.FindCardLedger(lngKeyNumber);
                BLMaster.objErr = DAMaster.objErr;
                return lngLedNumber;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : FindDetails", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Looks up a card number by account type byte and returns 0 on exception.
        /// </summary>
        public long FindCreditCardNumber(byte bytAccType)
        {            
            long lngCardNumber = 0;
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                lngCardNumber = objDALMain.FindCreditCardNumber(bytAccType);
                BLMaster.objErr = DAMaster.objErr;
                return lngCardNumber;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : FindDetails", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Returns the data layer's sync result directly, without copying its error object. The
        /// master sync loop in BLMastersAccounts does not dispatch to this method. That loop covers
        /// ledger groups, cost groups, ledgers and cost centres.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool blnSync = false;
            DAMstrCreditCards objDALCard = new DAMstrCreditCards();

            try
            {
                blnSync = objDALCard.MasterDataSynchronize();                
                return blnSync;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns payment rows for one transaction, identified by its transaction type and header
        /// number, or null on exception.
        /// </summary>
        public DataTable SearchPaymentDetails(int lngTransTypeNumber, long lngTransHeadNumber)
        {
            DataTable dtSearch = new DataTable();
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                dtSearch = objDALMain.SearchPaymentDetails(lngTransTypeNumber, lngTransHeadNumber);
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : SearchPaymentDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the account type stored for a card, or 0 on exception. 0 is also the unset
        /// account type that SaveValidation rejects.
        /// </summary>
        public long FindCardAccountType(long lngKeyNumber)
        {
            long lngAccType = 0;
            DAMstrCreditCards objDALMain = new DAMstrCreditCards();

            try
            {
                lngAccType = objDALMain.FindCardAccountType(lngKeyNumber);
                BLMaster.objErr = DAMaster.objErr;
                return lngAccType;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCreditCards : FindCardAccountType", ex.Message);
                return 0;
            }
        }

    }
}
