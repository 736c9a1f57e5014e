/*
 * Business rules for stock point master records, whose type is the GeneralTools.BOL
 * BOMstrStockPoints named through a using alias. Saves, searches, finds and deletes each go to a
 * new DAMstrStockPoints. Saves must pass the shared master validation before reaching the data
 * layer. Deletes must pass the shared delete validation and then delete by Number. Errors reach
 * callers through objErr, assigned from static objErr members of the data layer or the validator,
 * and exceptions are recorded with code -1 and turn into false or null.
 */
#region  Using Directives

using System;
using System.Data;
using Inventory.BOL;
using Inventory.DAL;
using BOMstrStockPoints = GeneralTools.BOL.BOMstrStockPoints;


using MastersDAL =  MasterTools.DAL;
using MastersBLL =  MasterTools.BLL;
using MastersBOL =  MasterTools.BOL;

#endregion

namespace Inventory.BLL
{
    public class BLMstrStockPoints	
            : MastersBLL.BLMasterBasic	
	{

        #region Save Details

        /// <summary>
        /// Save
        /// </summary>	
        /// <param name="boMain"></param>
        public bool SaveDetails(BOMstrStockPoints boMain)
        {
            bool blnSave = false;
            DAMstrStockPoints daMain = new DAMstrStockPoints();
            try
            {
                // A refused record leaves blnSave false with the validator's error in objErr, and
                // DAMstrStockPoints is not called.
                if (SaveValidation(boMain) == true)
                {
                    blnSave = daMain.SaveDetails(boMain);
                    objErr = DAMstrStockPoints.objErr;
                }
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrStockPoints : SaveDetails", err.Message);
                return false;
            }
        }

        #endregion

        #region SearchDetails

        /// <summary>
        /// Search Details
        /// </summary>
        /// <returns></returns>
        public DataTable SearchDetails()
        {
            DataTable dtSearch = new DataTable();
            DAMstrStockPoints daMain = new DAMstrStockPoints();
            try
            {
                // On an exception null comes back instead of the empty table above.
                dtSearch = daMain.SearchDetails();
                objErr = DAMstrStockPoints.objErr;
                return dtSearch;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrStockPoints : SearchDetails", err.Message);
                return null;
            }
        }

        #endregion

        #region FindDetails

        /// <summary>
        /// Find Details
        /// </summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public BOMstrStockPoints FindDetails(long lngKeyNumber)
        {
            BOMstrStockPoints boMain = new BOMstrStockPoints();
            DAMstrStockPoints daMain = new DAMstrStockPoints();
            try
            {
                // The new object above is only a placeholder: the data layer's result replaces it,
                // and null signals an exception.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMstrStockPoints.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrStockPoints : FindDetails", err.Message);
                return null;
            }
        }

        #endregion

        #region SaveValidation

        /// <summary>
        /// Save Validation
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        private bool SaveValidation(BOMstrStockPoints boMain)
        {
            bool blnValidate = true;
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();

            try
            {
                // No stock-point-specific checks run; the record goes to the shared validator
                // through an explicit cast to BOMasterDetail. If the object is not of that type,
                // the cast throws and the catch returns false.
                blnValidate = daMV.SaveValidate((MastersBOL.BOMasterDetail)boMain);
                objErr = MastersBLL.BLMasterValidation.objErr;
                return blnValidate;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrStockPoints : SaveValidation", err.Message);
                return false;
            }
        }

        #endregion

        #region DeleteDetails

        /// <summary>
        /// Delete Details
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool DeleteDetails(BOMstrStockPoints boMain)
        {
            bool delete = true;
            DAMstrStockPoints daMain = new DAMstrStockPoints();
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();
            try
            {
                // Delete validation sees the BOMasterBasic view of the record, and the row is
                // removed by Number only when it passes.
                if (daMV.DeleteValidation((MastersBOL.BOMasterBasic)boMain) == true)
                {
                    delete = daMain.DeleteDetails(((MastersBOL.BOMaster)boMain).Number);
                    // objErr comes from the validator in both branches, not from
                    // DAMstrStockPoints.
                    objErr = MastersBLL.BLMasterValidation.objErr;
                }
                else
                {
                    objErr = MastersBLL.BLMasterValidation.objErr;
                    delete = false;
                }
                return delete;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrStockPoints : DeleteDetails", err.Message);
                return false;
            }
        }

        #endregion
    }
}
