/*
 * Business rules for scheme master records: saves, searches, finds and deletes go to a new
 * DAMstrSchemes, after validation where needed. A price lookup for a scheme item runs only when a
 * general option enables item-wise scheme prices. SaveValidation adds its own checks for a name
 * and at least one scheme detail line before the shared master validation. Errors reach callers
 * through objErr, taken from static objErr members of the data layer or the validator, and
 * exceptions become code -1 with false or null.
 */
#region  Using Directives

using System;
using System.Data;
using Inventory.BOL;
using Inventory.DAL;
using MastersDAL = MasterTools.DAL;
using MastersBLL = MasterTools.BLL;
using MastersBOL = MasterTools.BOL;
#endregion

namespace Inventory.BLL
{
    public class BLMstrSchemes
         : MastersBLL.BLMasterDetail
	{
        #region Save Details

        /// <summary>
        /// Save
        /// </summary>	
        /// <param name="boMain"></param>
        public bool SaveDetails(BOMstrSchemes boMain)
        {
            bool blnSave = false;
            DAMstrSchemes daMain = new DAMstrSchemes();
            try
            {
                // If validation refuses the record, blnSave stays false and the data layer is
                // never called.
                if (SaveValidation(boMain) == true)
                {
                    blnSave = daMain.SaveDetails(boMain);
                    objErr = DAMstrSchemes.objErr;
                }
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrSchemes : SaveDetails", err.Message);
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
            DAMstrSchemes daMain = new DAMstrSchemes();
            try
            {
                // Returns null on an exception, rather than the empty table created above.
                dtSearch = daMain.SearchDetails();
                objErr = DAMstrSchemes.objErr;
                return dtSearch;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrSchemes : SearchDetails", err.Message);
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
        public BOMstrSchemes FindDetails(long lngKeyNumber)
        {
            BOMstrSchemes boMain = new BOMstrSchemes();
            DAMstrSchemes daMain = new DAMstrSchemes();
            try
            {
                // The placeholder object is replaced by the data layer's result, or by null on an
                // exception.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMstrSchemes.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrSchemes : FindDetails", err.Message);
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
        private bool SaveValidation(BOMstrSchemes boMain)
        {
            bool blnValidate = true;
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();

            try
            {
                // Name is checked before the detail lines, so a record missing both reports only
                // the blank name. These local failures use code 1 rather than -1.
                if (string.IsNullOrEmpty(boMain.Name) == true)
                {
                    objErr.SetError(Convert.ToSByte(1), "SaveValidation", "Scheme name can not be blank");
                    return false;
                }

                // An empty SchemeDetails collection is refused; a null one throws here, and the
                // catch records it with code -1.
                if (boMain.SchemeDetails.Count == 0)
                {
                    objErr.SetError(Convert.ToSByte(1), "SaveValidation", "Scheme items not specified");
                    return false;
                }

                // The shared validator runs only after both local checks pass, and its static
                // objErr then replaces this object's error.
                blnValidate = daMV.SaveValidate((MastersBOL.BOMasterDetail)boMain);
                objErr = MastersBLL.BLMasterValidation.objErr;
                return blnValidate;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrSchemes : SaveValidation", err.Message);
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
        public bool DeleteDetails(BOMstrSchemes boMain)
        {
            bool delete = true;
            DAMstrSchemes daMain = new DAMstrSchemes();
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();
            try
            {
                // Deletion is by the record's Number after the shared delete validation passes,
                // and objErr is taken from the validator in both branches.
                if (daMV.DeleteValidation((MastersBOL.BOMasterBasic)boMain) == true)
                {
                    delete = daMain.DeleteDetails(((MastersBOL.BOMaster)boMain).Number);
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
                objErr.SetError(Convert.ToSByte(-1), "BLMstrSchemes : DeleteDetails", err.Message);
                return false;
            }
        }

        #endregion

        #region SearchSchemeItemPrice

        /// <summary>
        /// Search Scheme Item Price
        /// </summary>
        /// <param name="boScheme"></param>
        /// <returns></returns>
        public bool SearchSchemeItemPrice(BOItemScheme boScheme)
        {
            bool blnFind = false;
            DAMstrSchemes daMain = new DAMstrSchemes();
            try
            {
                // When the SchemeItemWisePrice option is off, the method returns false without
                // calling the data layer or setting an error, so false alone does not mean a
                // failure.
                if (BOGeneralOption.SchemeItemWisePrice == true)
                {
                    // boScheme goes to the data layer, whose flag is returned; objErr is not
                    // refreshed from DAMstrSchemes here.
                    blnFind = daMain.SearchSchemeItemPrice(boScheme);
                }
                return blnFind;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrSchemes : SearchSchemeItemPrice", err.Message);
                return false;
            }
        }

        #endregion
    }
}
