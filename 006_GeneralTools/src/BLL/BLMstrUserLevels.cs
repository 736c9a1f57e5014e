/*
 * Business layer for user level records: each public method builds a DAMstrUserLevels, forwards
 * the call, then copies the static DAMaster.objErr into the inherited objErr, so callers read one
 * error record after each call. Saving goes through SaveValidation first, and deleting goes
 * through BLMasterValidation.DeleteValidation, before the data layer is touched. Caught exceptions
 * become error number -1 with the method name recorded, except in ListNonAdministrators, which has
 * no handler and lets them propagate.
 */
#region NameSpaces

using System;
using System.Data;
using GeneralTools.BOL;
using GeneralTools.DAL;
using MasterTools.BLL;
using MasterTools.DAL;

#endregion

namespace GeneralTools.BLL
{
    public class BLMstrUserLevels : BLMasterBasic
    {
        #region //MasterBasic Implementation

        #region SaveDetails
        /// <summary>
        /// Returns false without any database call when SaveValidation rejects the record; in that
        /// case objErr holds whatever SaveValidation left there.
        /// </summary>
        public bool SaveDetails(BOMstrUserLevels boMain)
        {
            bool blnReturn = false;
            DAMstrUserLevels daMain = new DAMstrUserLevels();
            try
            {
                if (SaveValidation(boMain))
                {
                    blnReturn = daMain.SaveDetails(boMain);
                    // Copied only after the save runs, so the data layer's result and message
                    // replace any earlier error state.
                    objErr = DAMaster.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "BLMstrUserLevels : SaveDetails";
                objErr.ErrorMessage = ex.Message;
                return false;
            }
        }
        #endregion

        #region SearchDetails
        public DataTable SearchDetails()
        {
            DataTable dtReturn = new DataTable();
            DAMstrUserLevels daMain = new DAMstrUserLevels();
            try
            {
                dtReturn = daMain.SearchDetails();
                objErr = DAMaster.objErr;
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserLevels : SearchDetails", ex.Message);
                // A failure yields null rather than an empty table, so callers must check for
                // null.
                return null;
            }
        }
        #endregion

        #region FindDetails
        public BOMstrUserLevels FindDetails(long lngItemNumber)
        {
            BOMstrUserLevels boReturn = new BOMstrUserLevels();
            DAMstrUserLevels daMain = new DAMstrUserLevels();
            try
            {
                boReturn = daMain.FindDetails(lngItemNumber);
                objErr = DAMaster.objErr;
                return boReturn;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "BLMstrUserLevels : FindDetails";
                objErr.ErrorMessage = ex.Message;
                return null;
            }
        }
        #endregion

        #region DeleteDetails
        public bool DeleteDetails(BOMstrUserLevels boMain)
        {
            bool blnReturn = false;
            DAMstrUserLevels daMain = new DAMstrUserLevels();
            BLMasterValidation blMain = new BLMasterValidation();
            try
            {
                if (blMain.DeleteValidation(boMain))
                {
                    // Only the Number key of the record is passed on; the other fields play no
                    // part in the delete.
                    blnReturn = daMain.DeleteDetails(boMain.Number);
                    objErr = DAMaster.objErr;
                }
                else
                {
                    // A rejected delete surfaces the validation error and returns false.
                    objErr = BLMasterValidation.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "BLMstrUserLevels : DeleteDetails";
                objErr.ErrorMessage = ex.Message;
                return false;
            }
        }
        #endregion

        #region PrivateFunctions
        #region SaveValidation
        private bool SaveValidation(BOMstrUserLevels boMain)
        {
            bool blnReturn = false;
            BLMasterValidation blMain = new BLMasterValidation();

            try
            {
                // Passes only when SaveValidate returns true and the static validation error
                // number is still 0. A true result paired with a nonzero number yields false, and
                // on that path objErr is not updated.
                if (blMain.SaveValidate(boMain))
                {
                    if (BLMasterValidation.objErr.ErrorNumber == 0)
                    {
                        blnReturn = true;
                    }
                }
                else
                {
                    blnReturn = false;
                    objErr = BLMasterValidation.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "BLMstrUserLevels : SaveValidation";
                objErr.ErrorMessage = ex.Message;
                return false;
            }
        }
        #endregion

        #endregion

        #endregion

        #region ListNonAdministrators
        /// <summary>
        /// Has no try/catch and does not touch objErr, so data layer exceptions reach the caller
        /// directly.
        /// </summary>
        public DataTable ListNonAdministrators()
        {
            DataTable dtReturn;
            DAMstrUserLevels daMain = new DAMstrUserLevels();

            dtReturn = daMain.ListNonAdministrators();
            return dtReturn;
        }
        #endregion
    }
}
