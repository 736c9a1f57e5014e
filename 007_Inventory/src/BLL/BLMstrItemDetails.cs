/*
 * Loads and saves inventory items by combining the base item record from BLMstrItems with a detail
 * record, a list of units and an opening stock entry. It also returns stock figures and builds
 * tables for bulk edits of item values and rates. Each method makes its own DAMstrItemDetails and
 * delegates to it. Many methods then copy MasterTools.DAL.DAMaster.objErr into this object's
 * objErr, so callers read errors from objErr. Exceptions are caught and returned as false, null or
 * 0.
 */
using System;
using System.Data;
using System.Linq;
using MasterTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using TransTools.BLL;
using TransTools.DAL;
namespace Inventory.BLL
{
    public class BLMstrItemDetails : BLMstrItems
    {
        #region SAVE...

        /// <summary>
        /// Saves in order: validation, base item record, item details, units, then opening stock.
        /// Each later step runs only if the base item save succeeded. Returns true only if every
        /// step that ran succeeded.
        /// </summary>
        public bool SaveDetails(BOMstrItemDetails boMain)
        {
            bool blnSave = false;
            DAMstrItemDetails daItemDetail = new DAMstrItemDetails();
            try
            {
                if (SaveValidation(boMain))
                {
                    // The base record is saved through a separate BLMstrItems instance, and this
                    // instance's objErr is not refreshed afterwards. If the save returns false,
                    // none of the later steps run and false is returned.
                    blnSave = new BLMstrItems().SaveDetails(boMain);
                    if (blnSave)
                    {

                        // From here on, results are combined with &=, so a failed step still lets
                        // the later steps run. For example, if the details save fails, the units
                        // and opening stock are still saved, but the method returns false.
                        blnSave = daItemDetail.SaveDetails(boMain);
                        objErr = MasterTools.DAL.DAMaster.objErr;
                        // An empty unit list skips the unit save entirely. A null list makes Count
                        // throw, which the catch turns into false.
                        if (boMain.ItemUnits.Count > 0)
                        {
                            // Every unit gets the parent's EditMode and ItemNumber before saving,
                            // so it is saved in the same mode and under the same item number as
                            // the parent.
                            boMain.ItemUnits.ToList().ForEach(c => c.EditMode = boMain.EditMode);
                            boMain.ItemUnits.ToList().ForEach(c => c.ItemNumber = boMain.ItemNumber);
                            blnSave &= new BLMstrItemUnits().SaveDetails(boMain.ItemUnits);
                        }
                        blnSave &= daItemDetail.SaveStockOpening(boMain);
                        // This copy comes after the opening stock save, so objErr holds whatever
                        // the data layer left from that last call.
                        objErr = MasterTools.DAL.DAMaster.objErr;
                    }
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction , "BLMstrItemDetails : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region FIND...

        /// <summary>
        /// Returns the object even when the item is not found, with only what the lookups filled
        /// in. Null comes back only on an exception. The result of the detail lookup is overwritten
        /// by base.FindDetails, so only the base lookup decides whether the opening stock and units
        /// are loaded.
        /// </summary>
        public BOMstrItemDetails FindDetails(long lngKeyNumber)
        {
            bool blnRetValue = false;
            BOMstrItemDetails boMain = new BOMstrItemDetails();
            DAMstrItemDetails daItemDetail = new DAMstrItemDetails();
            try
            {
                boMain.ItemNumber = lngKeyNumber;
                blnRetValue = daItemDetail.FindDetails(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;

                blnRetValue = base.FindDetails(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                if (blnRetValue)
                {
                    blnRetValue = daItemDetail.FindStockOpening(boMain);
                    boMain.ItemUnits = new BLMstrItemUnits().FindDetails(boMain.ItemNumber);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The caller must set ItemNumber on boMain beforehand. Only the base lookup's result is
        /// returned. Units are loaded regardless of that result, and opening stock is not loaded
        /// here, unlike the overload that takes a key.
        /// </summary>
        public bool FindDetails(BOMstrItemDetails boMain)
        {
            bool blnRetValue = false;
            DAMstrItemDetails daItemDetail = new DAMstrItemDetails();
            try
            {
                blnRetValue = daItemDetail.FindDetails(boMain);
                blnRetValue = base.FindDetails(boMain);
                boMain.ItemUnits = new BLMstrItemUnits().FindDetails(boMain.ItemNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemDetails : FindDetails", ex.Message);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// The three optional filters default to 0 and are passed to the data layer unchanged. An
        /// exception returns 0, which callers cannot tell apart from zero stock.
        /// </summary>
        public double FindCurrentStock(long lngItemNumber, int intTypeExcept = 0,long lngHeadExcept =0,long lngBatchNumber=0)
        {
            double dblRetValue = 0 ;
            DAMstrItemDetails daItemDetail = new DAMstrItemDetails();
            try
            {

                dblRetValue = daItemDetail.FindCurrentStock(lngItemNumber, intTypeExcept, lngHeadExcept, lngBatchNumber);
                return dblRetValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same data call as FindCurrentStock(lngItemNumber, 0, 0, lngBatchNumber), with both
        /// exception filters fixed at 0.
        /// </summary>
        public double FindBatchStock(long lngItemNumber, long lngBatchNumber)
        {
            int intTypeExcept = 0;
            long lngHeadExcept = 0;
            double dblRetValue = 0;
            DAMstrItemDetails daItemDetail = new DAMstrItemDetails();
            try
            {

                dblRetValue = daItemDetail.FindCurrentStock(lngItemNumber, intTypeExcept, lngHeadExcept, lngBatchNumber);
                return dblRetValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #region Change Items
        /// <summary>
        /// Adds two leading columns to the data layer's table. Because each one is set to ordinal
        /// 0, UpdateValues ends up as column 0 and SlNumber as column 1, followed by the data
        /// columns. Any failure, including a null table from the data layer, returns null without
        /// recording an error.
        /// </summary>
        public DataTable ListChangeItemValues(byte bytLising, int intGroupType, long lngGroupElement)
        {
            DataTable dtblResult;
            dtblResult = new DataTable();
            try
            {
                dtblResult = new DAMstrItemDetails().ListChangeItemValues(bytLising, intGroupType, lngGroupElement);
                dtblResult.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                int intSlNo = 1;
                // Serial numbers start at 1 and follow the order Select() returns the rows; three
                // rows get 1, 2 and 3.
                dtblResult.Select().ToList<DataRow>().ForEach(rw => rw["SlNumber"] = intSlNo++);

                dtblResult.Columns.Add("UpdateValues", typeof(int)).SetOrdinal(0); 
                // Every row starts with UpdateValues = 0.
                dtblResult.Select().ToList<DataRow>().ForEach(rw => rw["UpdateValues"] = 0);
                return dtblResult;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The price checks run only when price plus expense is non-zero, and a limit of 0 skips
        /// its own check. For example, RetailSalesPrice 90 plus SalesExpense 15 gives 105: that is
        /// rejected if MaxRetailPrice is 100, and also rejected if ItemCostPrice is 110. Exceptions
        /// return false without recording an error.
        /// </summary>
        public bool SaveChangeItemValues(BOMstrItemDetails boItems)
        {
            bool blnResult = false;
            double dblPriceExpense = 0;
            try
            {
                dblPriceExpense = boItems.RetailSalesPrice + boItems.SalesExpense;
                if (dblPriceExpense != 0)
                {
                    if (boItems.MaxRetailPrice != 0 && dblPriceExpense > boItems.MaxRetailPrice)
                    {
                        objErr.SetError((SByte)ErrorTypes.Validation, "SaveItemValues", "Item (Price + Expense) is greater than MaxRetailPrice");
                        return false;
                    }
                    if (boItems.ItemCostPrice != 0 && dblPriceExpense < boItems.ItemCostPrice)
                    {
                        objErr.SetError((SByte)ErrorTypes.Validation, "SaveItemValues", "Item Price is less than Cost");
                        return false;
                    }
                }
                blnResult = new DAMstrItemDetails().SaveChangeItemValues(boItems);
                return blnResult;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Change Rate

        /// <summary>
        /// Builds the same table as ListChangeItemValues, with UpdateValues as column 0 and
        /// SlNumber as column 1. The only difference is that bytValueType is also passed to the
        /// data query.
        /// </summary>
        public DataTable ListChangeItemRates(byte bytLising, int intGroupType, long lngGroupElement,byte bytValueType)
        {
            DataTable dtblResult;
            dtblResult = new DataTable();
            try
            {
                dtblResult = new DAMstrItemDetails().ListChangeItemRates(bytLising, intGroupType, lngGroupElement, bytValueType);
                dtblResult.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                int intSlNo = 1;
                dtblResult.Select().ToList<DataRow>().ForEach(rw => rw["SlNumber"] = intSlNo++);

                dtblResult.Columns.Add("UpdateValues", typeof(int)).SetOrdinal(0); 
                dtblResult.Select().ToList<DataRow>().ForEach(rw => rw["UpdateValues"] = 0); 
                return dtblResult;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Passes boItems straight to SaveItemRates, with none of the price checks done by
        /// SaveChangeItemValues. Exceptions return false.
        /// </summary>
        public bool SaveChangeItemRates(BOMstrItemDetails boItems, byte bytValueType)
        {
            bool blnResult = false;
            try
            {
                blnResult = new DAMstrItemDetails().SaveItemRates(boItems);
                return blnResult;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Make Item
        /// <summary>
        /// Returns the data layer's table for the given make-item type. An exception records a
        /// Transaction error and returns null.
        /// </summary>
        public DataTable SearchMakeItems(eMakeItemType eItmType)
        {
            DataTable dtblResult = new DataTable();
            DAMstrItemDetails daItemDetail = new DAMstrItemDetails();
            try
            {
                dtblResult = daItemDetail.SearchMakeItems(eItmType);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemDetails : SearchMakeItems", ex.Message);
                return null;
            }
        }
        #endregion
    }
}
