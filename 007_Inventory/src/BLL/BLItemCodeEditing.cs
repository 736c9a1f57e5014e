/*
 * Checks and saves edits to an item's codes (item, EAN, barcode and PLU) and loads them by key,
 * handing the reads and writes to DAL.DAItemCodeEditing. SaveDetails calls SaveValidation first
 * and writes only when it passes; failures are recorded in the static objErr and reported as false
 * or null rather than thrown.
 */
using System;
using BasicTools.BLL;

namespace Inventory.BLL
{
    public class BLItemCodeEditing
    {
        /// <summary>
        /// Static, so every instance and caller shares one error record. After a write, SaveDetails
        /// sets it to the data layer's static error object.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Returns false without writing when SaveValidation fails; otherwise returns the data
        /// layer's result.
        /// </summary>
        public bool SaveDetails(BOL.BOItemCodeEditing boMain)
        {
            bool blnRetVal = false;
            DAL.DAItemCodeEditing daMstrItemCode = new DAL.DAItemCodeEditing();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnRetVal = daMstrItemCode.SaveDetails(boMain);
                    objErr = DAL.DAItemCodeEditing.objErr;
                }

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLItemCodeEditing : SaveDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's object, or null after an exception with the message in objErr.
        /// </summary>
        public BOL.BOItemCodeEditing FindDetails(long lngKeyNumber)
        {
            BOL.BOItemCodeEditing boItemCode = new BOL.BOItemCodeEditing();
            DAL.DAItemCodeEditing daItemCode = new DAL.DAItemCodeEditing();

            try
            {
                boItemCode = daItemCode.FindDetails(lngKeyNumber);
                return boItemCode;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLItemCodeEditing : FindDetails", Ex.Message);
                return null;
            }
        }

        public bool SaveValidation(BOL.BOItemCodeEditing boCode)
        {
            bool blnRetVal = false;
            BOL.BOMstrItems boMain = new BOL.BOMstrItems();

            try
            {
                // The four codes are copied into an item-master object so that
                // BLMstrItems.ItemCodeValidation can check them with the master's rules.
                boMain.ItemCode = boCode.ItemCode;
                boMain.EANCode = boCode.EANCode;
                boMain.BARCode = boCode.BARCode;
                boMain.PLUCode = boCode.PLUCode;
               

                // A null or empty item code fails here without calling the master validation.
                if (string.IsNullOrEmpty(boMain.ItemCode))
                {
                    objErr.SetError(-1, "BLItemCodeEditing : SaveValidation", "Item Code can not be blank");
                    blnRetVal = false;
                }
                else
                {
                    blnRetVal = new BLMstrItems().ItemCodeValidation(boMain);
                }

                return blnRetVal;

            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLItemCodeEditing : SaveValidation", Ex.Message);
                return false;
            }
        }
    }
}
