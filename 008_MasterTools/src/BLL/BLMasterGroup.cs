/*
 * Runs the same validate, save, search, find and synchronize flow as BLMasterDetail, but for
 * BOMasterGroup through DAMasterGroup. These methods take BOMasterGroup, so they overload the
 * inherited BOMasterDetail versions rather than replace them; which one runs depends on the
 * argument's compile-time type. Each copies DAMaster.objErr, or BLMasterValidation.objErr, into
 * objErr after the call. Exceptions are caught and logged with the tag "BLMstrItemGroups", except
 * in MasterDataSynchronize, and end in false or null.
 */
using System;
using System.Data;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.DAL;
using MasterTools.BOL;

namespace MasterTools.BLL
{
    public class BLMasterGroup : BLMasterDetail
    {
        /// <summary>
        /// Validation must pass before DAMasterGroup.SaveDetails is called; otherwise false is
        /// returned with the validation error left in objErr.
        /// </summary>
        public bool SaveDetails(BOMasterGroup boMain)
        {
            bool blnFlag = false;
            DAMasterGroup objDAMaster = new DAMasterGroup();
            try
            {
                //FOR VALIDATION
                if (this.SaveValidation(boMain))
                {
                    blnFlag = objDAMaster.SaveDetails(boMain);
                    objErr = DAMaster.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemGroups : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOMasterGroup boMain)
        {
            DataTable dtbl = new DataTable();
            DAMasterGroup objDAMaster = new DAMasterGroup();
            try
            {
                // The table is returned as the data layer built it, with no SlNumber column,
                // unlike the base SearchDetails.
                dtbl = objDAMaster.SearchDetails(boMain);
                objErr = DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemGroups : SearchDetails", ex.Message);
                return null;
            }
        }

        public bool FindDetails(BOMasterGroup boMain)
        {
            DAMasterGroup objDAMaster = new DAMasterGroup();
            try
            {
                // Returns true unless an exception occurs; the lookup result itself is read from
                // boMain or objErr.
                objDAMaster.FindDetails(boMain);
                objErr = DAMaster.objErr;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemGroups : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This private copy is needed because the base class's SaveValidation is private and
        /// cannot be reached from here.
        /// </summary>
        private bool SaveValidation(BOMasterGroup boMain)
        {
            bool blnFlag = true;
            BLMasterValidation objBLMaster = new BLMasterValidation();
            try
            {
                blnFlag = objBLMaster.SaveValidate(boMain);
                objErr = BLMasterValidation.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemGroups : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool MasterDataSynchronize(BOMasterGroup boMain)
        {
            bool blnResult = false;
            DAMasterGroup objDAMasterDetails = new DAMasterGroup();
            try
            {
                // objErr is refreshed from DAMaster.objErr and not from DAMasterGroup, matching
                // the other methods here.
                blnResult = objDAMasterDetails.MasterDataSynchronize(boMain);
                objErr = DAMaster.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterGroup : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
    }
}
