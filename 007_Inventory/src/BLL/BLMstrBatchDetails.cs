/*
 * Validates a batch's detail record and passes it to its data-access class for saving, and reads
 * detail records by key. After the data-access call, both public methods replace the shared static
 * error object with the data-access class's own error object, so callers read the data layer's
 * outcome from objErr.
 */
using System;
using Inventory.BOL;
using Inventory.DAL;
using BasicTools.BOL;
using BasicTools.BLL;

namespace Inventory.BLL
{
    public class BLMstrBatchDetails
    {
        /// <summary>
        /// Static and reassigned by SaveDetails and FindDetails, so after those calls it refers to
        /// DAMstrBatchDetails.objErr, and later SetError calls write there.
        /// </summary>
        public static BOError objErr = new BOError();

        #region SaveDetails
        public bool SaveDetails(BOMstrBatchDetails boMain)
        {
            bool blnSave = false;
            DAMstrBatchDetails daMain = new DAMstrBatchDetails();

            try
            {
                // A rejected record returns false without touching the database, leaving objErr as
                // SaveValidation set it.
                if (SaveValidation(boMain))
                {
                    blnSave = daMain.SaveDetails(boMain);
                    objErr = DAMstrBatchDetails.objErr;
                }

                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLMstrBatchDetails : SaveDetails", err.Message);
                return false;
            }
        }
        #endregion

        #region FindDetails
        public BOMstrBatchDetails FindDetails(long lngKeyNumber)
        {
            BOMstrBatchDetails boMain = new BOMstrBatchDetails();
            DAMstrBatchDetails daMain = new DAMstrBatchDetails();

            try
            {
                // An exception returns null, while a normal call returns whatever object the data
                // layer gives back for the key.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMstrBatchDetails.objErr;

                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLMstrBatchDetails : FindDetails", err.Message);
                return null;
            }
        }
        #endregion

        #region Save Validation
        private bool SaveValidation(BOMstrBatchDetails boMain)
        {
            bool blnVal = true;

            try
            {
                // A BatchNumber of 0 is rejected with code 1 as no batch chosen; every other value
                // passes.
                if (boMain.BatchNumber == 0)
                {
                    objErr.SetError((sbyte)1, "SaveValidation", "Please select a batch");
                    return false;
                }


                return blnVal;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLMstrBatchDetails : SaveValidation", err.Message);
                return false;
            }
        }
        #endregion
    }
}
