/*
 * Business-layer wrapper for cost centre masters. Each public method creates a DAMstrCostCentres
 * object, forwards the call and copies the static error object from the data or validation layer
 * into BLMaster.objErr, so callers read one shared error slot. Saves and deletes pass validation
 * first. Reads return null and record the exception message when anything throws. Because the
 * error objects are static, the last call made decides what objErr holds.
 */
using System;
using BasicTools.BLL;
using BasicTools.UIL;
using MasterTools.BOL;
using Accounts.BOL;
using Accounts.DAL;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using MasterTools.BLL;
using MasterTools.DAL;

namespace Accounts.BLL
{
    public class BLMstrCostCentres : BLMasterDetail
    {
        public bool SaveDetails(BOMstrCostCentres boMain)
        {
            bool blnSave = false;
            DAMstrCostCentres objDALNature = new DAMstrCostCentres();

            try
            {
                // A validation failure leaves blnSave false and skips the write, and the
                // validation message stays in BLMaster.objErr because SaveValidation copied it
                // there.
                if (this.SaveValidation(boMain) == true)
                {
                    blnSave = objDALNature.SaveDetails(boMain);
                    // The data layer's error object is taken after the write, so the caller sees
                    // the outcome of the save.
                    BLMaster.objErr = DAMaster.objErr;
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                // An exception is recorded with code -1 and the class and method label, then
                // reported as a failed save.
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Lists cost centres and returns null, not an empty table, when the data call throws.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtSearch = new DataTable();
            DAMstrCostCentres objDALNature = new DAMstrCostCentres();

            try
            {
                dtSearch = objDALNature.SearchDetails();
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : SearchDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same search, limited to the given cost group number.
        /// </summary>
        public DataTable SearchDetails(int intCostGroup)
        {
            DataTable dtSearch = new DataTable();
            DAMstrCostCentres objDALNature = new DAMstrCostCentres();

            try
            {
                dtSearch = objDALNature.SearchDetails(intCostGroup);
                BLMaster.objErr = DAMaster.objErr;
                return dtSearch;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : SearchDetails", ex.Message);
                return null;
            }
        }
        public BOMstrCostCentres FindDetails(long lngKeyNumber)
        {
            BOMstrCostCentres boNature = new BOMstrCostCentres();
            DAMstrCostCentres objDALNature = new DAMstrCostCentres();

            try
            {
                boNature = objDALNature.FindDetails(lngKeyNumber);
                BLMaster.objErr = DAMaster.objErr;
                return boNature;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Delegates to the shared master validation and copies its static error object out, so the
        /// caller's error slot holds any validation message.
        /// </summary>
        private bool SaveValidation(BOMstrCostCentres boMain)
        {
            bool blnSave = true;
            BLMasterValidation objBLNatureVald = new BLMasterValidation();

            try
            {
                blnSave = objBLNatureVald.SaveValidate(boMain);
                BLMaster.objErr = BLMasterValidation.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : SaveValidation", ex.Message);
                return false;
            }
        }
        public bool DeleteDetails(BOMstrCostCentres boMain)
        {
            bool blnDelete = true;
            DAMstrCostCentres objDALMstr = new DAMstrCostCentres();
            BLMasterValidation objBLMasterVald = new BLMasterValidation();

            try
            {
                // The delete runs only when the shared delete validation passes. Otherwise false
                // is returned with the validation error copied across.
                if (objBLMasterVald.DeleteValidation(boMain) == true)
                {
                    blnDelete = objDALMstr.DeleteDetails(boMain.Number);
                    BLMaster.objErr = BLMasterValidation.objErr;
                }
                else
                {
                    BLMaster.objErr = BLMasterValidation.objErr;
                    blnDelete = false;
                }

                return blnDelete;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Fetches the ledger linked to a cost centre. Unlike the other reads, it neither copies
        /// nor records errors, so a failure shows only as a null result.
        /// </summary>
        public BOMasterDetail CostCentreLedger(long lngCostCentre)
        {
            BOMasterDetail boCost = new BOMasterDetail();
            DAMstrCostCentres objDALNature = new DAMstrCostCentres();

            try
            {
                boCost = objDALNature.CostCentreLedger(lngCostCentre);
                return boCost;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Exceptions return false with the error recorded; the master sync loop calls this.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool blnSync = false;
            DAMstrCostCentres objDALNature = new DAMstrCostCentres();

            try
            {
                // The data layer's result is returned directly, without copying its error object.
                blnSync = objDALNature.MasterDataSynchronize();                
                return blnSync;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrCostCentres : MasterDataSynchronize", ex.Message);
                return false;
            }
        }

    }
}
