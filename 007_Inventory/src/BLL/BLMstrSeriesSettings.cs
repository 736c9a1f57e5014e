/*
 * Saves, finds or deletes the series settings for one transaction type and series pair. Each
 * operation first runs SettingsValidation, which requires both numbers to be nonzero and clears
 * objErr when they are. When validation passes, the data access call decides the result and objErr
 * is replaced with the data access object's error holder. After any call, objErr therefore holds
 * the validation warning, the data access status or a caught exception message.
 */
using System;

// Additional Reference
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    public class BLMstrSeriesSettings
    {
        public bool SaveSeriesSettings(BOMstrSeriesSettings boMain)
        {
            bool blnRlt = false;
            DAMstrSeriesSettings objDA = new DAMstrSeriesSettings();
            try
            {
                // On failed validation the data access layer is never touched and objErr keeps the
                // warning.
                blnRlt = SettingsValidation(boMain);
                if (blnRlt)
                {
                    blnRlt = objDA.SaveSeriesSettings(boMain);
                    // Copied after every data access call, so its success or error status is what
                    // callers see.
                    objErr = objDA.objErr;
                }
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "BLMstrSeriesSettings : SaveSeriesSettings", ex.Message);
                return false;
            }
        }

        public bool FindSeriesSettings(BOMstrSeriesSettings boMain)
        {
            bool blnRlt = false;
            DAMstrSeriesSettings objDA = new DAMstrSeriesSettings();
            try
            {
                blnRlt = SettingsValidation(boMain);
                if (blnRlt)
                {
                    // The result comes from the data access call, which gets the same boMain
                    // object that passed validation.
                    blnRlt = objDA.FindSeriesSettings(boMain);
                    objErr = objDA.objErr;
                }
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "BLMstrSeriesSettings : FindSeriesSettings", ex.Message);
                return false;
            }
        }

        public bool DeleteSeriesSettings(BOMstrSeriesSettings boMain)
        {
            bool blnRlt = false;
            DAMstrSeriesSettings objDA = new DAMstrSeriesSettings();
            try
            {
                blnRlt = SettingsValidation(boMain);
                if (blnRlt)
                {
                    // Only the two key numbers are passed to the delete, so other fields of boMain
                    // play no part in which record is removed.
                    blnRlt = objDA.DeleteSeriesSettings(boMain.TransTypeNumber, boMain.SeriesNumber);
                    objErr = objDA.objErr;
                }
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "BLMstrSeriesSettings : DeleteSeriesSettings", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks the transaction type before the series and reports only the first one missing.
        /// Example: both zero gives only "Please select the Transaction Type". Messages are tagged
        /// SaveSeriesSettings even when Find or Delete called this method.
        /// </summary>
        public bool SettingsValidation(BOMstrSeriesSettings boMain)
        {
            bool blnRlt = false;
            try
            {
                if (boMain.TransTypeNumber == 0)
                {
                    objErr.SetError((sbyte)SaveErrorType.Warning, "SaveSeriesSettings"
                        , "Please select the Transaction Type");
                    blnRlt = false;
                }
                else if (boMain.SeriesNumber == 0)
                {
                    objErr.SetError((sbyte)SaveErrorType.Warning, "SaveSeriesSettings"
                        , "Please select the Series");
                    blnRlt = false;
                }
                else
                {
                    blnRlt = true;
                    // Clears any earlier warning, so a passing check isn't followed by a stale
                    // error from a previous failed call.
                    objErr.Clear();
                }
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "BLMstrSeriesSettings : SettingsValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Per-instance error state, written by validation and replaced by the data access object's
        /// holder after each data access call.
        /// </summary>
        public BOError objErr = new BOError();
    }
}
