/*
 * Business rules for unit master records: each public method creates a DAMstrUnits, calls its
 * matching method and returns the result. Saves go through SaveValidation, which checks the record
 * as a BOMasterBasic rather than as the BOMasterDetail used by the other master classes. Deletes
 * run the shared delete validation and then delete by Number. Errors reach callers through objErr,
 * assigned from static objErr members of DAMstrUnits or BLMasterValidation; exceptions are
 * recorded with code -1 and a method label and become false or null.
 */
#region  Using Directives

using System;
using System.Data;
using MastersDAL = MasterTools.DAL;
using MastersBLL = MasterTools.BLL;
using MastersBOL = MasterTools.BOL;
using Inventory.BOL;
using Inventory.DAL;

#endregion

namespace Inventory.BLL 
{
    public class BLMstrUnits
        : MastersBLL.BLMasterBasic 
	{
        #region Save Details

        /// <summary>
        /// Save
        /// </summary>	
        /// <param name="boMain"></param>
        public bool SaveDetails(BOMstrUnits boMain)
        {
            bool blnSave = false;
            DAMstrUnits daMain = new DAMstrUnits();
            try
            {
                // Only a passing validation reaches DAMstrUnits; otherwise blnSave stays false and
                // objErr holds the validator's error.
                if (SaveValidation(boMain) == true)
                {
                    blnSave = daMain.SaveDetails(boMain);
                    objErr = DAMstrUnits.objErr;
                }
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrUnits : SaveDetails", err.Message);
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
            DAMstrUnits daMain = new DAMstrUnits();
            try
            {
                // Returns null on an exception instead of the empty table made above, so callers
                // must test for null.
                dtSearch = daMain.SearchDetails();
                objErr = DAMstrUnits.objErr;
                return dtSearch;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrUnits : SearchDetails", err.Message);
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
        public BOMstrUnits FindDetails(long lngKeyNumber)
        {
            BOMstrUnits boMain = new BOMstrUnits();
            DAMstrUnits daMain = new DAMstrUnits();
            try
            {
                // The placeholder above is replaced by whatever the data layer returns for
                // lngKeyNumber, and null signals an exception.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMstrUnits.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrUnits : FindDetails", err.Message);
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
        private bool SaveValidation(BOMstrUnits boMain)
        {
            bool blnValidate = true;
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();
            try
            {
                if (blnValidate == false)
                {
                    return false;
                }
                // The record is validated through its BOMasterBasic view, and the validator's
                // static objErr becomes this object's error whether or not the check passes.
                blnValidate = daMV.SaveValidate((MastersBOL.BOMasterBasic)boMain);
                objErr = MastersBLL.BLMasterValidation.objErr;
                return blnValidate;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrUnits : SaveValidation", err.Message);
                return false;
            }

        }

	    #endregion

        #region DeleteDetails

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool DeleteDetails(BOMstrUnits boMain)
        {
            // The initial true is overwritten on every path before it is returned.
            bool blnDelete = true;
            DAMstrUnits daMain = new DAMstrUnits();
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();
            try
            {
                // Delete validation must pass before the unit is removed by Number; otherwise
                // false is returned with the validator's error.
                if (daMV.DeleteValidation((MastersBOL.BOMasterBasic)boMain) == true)
                {
                    blnDelete = daMain.DeleteDetails(boMain.Number);
                    // objErr is taken from the validator in both branches, not from DAMstrUnits.
                    objErr = MastersBLL.BLMasterValidation.objErr;
                }
                else
                {
                    objErr = MastersBLL.BLMasterValidation.objErr;
                    blnDelete = false;
                }
                return blnDelete;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrUnits : DeleteDetails", err.Message);
                return false;
            }

        }

        #endregion

        #region MasterDataSynchronize

        /// <summary>
        /// Master Data Synchronize
        /// </summary>
        /// <returns></returns>
        public bool MasterDataSynchronize()
        {
            bool blnSave = false;
            DAMstrUnits daMain = new DAMstrUnits();
            try
            {
                // objErr is not refreshed from DAMstrUnits after synchronising; only an exception
                // changes it here.
                blnSave = daMain.MasterDataSynchronize();
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrUnits : MasterDataSynchronize", err.Message);
                return false;
            }
        }

        #endregion    
    }
}
