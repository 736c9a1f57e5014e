/*
 * Business layer for the credit card master. It passes save, search, find, delete and synchronize
 * requests to DAMstrCreditCards, and saves and deletes must first pass BLMasterValidation. Each
 * public method builds its own data-access object, so the only state kept between calls is the
 * inherited objErr field. After a call, objErr is replaced by the static error object of the layer
 * that did the work, so callers should read it after checking the return value. Exceptions are
 * recorded in objErr as ERR_CATCH, tagged with class and method name, and the method returns false
 * or null instead of throwing.
 */
using Inventory.BOL;
using Inventory.DAL;
using MasterTools.BLL;
using System;
using System.Linq;
using System.Data;

namespace Inventory.BLL
{
    public class BLMstrCreditCards:BLMasterBasic
    {
        #region Public Methods

        /// <summary>
        /// Save Details to the database
        /// </summary>
        /// <param name="boMain">Object of the Business Object for BOMstrCreditCards</param>
        /// <returns>True or False</returns>             
        public bool SaveDetails(BOMstrCreditCards boMain)
        {
            bool blnRetValue = false;
            DAMstrCreditCards daMain = new DAMstrCreditCards();
            try
            {
                //Save Validation check
                if (SaveValidation(boMain))
                {
                    // This line runs only when validation passes. If validation fails, the method
                    // returns false and objErr keeps what SaveValidation copied from
                    // BLMasterValidation.
                    blnRetValue = daMain.SaveDetails(boMain);
                    // objErr is copied after the save so the caller sees the data layer's error
                    // state, including a save that returned false without throwing.
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ERR_TYPE.ERR_CATCH, "BLMstrCreditCards : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// For initial search
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable SearchDetails()
        {
            DataTable dtbRetValue = new DataTable();
            DAMstrCreditCards daMain = new DAMstrCreditCards();
            try
            {
                // The empty table created above is replaced by the data layer's result. On an
                // exception the method returns null, not that empty table, so callers must check
                // for null.
                dtbRetValue = daMain.SearchDetails();
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ERR_TYPE.ERR_CATCH, "BLMstrCreditCards : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Find Details from the database
        /// </summary>
        /// <param name="lngKeyNumber">Primary key for BOMstrCreditCards</param>
        /// <returns>Object of the Business Object for BOMstrCreditCards</returns>             
        public BOMstrCreditCards FindDetails(long lngKeyNumber)
        {
            BOMstrCreditCards boRetValue = new BOMstrCreditCards();
            DAMstrCreditCards daMain = new DAMstrCreditCards();
            try
            {
                // The new object created above is replaced by the data layer's result. An
                // exception makes the method return null.
                boRetValue = daMain.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ERR_TYPE.ERR_CATCH, "BLMstrCreditCards : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// SaveValidation
        /// </summary>
        /// <param name="boMain">Object of Business Object BOMstrCreditCards</param>
        /// <returns>True or False</returns>
        private bool SaveValidation(BOMstrCreditCards boMain)
        {
            bool blnRetValue = true;
            BLMasterValidation bl = new BLMasterValidation();
            try
            {
                // The validation result comes entirely from BLMasterValidation. Its static objErr
                // is copied next so the reason for a failure reaches the SaveDetails caller.
                blnRetValue = bl.SaveValidate(boMain); 
                objErr = BLMasterValidation.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ERR_TYPE.ERR_CATCH, "BLMstrCreditCards : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// DeleteDetails
        /// </summary>
        /// <param name="boMain">Object of Business Object BOMstrCreditCards</param>
        /// <returns>True or False</returns>
        public bool DeleteDetails(BOMstrCreditCards boMain)
        {
            bool blnRetValue = true;
            DAMstrCreditCards dbMain = new DAMstrCreditCards();
            BLMasterValidation bl = new BLMasterValidation();
            try
            {
                // The delete runs only if DeleteValidation passes, and the record is removed by
                // its Number key alone.
                if (bl.DeleteValidation(boMain))
                {
                    blnRetValue = dbMain.DeleteDetails(boMain.Number);
                    // In both branches objErr is taken from BLMasterValidation, including after
                    // the delete call.
                    objErr = BLMasterValidation.objErr;
                }
                else
                {
                    objErr = BLMasterValidation.objErr;
                    blnRetValue = false;
                }
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ERR_TYPE.ERR_CATCH, "BLMstrCreditCards : DeleteDetails", ex.Message);
                return false;
            }
        }
        
        
        /// <summary>
        /// MasterDataSynchronize
        /// </summary>
        /// <returns>True or False</returns>
        public bool MasterDataSynchronize()
        {
            bool blnRetValue = false;
            DAMstrCreditCards dbMain = new DAMstrCreditCards();
            try
            {
                // The data layer's result is passed straight through. objErr is not refreshed
                // here, so after a false return without an exception it still holds whatever an
                // earlier call left.
                blnRetValue = dbMain.MasterDataSynchronize();
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ERR_TYPE.ERR_CATCH, "BLMstrCreditCards : MasterDataSynchronize", ex.Message);
                return false;
            }
        }

        #endregion
    }
}
