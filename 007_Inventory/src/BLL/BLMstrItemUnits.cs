/*
 * Saves, reads and deletes the unit records attached to an item, always going through a fresh
 * DAMstrItemUnits. After a data call, most methods copy that object's objErr into this instance,
 * so errors are read from objErr here. Exceptions are caught and returned as false or null.
 * BLMstrItemDetails uses SaveDetails and FindDetails to carry an item's units along with the item
 * itself.
 */
using System;
using System.Collections.Generic;
using MasterTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using TransTools.BLL;
using System.Data;

namespace Inventory.BLL
{
    public class BLMstrItemUnits : BLMaster
    {
        #region SAVE...
        /// <summary>
        /// The whole list goes to the data layer in one call. If validation fails, the data layer
        /// is never called and false is returned.
        /// </summary>
        public bool SaveDetails(List <BOMstrItemUnits> boMain)
        {
            bool blnRetValue = false;
            DAMstrItemUnits daItemUnits = new DAMstrItemUnits();
            try
            {
                if (SaveValidation(boMain))
                {
                    blnRetValue = daItemUnits.SaveDetails(boMain);
                    // Errors are taken from the data object's own objErr, not from the shared
                    // MasterTools.DAL.DAMaster.objErr that BLMstrItemDetails reads.
                    objErr = daItemUnits.objErr;
                }
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemUnits : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Returns the data layer's table for the key, or null on an exception after recording a
        /// Transaction error.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            DataTable dtblResult = new DataTable();
            DAMstrItemUnits daItemUnits = new DAMstrItemUnits();
            try
            {
                dtblResult = daItemUnits.SeekDetails(lngKeyNumber);
                objErr = daItemUnits.objErr;
                return dtblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemUnits : SeekDetails", ex.Message);
                return null;
            }
        }


        #region FIND...
        /// <summary>
        /// Returns null on an exception. BLMstrItemDetails.FindDetails stores this result directly,
        /// so an item's ItemUnits can end up null.
        /// </summary>
        public List<BOMstrItemUnits> FindDetails(long lngKeyNumber)
        {
            List <BOMstrItemUnits> dtblResult = new List<BOMstrItemUnits>();
            DAMstrItemUnits daItemUnits = new DAMstrItemUnits();
            try
            {
                dtblResult = daItemUnits.FindDetails(lngKeyNumber);
                objErr = daItemUnits.objErr;
                return dtblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemUnits : FindDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Validation Functions
        private bool SaveValidation(List<BOMstrItemUnits> boMain)
        {
            bool blnRetValue = true;
            try
            {
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemUnits : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion
        #region DELETE...
        /// <summary>
        /// Only boMain.ItemNumber is passed to the data layer. The returned boolean is the data
        /// layer's result, and false comes back on an exception.
        /// </summary>
        public bool DeleteDetails(BOMstrItemUnits boMain)
        {
            bool blnRetValue = true;
            DAMstrItemUnits daItemUnits = new DAMstrItemUnits();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                blnRetValue = daItemUnits.DeleteDetails(boMain.ItemNumber);
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemUnits : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Lists the units of one item as a DataTable. Its catch tags the error with the same label
        /// as SeekDetails.
        /// </summary>
        public DataTable ListItemUnits(long lngItemNumber)
        {
            DataTable dtblResult = new DataTable();
            DAMstrItemUnits daItemUnits = new DAMstrItemUnits();
            try
            {
                dtblResult = daItemUnits.ListItemUnits(lngItemNumber);
                objErr = daItemUnits.objErr;
                return dtblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)ErrorTypes.Transaction, "BLMstrItemUnits : SeekDetails", ex.Message);
                return null;
            }
        }

    }
}
