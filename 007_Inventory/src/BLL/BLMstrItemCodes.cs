/*
 * Business layer for item code master records, built on BLMasterBasic. It wraps DAMstrItemCodes
 * calls for saving, finding, looking up an item number from a code, creating barcodes and listing
 * an item's units. Most wrappers catch exceptions, record them in objErr and return a neutral
 * value such as false, null, 0 or an empty string. After save and find, objErr is replaced by
 * DAMaster's static error object so callers see the data layer's outcome. Barcode work depends on
 * BOGeneralOption.EnableBarCode, and item deletion uses a two-step prompt driven by
 * BOItemStart.DelConfirmation.
 */
using System;
using Inventory.BOL;
using Inventory.DAL;
using System.Data;
using MasterTools.BLL;

namespace Inventory.BLL
{
    public class BLMstrItemCodes : BLMasterBasic
    {
        public bool SaveDetails(BOMstrItemCodes boMain)
        {
            bool blnRet = false;
            DAMstrItemCodes daMain = new DAMstrItemCodes();
            try
            {
                if (SaveValidation(boMain) == true)
                {
                    blnRet = daMain.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : SaveDetails", ex.Message);
                return false;
            }
        }

        public BOMstrItemCodes FindDetails(BOMstrItemCodes boMain)
        {
            DAMstrItemCodes daMain = new DAMstrItemCodes();
            try
            {
                // The result is cast back to BOMstrItemCodes and replaces the argument, so callers
                // should use the returned object.
                boMain = (BOMstrItemCodes)daMain.FindDetails(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : FindDetails", ex.Message);
                return null;
            }
        }

        private bool SaveValidation(BOMstrItemCodes boMain)
        {
            bool blnRet = true;
            DAItemValidation daVal = new DAItemValidation();

            try
            {
                if (!blnRet)
                    return false;

                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOMstrItemCodes boMain)
        {
            bool blnRet = true;
            DAMstrItemCodes daMain = new DAMstrItemCodes();
            BLMasterValidation blVal = new BLMasterValidation();
            try
            {
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : DeleteDetails", ex.Message);
                return false;
            }
        }

        public Int64 FindItemNumber(string strItemCode)
        {
            Int64 lngItemNo = 0;
            DAMstrItemCodes daMain = new DAMstrItemCodes();
            try
            {
                // If the lookup throws, the result is 0, the same value the method starts with.
                lngItemNo = daMain.FindItemNumber(strItemCode);
                return lngItemNo;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : FindItemNumber", ex.Message);
                return 0;
            }
        }

        public static string GenerateBarCode(string strItemNumber)
        {
            byte bytBarLength = 0;
            string strRet = "";
            try
            {
                if (BOL.BOGeneralOption.EnableBarCode == true)
                {
                    bytBarLength = BOGeneralOption.BarCodeLength;
                    // Left-pads with zeros, then keeps the rightmost BarCodeLength characters.
                    // With length 8 and item number "123", "00000000123" becomes "00000123"; with
                    // "1234567890" it becomes "34567890", dropping the leading digits.
                    strRet = new string('0', bytBarLength) + strItemNumber;
                    strRet = strRet.Substring(strRet.Length - bytBarLength);
                }
                else
                {
                    // With barcodes disabled, the result is an empty string and error code 1 is
                    // set, which differs from the -1 used for exceptions.
                    objErr.SetError(1, "BLMstrItemCodes : CreateItemBarCode", "Enable Barcode to generate the item batcode");
                }

                return strRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : GenerateBarCode", ex.Message);
                return "";
            }
        }

        public bool CreateItemBarCode()
        {
            bool blnRet = false;
            DAMstrItemCodes daItem = new DAMstrItemCodes();
            try
            {
                if (BOL.BOGeneralOption.EnableBarCode == true)
                {
                    // Barcode creation is done wholly in the data layer; this layer only gates it
                    // on EnableBarCode.
                    blnRet = daItem.CreateItemBarCode();
                }
                else
                {
                    objErr.SetError(1, "BLMstrItemCodes : CreateItemBarCode", "Enable Barcode to create the item batcode");
                }
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemCodes : CreateItemBarCode", ex.Message);
                return false;
            }
        }

        public string DeleteConfirmation(BOItemStart boMain)
        {
            string strMessage = "";
            try
            {
                // Each call advances DelConfirmation one step and returns the next prompt. Value 0
                // gives the first question and sets 1, and value 1 gives the stronger warning and
                // sets 2. From 2 on, or at any other value, the message is empty. A fresh object
                // must start at 0 for the sequence to begin.
                if (boMain.DelConfirmation == 0)
                {
                    strMessage = "Are you sure to delete the selected Item?";
                    boMain.DelConfirmation = 1;
                }
                else if (boMain.DelConfirmation == 1)
                {
                    strMessage = "Deleting an Item will permanently remove it from database.\nYou can not UNDO this action, sure to delete?";
                    boMain.DelConfirmation = 2;
                }
            }
            catch (Exception) { }

            return strMessage;
        }

        public DataTable ItemUnitsList(long lngKeyNumber)
        {
            try
            {
                // Any exception yields null, with no message recorded in objErr.
                return new DAMstrItemCodes().ItemUnitsList(lngKeyNumber);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DataTable ItemUnitsList(long lngKeyNumber, bool blnBlank)
        {
            DataRow dr; DataTable dt = new DataTable();
            try
            {
                dt = new DAMstrItemCodes().ItemUnitsList(lngKeyNumber);
                // Appends a placeholder row with name "-" and number "0" after the unit rows. The
                // loaded table must have NameColumn and NumberColumn, or the indexer throws and
                // null is returned.
                dr = dt.NewRow();
                dr["NameColumn"] = "-"; dr["NumberColumn"] = "0";
                dt.Rows.Add(dr);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
