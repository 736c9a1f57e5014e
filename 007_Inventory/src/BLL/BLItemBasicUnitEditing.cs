/*
 * Checks a request to change an item's basic unit and, if it passes, hands it to the data layer to
 * save. Failures are reported through the static objErr, not by exceptions. SaveDetails runs
 * SaveValidation first, then calls DAItemBasicUnitEditing.SaveDetails and replaces objErr with
 * that class's static error object. Callers read the outcome from the bool result together with
 * objErr.
 */
using System;
using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    public class BLItemBasicUnitEditing
    {
        /// <summary>
        /// Static, so every instance and caller shares one error object, and SaveDetails may swap
        /// it for the data layer's object after a save.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public bool SaveDetails(BOItemBasicUnitEditing boIUnits)
        {
            bool blnRet = false;
            DAItemBasicUnitEditing daIUnit = new DAItemBasicUnitEditing();
            try
            {
                // When validation fails, blnRet stays false and objErr already holds the message
                // that SaveValidation set.
                if (SaveValidation(boIUnits) == true)
                {
                    blnRet = daIUnit.SaveDetails(boIUnits);
                    // objErr is reassigned only after a save attempt, so the data layer's result
                    // replaces whatever this class last recorded.
                    objErr = DAItemBasicUnitEditing.objErr;
                }
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemBasicUnitEditing : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(BOItemBasicUnitEditing boIUnits)
        {
            // The checks run in order and stop at the first failure, so only one message is set.
            // For example, old unit 3 and new unit 3 pass the three zero checks and then fail on
            // the sameness check.
            bool blnRet = true;
            try
            {
                //  VALIDATION FOR ITEM
                if (boIUnits.ItemNumber == 0)
                {
                    blnRet = false;
                    objErr.SetError(-1, "BLItemBasicUnitEditing : SaveDetails", "Item NOT specified");
                }

                // VALIDATION FOR BASIC UNIT OLD
                else if (boIUnits.UnitNumberOld == 0)
                {
                    blnRet = false;
                    objErr.SetError(-1, "BLItemBasicUnitEditing : SaveDetails", "Existing Basic Unit NOT specified");
                }

                // VALIDATION FOR BASIC UNIT NEW
                else if (boIUnits.UnitNumberNew == 0)
                {
                    blnRet = false;
                    objErr.SetError(-1, "BLItemBasicUnitEditing : SaveDetails", "New Basic Unit NOT specified");
                }

                // VALIDATION FOR BASIC UNIT NEW and OLD
                else if (boIUnits.UnitNumberOld == boIUnits.UnitNumberNew)
                {
                    blnRet = false;
                    objErr.SetError(-1, "BLItemBasicUnitEditing : SaveDetails", "New Basic Unit and Existing Basic Unit are same");
                }

                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemBasicUnitEditing : SaveValidation", ex.Message);
                return false;
            }
        }
    }
}
