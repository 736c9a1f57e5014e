/*
 * Passes item group category and group settings requests straight to a new DAMstrGroupCategory
 * created for each call, adding no checks of its own. Each method returns the data layer's result
 * and then replaces objErr with that data layer's objErr, so callers read any error from this
 * object after every call. Any exception is caught and recorded in objErr with code -1 and a
 * method label. The method then returns false, or null for FindGroupSettings.
 */
#region  Using Directives

using System;
using BasicBLL = BasicTools.BLL;
using BasicBOL = BasicTools.BOL;
using BasicDAL = BasicTools.DAL;
using Inventory.BOL;
using Inventory.DAL;

#endregion

namespace Inventory.BLL 
{
    public class BLItemGroupCategory
    {
        #region Class Object Declaration

        /// <summary>
        /// Starts as a fresh BOError, but each completed data-layer call replaces it with that
        /// call's objErr, so the catch blocks write into whichever error object is current at that
        /// moment.
        /// </summary>
        public BasicBOL.BOError objErr = new BasicBOL.BOError();

        #endregion

        #region Save Details

        /// <summary>
        /// Save
        /// </summary>	
        /// <param name="boMain"></param>
        public bool SaveColourDetails(BOItemGroupCategory boMain)
        {
            bool blnSave = false;
            DAMstrGroupCategory daMain = new DAMstrGroupCategory();
            try
            {
                {
                    // Unlike the master classes further on, no validation runs here, and boMain
                    // goes to the data layer exactly as the caller built it.
                    blnSave = daMain.SaveColourDetails(boMain);
                    objErr = daMain.objErr;
                }
                return blnSave;
            }
            catch (Exception err)
            {
                // The label here reads SaveDetails under a different class name rather than
                // SaveColourDetails, so error reports for this method carry that text.
                objErr.SetError(Convert.ToSByte(-1), "BLMstrMstrGroupCategory : SaveDetails", err.Message);
                return false;
            }
        }

        #endregion

        #region Find Details

        /// <summary>
        /// Find Details
        /// </summary>
        /// <param name="boMain">Business Object to fill</param>
        /// <returns>True when found</returns>
        public bool FindColourDetails(BOItemGroupCategory boMain)
        {
            bool blnFind = false;
            DAMstrGroupCategory daMain = new DAMstrGroupCategory();
            try
            {
                // On an exception the caller gets false, and boMain is not reset here, so its
                // contents then depend on how far the data layer got.
                blnFind = daMain.FindColourDetails(boMain);
                objErr = daMain.objErr;
                return blnFind;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLItemGroupCategory : FindDetails", err.Message);
                return false;
            }
        }

        #endregion

        #region Save Details

        /// <summary>
        /// Save Group Settings
        /// </summary>	
        public bool SaveGroupSettings(BOMstrItemGroups boMain)
        {
            bool blnSave = false;
            DAMstrGroupCategory daMain = new DAMstrGroupCategory();
            try
            {
                blnSave = daMain.SaveGroupSettings(boMain);
                objErr = daMain.objErr;
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLItemGroupCategory : SaveGroupSettings", err.Message);
                return false;
            }
        }

        #endregion

        #region Find Details

        /// <summary>
        /// Find Group Settings
        /// </summary>
        /// <param name="intGroupNumber">Group Number to search</param>
        /// <returns>Business Object</returns>
        public  BOMstrItemGroups FindGroupSettings(int intGroupNumber)
        {   
            // This blank object is only a placeholder: the data layer's return value replaces it,
            // and the catch returns null rather than it.
            BOMstrItemGroups boMain = new BOMstrItemGroups();
            DAMstrGroupCategory daMain = new DAMstrGroupCategory();
            try
            {
                boMain = daMain.FindGroupSettings(intGroupNumber);
                objErr = daMain.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLItemGroupCategory : FindGroupSettings", err.Message);
                return null;
            }
        }

        #endregion

        #region Remove Details

        /// <summary>
        /// Remove Group Settings
        /// </summary>
        /// <param name="intGroupNumber">Group Number to remove</param>
        /// <returns>True when removed</returns>
        public bool RemoveGroupSettings(int intGroupNumber)
        {
            bool blnRemove = false;
            DAMstrGroupCategory daMain = new DAMstrGroupCategory();
            try
            {
                // Removal is keyed by the int group number alone, and the flag is returned exactly
                // as the data layer reports it.
                blnRemove = daMain.RemoveGroupSettings(intGroupNumber);
                objErr = daMain.objErr;
                return blnRemove;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLItemGroupCategory : RemoveGroupSettings", err.Message);
                return false;
            }
        }

        #endregion

        #region Update Details

        /// <summary>
        /// Update Item Details Settings
        /// </summary>	
        /// <param name="lngGroup"></param>
        /// <param name="intSettings"></param>
        /// <param name="blnEnable"></param>
        public bool UpdateItemDetailsSettings(long lngGroup, int intSettings, bool blnEnable)
        {
            bool blnSave = false;
            DAMstrGroupCategory daMain = new DAMstrGroupCategory();
            try
            {
                // lngGroup is a long here, while the group-settings methods take an int group
                // number; intSettings and blnEnable pass through unchanged for the data layer to
                // apply.
                blnSave = daMain.UpdateItemDetailsSettings(lngGroup, intSettings, blnEnable);
                objErr = daMain.objErr;
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLItemGroupCategory : UpdateItemDetailsSettings", err.Message);
                return false;
            }
        }

        #endregion
    }
}
