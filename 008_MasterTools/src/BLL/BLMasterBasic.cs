/*
 * Business-layer wrapper over DAMasterBasic for BOMasterBasic records. Each public method creates
 * a fresh DAMasterBasic or BLMasterValidation and delegates the work to it. It then copies the
 * static error object of the layer it called into the inherited objErr, so callers read the
 * outcome from one place. Saves must pass privilege and field validation before they reach the
 * data layer, and deletes must pass delete validation. Any exception is caught, recorded in objErr
 * with code -1 and the method name, and turned into false or null.
 */
namespace MasterTools.BLL
{
    using System;
    using System.Data;
    using System.Linq;
    using BasicTools.BLL;
    using BasicTools.BOL;
    using MasterTools.BOL;
    using MasterTools.DAL;

    /// <summary>
    /// Class Name      : BLMasterBasic.cs
    /// Description     : Master Basic Business Logic, Save, Search etc have been done
    /// </summary>
    public class BLMasterBasic : BLMaster
    {
        #region BLMasterBasic Methods

        /// <summary>
        /// Returns true only when both validation and the data-layer save succeed. A failed
        /// validation skips the save, leaves blnRetVal false and keeps whatever error
        /// SaveValidation recorded.
        /// </summary>
        public bool SaveDetails(BOMasterBasic boMain)
        {
            bool blnRetVal = false;
            DAMasterBasic daMasterBasic = new DAMasterBasic();

            try
            {
                if (this.SaveValidation(boMain))
                {
                    blnRetVal = daMasterBasic.SaveDetails(boMain);
                    // The data layer reports failures through the static DAMaster.objErr, so it is
                    // copied here right after the call, before another data call can overwrite it.
                    objErr = DAMaster.objErr;
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterBasic : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the search rows with an added integer SlNumber column at position 0, numbered
        /// from 1 in row order; for example, three rows get 1, 2 and 3. Returns null when the
        /// search or the numbering throws.
        /// </summary>
        public DataTable SearchDetails(BOMasterBasic boMain)
        {
            DataTable dtSearch = new DataTable();
            DAMasterBasic daMasterDetail = new DAMasterBasic();
            int intSlNo = 1;

            try
            {
                dtSearch = daMasterDetail.SearchDetails(boMain);

                // The column is added only when it is missing, so a table that already carries
                // SlNumber keeps its position and only has its values renumbered.
                if (!dtSearch.Columns.Contains("SlNumber"))
                {
                    dtSearch.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                }

                // intSlNo++ hands out the current value and then increments it, so the first row
                // gets 1. Select() with no filter returns every row.
                dtSearch.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                objErr = DAMaster.objErr;

                return dtSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterBasic : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Pass-through to the data-layer lookup; the result and any error come straight from
        /// DAMasterBasic.FindDetails.
        /// </summary>
        public bool FindDetails(BOMasterBasic boMain)
        {
            bool blnRetVal = false;
            DAMasterBasic daMasterBasic = new DAMasterBasic();

            try
            {
                blnRetVal = daMasterBasic.FindDetails(boMain);

                objErr = DAMaster.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterBasic : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks run in order: the user privilege for the record's edit mode first, and field
        /// validation only if that passes, so a user without the privilege never reaches
        /// SaveValidate.
        /// </summary>
        private bool SaveValidation(BOMasterBasic boMain)
        {
            bool blnRetVal = true;
            BLMasterValidation buMstrValidation = new BLMasterValidation();

            try
            {
                blnRetVal = PrivilegeValidation(boMain.PrivilegeValue, boMain.EditMode);

                if (!blnRetVal)
                {
                    return false;
                }

                blnRetVal = buMstrValidation.SaveValidate(boMain);
                // Field validation reports through the static BLMasterValidation.objErr, which is
                // copied here so SaveDetails sees the reason for a rejection.
                objErr = BLMasterValidation.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterBasic : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes only after DeleteValidation accepts the record. On rejection nothing is sent to
        /// the data layer, and false is returned with the validation error.
        /// </summary>
        public bool DeleteDetails(BOMasterBasic boMain)
        {
            bool blnRetVal = true;
            DAMasterBasic daMasterBasic = new DAMasterBasic();
            BLMasterValidation dbMasterValidation = new BLMasterValidation();

            try
            {
                if (dbMasterValidation.DeleteValidation(boMain))
                {
                    blnRetVal = daMasterBasic.DeleteDetails(boMain);
                    // Here the error is taken from BLMasterValidation.objErr, not DAMaster.objErr,
                    // after the delete call.
                    objErr = BLMasterValidation.objErr;
                }
                else
                {
                    objErr = BLMasterValidation.objErr;
                    blnRetVal = false;
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterBasic : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Pass-through to DAMasterBasic.MasterDataSynchronize; true means the data layer reported
        /// success and its error state is copied into objErr.
        /// </summary>
        public bool MasterDataSynchronize(BOMasterBasic boMain)
        {
            bool blnRetVal = false;
            DAMasterBasic daMasterBasic = new DAMasterBasic();

            try
            {
                blnRetVal = daMasterBasic.MasterDataSynchronize(boMain);

                objErr = DAMaster.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterBasic : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
