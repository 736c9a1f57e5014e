/*
 * Business layer for per-customer item prices. SaveDetails validates the ledger and its price list
 * before calling DALedgerItemPrice, and the lookup helpers resolve items by number or code for
 * grid editing. Errors are gathered in objErr, which is replaced by DALedgerItemPrice.objErr after
 * most data calls, and every method catches its own exceptions and returns false, 0 or null
 * instead.
 */
namespace Inventory.BLL
{
    using BasicTools.BOL;
    using Inventory.BOL;
    using Inventory.DAL;
    using System;
    using BOGeneralOption = Inventory.BOL.BOGeneralOption;

    public class BLLedgerItemPrice
    {
        /// <summary>
        /// Last error; most data calls replace it with the static DALedgerItemPrice.objErr.
        /// </summary>
        public BOError objErr = new BOError();

        public bool SaveDetails(BOLedgerItemPrice boMain)
        {
            bool blnReturn = false;
            DALedgerItemPrice daMain = new DALedgerItemPrice();

            try
            {
                // Only a passing SaveValidation reaches the database; otherwise its message stays
                // in objErr.
                blnReturn = SaveValidation(boMain);
                if (blnReturn)
                {
                    blnReturn = daMain.SaveDetails(boMain);
                    this.objErr = DALedgerItemPrice.objErr;
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLLedgerItemPrice : SaveDetails", Ex.Message);
                return false;
            }
        }

        public BOLedgerItemPrice FindDetails(Int64 lngKeyNumber)
        {
            BOLedgerItemPrice boMain = new BOLedgerItemPrice();
            DALedgerItemPrice daMain = new DALedgerItemPrice();

            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                this.objErr = DALedgerItemPrice.objErr;
                return boMain;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLLedgerItemPrice : FindDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Item lookup goes through BLMstrItems rather than the price data layer; null on
        /// exception.
        /// </summary>
        public BOMstrItems FindItemDetails(Int64 lngKeyNumber)
        {
            BOMstrItems boMain = new BOMstrItems();
            DALedgerItemPrice daMain = new DALedgerItemPrice();

            try
            {
                BLMstrItems blMstrItems = new BLMstrItems();
                boMain = blMstrItems.FindDetails(lngKeyNumber);
                this.objErr = DALedgerItemPrice.objErr;
                return boMain;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLLedgerItemPrice : FindItemDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Copies the item's number, code and name into a new LedgerItemPrice row. If the lookup
        /// returns null, the field access throws and null is returned.
        /// </summary>
        public LedgerItemPrice CellEditCompleted(long lngKeyNumber)
        {
            BOMstrItems boMain;
            LedgerItemPrice boDetails = new LedgerItemPrice();

            try
            {
                boMain = this.FindItemDetails(lngKeyNumber);
                boDetails.ItemNumber = boMain.ItemNumber;
                boDetails.ItemCode = boMain.ItemCode;
                boDetails.ItemName = boMain.ItemName;
                return boDetails;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Stops at the first failure: a zero LedgerNumber, then an empty LedgerPrice collection. A
        /// null LedgerPrice throws and is reported through the catch as false.
        /// </summary>
        public bool SaveValidation(BOLedgerItemPrice boMain)
        {
            try
            {
                if (boMain.LedgerNumber == 0)
                {
                    this.objErr.SetError(BOError.IsUserError, "SaveValidation", "Please select a customer");
                    return false;
                }
                if (boMain.LedgerPrice.Count == 0)
                {
                    this.objErr.SetError(BOError.IsUserError, "SaveValidation", "No items were selected");
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLLedgerItemPrice : SaveValidation", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Resolves the code through DAItemMaster; 0 when the call throws, with objErr unchanged.
        /// </summary>
        public Int64 ItemNumberFromCode(String strItemCode)
        {
            Int64 lngReturn = 0;
            DAItemMaster daItemMaster = new DAItemMaster();
            try
            {
                lngReturn = daItemMaster.ItemNumberFromCode(strItemCode);
                return lngReturn;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Deletes every price for the ledger number alone, without validation.
        /// </summary>
        public bool DeleteDetails(Int64 lngLedgerNumber)
        {
            bool blnReturn = false;
            DALedgerItemPrice daMain = new DALedgerItemPrice();

            try
            {
                blnReturn = daMain.DeleteDetails(lngLedgerNumber);
                this.objErr = DALedgerItemPrice.objErr;
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLLedgerItemPrice : DeleteDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Queries scheme prices only when the SchemeCustomerPrice general option is on; otherwise
        /// it returns false with no data call, so false also means the option is off.
        /// </summary>
        public bool SearchSchemeItemPrice(BOItemScheme boScheme)
        {
            bool blnReturn = false;
            DALedgerItemPrice daLedger = new DALedgerItemPrice();

            try
            {
                if (BOGeneralOption.SchemeCustomerPrice)
                {
                    blnReturn = daLedger.SearchSchemeItemPrice(boScheme);
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLLedgerItemPrice : SearchSchemeItemPrice", Ex.Message);
                return false;
            }
        }
    }
}
