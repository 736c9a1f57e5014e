/*
 * Business-layer access to asset item master records. Each public method makes a new
 * DAMstrAssetItem, forwards the call, then copies a static error object (DAMaster.objErr or
 * BLMasterValidation.objErr) into objErr so callers can read it afterwards. Saves pass
 * SaveValidation first and deletes pass DeleteValidation first; a failed check skips the data call
 * and returns false. Any exception is recorded through objErr.SetError with code -1 and the class
 * and method name, and the method returns false or null instead of throwing.
 */
using System;
using System.Data;

using MasterTools.BLL;
using MasterTools.DAL;
namespace Accounts.BLL
{
    public class BLMstrAssetItem : BLMasterDetail
    {
        /// <summary>
        /// To Save Details
        /// </summary>
        /// <param name="boMain">To Save Details</param>
        /// <returns>Returns True or False</returns>
        public bool SaveDetails(Accounts.BOL.BOMstrAssetItem boMain)
        {
            bool blnRes = false;
            Accounts.DAL.DAMstrAssetItem daMain = new Accounts.DAL.DAMstrAssetItem();
            try
            {
                // When validation fails the data layer is not called, blnRes stays false, and
                // objErr keeps the validation error that SaveValidation copied in.
                if (SaveValidation(boMain))
                {
                    blnRes = daMain.SaveDetails(boMain);
                    // objErr is read from DAMaster's static field, so it reflects the data-layer
                    // call just made.
                    objErr = DAMaster.objErr;
                }
                return blnRes;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrAssetItem : SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// To get all the details
        /// </summary>
        /// <returns>Returns DataTable</returns>
        public DataTable SearchDetails()
        {
            DataTable dtbl = new DataTable();
            Accounts.DAL.DAMstrAssetItem daMain = new Accounts.DAL.DAMstrAssetItem();
            try
            {
                // The empty table made above is replaced by the data layer's result.
                dtbl = daMain.SearchDetails();
                objErr = DAMaster.objErr;
                return dtbl;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrAssetItem : SearchDetails", e.Message);
                // On an exception the caller gets null, not the empty table, so callers must check
                // for null.
                return null;
            }
        }

        /// <summary>
        /// To get all details
        /// </summary>
        /// <param name="lngKeyNumber">For Search</param>
        /// <returns>Returns Business Object</returns>
        public Accounts.BOL.BOMstrAssetItem FindDetails(long lngKeyNumber)
        {
            BOL.BOMstrAssetItem boMain = new Accounts.BOL.BOMstrAssetItem();
            Accounts.DAL.DAMstrAssetItem daMain = new Accounts.DAL.DAMstrAssetItem();
            try
            {
                // The new object made above is replaced by whatever the data layer returns for
                // this key.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMaster.objErr;
                return boMain;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrAssetItem : FindDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// To Validate the inputs
        /// </summary>
        /// <param name="boMain">To Validate the inputs</param>
        /// <returns>Returns True or FALSE</returns>
        private bool SaveValidation(Accounts.BOL.BOMstrAssetItem boMain)
        {
            bool blnRes = true;
            BLMasterValidation blVal = new BLMasterValidation();
            try
            {
                // The validator reports failure both by its return value and by its static objErr;
                // copying it here lets SaveDetails pass the reason on.
                blnRes = blVal.SaveValidate(boMain);
                objErr = BLMasterValidation.objErr;
                return blnRes;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrAssetItem : SaveValidation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// To Delete
        /// </summary>
        /// <param name="boMain">Item to delete</param>
        /// <returns>Returns True or False</returns>
        public bool DeleteDetails(Accounts.BOL.BOMstrAssetItem boMain)
        {
            bool blnRes = true;
            Accounts.DAL.DAMstrAssetItem daMain = new Accounts.DAL.DAMstrAssetItem();
            BLMasterValidation blVal = new BLMasterValidation();
            try
            {
                if (blVal.DeleteValidation(boMain))
                {
                    // Only the record's Number reaches the data layer; the rest of boMain is used
                    // only by DeleteValidation.
                    blnRes = daMain.DeleteDetails(boMain.Number);
                    objErr = BLMasterValidation.objErr;
                }
                else
                {
                    // Validation failed: copy its error and report false without calling the data
                    // layer.
                    objErr = BLMasterValidation.objErr;
                    blnRes = false;
                }
                return blnRes;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrAssetItem : DeleteDetails", e.Message);
                return false;
            }
        }
    }
}
