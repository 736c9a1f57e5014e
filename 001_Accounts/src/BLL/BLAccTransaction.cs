/*
 * Saves and deletes account postings through DAAccTransaction. SaveDetails runs SaveValidation
 * first and, only if it passes, hands the whole list to the data layer in one call. DeleteDetails
 * removes postings by head number and transaction type. After each data-layer call, the data
 * object's objErr replaces this class's own, so callers see the data layer's error state.
 */
using System;
using System.Collections.Generic;

using BasicTools.BOL;

using TransTools.BLL;

using Accounts.BOL;
using Accounts.DAL;

namespace Accounts.BLL
{
    public class BLAccTransaction
    {
        public BOError objErr = new BOError();

        public bool SaveDetails(List<BOAccTransaction> boMain)
        {
            bool blnResult = false;
            DAAccTransaction daMain = new DAAccTransaction();
            try
            {
                if (SaveValidation(boMain))
                {
                    blnResult = daMain.SaveDetails(boMain);
                    // objErr is replaced only after a data-layer save, so a failed validation
                    // leaves the validation error in place.
                    objErr = daMain.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAccTransaction : SaveDetails", ex.Message);
                return false;
            }
        }

        private bool SaveValidation(List<BOAccTransaction> boMain)
        {
            bool blnResult = true;
            try
            {
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAccTransaction : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOAccTransaction boMain)
        {
            bool blnResult = true;
            DAAccTransaction daMain = new DAAccTransaction();
            try
            {
                // Deletion is keyed only by the pair of head number and transaction type taken
                // from boMain.
                blnResult = daMain.DeleteDetails(boMain.TransHeadNumber, boMain.TransTypeNumber);
                objErr = daMain.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAccTransaction : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
