/*
 * Business-layer wrapper for the item price records of a transaction. Each public method creates a
 * DATransItemPrice, or a DATransStockHead for browsing, and forwards the call to it. It then
 * copies that data object's static error into the shared static objErr. Callers must fill boUpdate
 * with the transaction head before calling SaveDetails or FindDetails, because both hand that
 * object to the data layer, and SaveDetails will not save unless its type and head numbers are
 * set. Every method catches exceptions: most record them in objErr and return false or null, while
 * BrowseNextNumber just returns 0.
 */
#region "Project Modules"
using System;
using System.Collections.Generic;
using System.Data;
using BasicTools.BOL;
using Inventory.DAL;
using Inventory.BOL;
using TransTools.BOL;
using TransTools.BLL;
#endregion

namespace Inventory.BLL
{
    /// <summary>
    /// The boUpdate field is a reference-type object that is handed as-is to each data object in
    /// SaveDetails and FindDetails. Any change the data layer makes to it therefore stays on this
    /// instance for later calls.
    /// </summary>
    public class BLTransItemPrice
    {
        //using a instance to hold head data for step save
        public BOItemPriceUpdate boUpdate = new BOItemPriceUpdate();

        #region "Instance"

        /// <summary>
        /// Static, so one error object is shared by every instance of this class. Most calls
        /// replace it with the data layer's error object, so read it right after the call whose
        /// result it is meant to explain.
        /// </summary>
        public static BOError objErr = new BOError();

        #endregion

        #region Save Delete & Find
        public bool SaveDetails(List<BOTransItemPrice> boMain)
        {
            bool blnRetVal = false;
            DATransItemPrice daMain = new DATransItemPrice();
            try
            {
                // Validation looks only at boUpdate, not at the lines. When it fails, objErr is
                // already set and the data layer is never called: for example, TransTypeNumber 5
                // with TransHeadNumber 0 makes SaveDetails return false.
                if (SaveValidation(boMain))
                {
                    // Hands the data object the same head that just passed validation, so the save
                    // works against that transaction.
                    daMain.boUpdate = boUpdate;
                    blnRetVal = daMain.SaveDetails(boMain);
                    objErr = DATransItemPrice.objErr;
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable tblMain = new DataTable();
            DATransItemPrice daMain = new DATransItemPrice();
            try
            {
                tblMain = daMain.SearchDetails(boSearch);
                objErr = DATransItemPrice.objErr;
                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : SearchDetails", ex.Message);
                return null;
            }
        }

        public List<BOTransItemPrice> FindDetails(long lngKeyNumber)
        {
            List<BOTransItemPrice> boMain = new List<BOTransItemPrice>();
            DATransItemPrice daMain = new DATransItemPrice();
            try
            {
                // The held head is passed here too, so the lookup runs with whatever head this
                // instance currently carries.
                daMain.boUpdate = boUpdate;
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DATransItemPrice.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : FindDetails", ex.Message);
                return null;
            }
        }

        public BOItemPriceUpdate TransBasicInformation(int intTypeNumber, long lngKeyNumber)
        {
            DATransItemPrice daMain = new DATransItemPrice();
            BOItemPriceUpdate boMain = new BOItemPriceUpdate();
            try
            {
                boMain = daMain.TransBasicInformation(intTypeNumber, lngKeyNumber);
                objErr = DATransItemPrice.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : TransBasicInformation", ex.Message);
                return null;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Treats zero as "not specified" for both the transaction type and the head number. Any
        /// exception raised while checking counts as a failed validation.
        /// </summary>
        private bool SaveValidation(List<BOTransItemPrice> boMain)
        {
            bool blnRetVal = true;
            try
            {
                if (boUpdate.TransTypeNumber == 0 || boUpdate.TransHeadNumber == 0)
                {
                    objErr.SetError((sbyte)InventoryEnum.G.DNEntryError, "BLTransItemPrice : SaveValidation",
                        "Transaction type or key number not sepecified");
                    blnRetVal = false;
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(int intTypeNumber, long lngKeyNumber)
        {
            bool blnRetVal = true;
            DATransItemPrice daMain = new DATransItemPrice();
            try
            {
                // Both numbers must be non-zero. For example, type 3 with key 0 records an entry
                // error and returns false without calling the data layer.
                if (intTypeNumber != 0 && lngKeyNumber != 0)
                {
                    blnRetVal = daMain.DeleteDetails(intTypeNumber, lngKeyNumber);
                    objErr = BLTransValidation.objErr;
                }
                else
                {
                    objErr.SetError((sbyte)InventoryEnum.G.DNEntryError, "DeleteDetails",
                        "Transaction Type of Number not specified");
                    blnRetVal = false;
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Editing

        public BOTransItemPrice PreviousItemPrice(long lngHeadNumber, long lngItemNumber)
        {
            BOTransItemPrice boMain = new BOTransItemPrice();
            DATransItemPrice daMain = new DATransItemPrice();
            try
            {
                boMain = daMain.PreviousItemPrice(lngHeadNumber, lngItemNumber);
                objErr = DATransItemPrice.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : PreviousItemPrice", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Forwards the previous-price object to the data layer and passes its boolean result
        /// straight back; false also comes back when an exception is caught.
        /// </summary>
        public bool TransactionLastPrice(BOLastTransPrice boPrevious)
        {
            bool blnRetVal = false;
            DATransItemPrice daMain = new DATransItemPrice();
            try
            {
                blnRetVal = daMain.TransactionLastPrice(boPrevious);
                objErr = DATransItemPrice.objErr;
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransItemPrice : TransactionLastPrice", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Goes through the stock-head data object rather than the price one. On an exception it
        /// returns 0 without setting objErr, so a 0 result is the only sign of that failure.
        /// </summary>
        public long BrowseNextNumber(BOTransStockHead boMain, bool blnNext)
        {
            long lngRetVal = 0;
            DATransStockHead daMain = new DATransStockHead();
            try
            {
                lngRetVal = daMain.BrowseNextNumber(boMain, blnNext);
                return lngRetVal;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        #endregion
    }
}
