/*
 * Business wrapper for member types over DAMstrMemberType, following the same pattern as
 * BLMstrMember: validate, call the data layer, and expose errors through the inherited objErr
 * instead of exceptions. Saving uses only the shared BLMasterValidation rules, and a delete must
 * pass DeleteValidation before the record is removed by its Number. Lookups return null and saves
 * or deletes return false when an exception is caught, with an ERR_GENERAL entry recorded.
 */
using System;
using System.Data;
using Member.BOL;
using Member.DAL;

namespace Member.BLL
{
    public class BLMstrMemberType : MasterTools.BLL.BLMasterDetail
    {
        /// <summary>
        /// Returns false without touching the database when validation fails; the validation error
        /// is then on objErr.
        /// </summary>
        public bool SaveDetails(BOMstrMemberType boMain)
        {
            bool blnResult = false;
            DAMstrMemberType daMain = new DAMstrMemberType();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnResult = daMain.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberType : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The table is returned as the data layer built it; SlNumber is not renumbered here,
        /// unlike the member searches.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtbl = new DataTable();
            DAMstrMemberType daMain = new DAMstrMemberType();
            try
            {
                dtbl = daMain.SearchDetails();
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberType : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Null on exception, so check before use.
        /// </summary>
        public BOMstrMemberType FindDetails(Int64 lngKeyNumber)
        {
            BOMstrMemberType boMain = new BOMstrMemberType();
            DAMstrMemberType daMain = new DAMstrMemberType();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberType : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// No type-specific rules are added; the result is exactly that of
        /// BLMasterValidation.SaveValidate.
        /// </summary>
        bool SaveValidation(BOMstrMemberType boMain)
        {
            bool blnResult = true;
            MasterTools.BLL.BLMasterValidation blMain = new MasterTools.BLL.BLMasterValidation();

            try
            {
                blnResult = blMain.SaveValidate(boMain);
                objErr = MasterTools.BLL.BLMasterValidation.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberType : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// objErr becomes the validation's error object in both branches rather than the data
        /// layer's.
        /// </summary>
        public bool DeleteDetails(BOMstrMemberType boMain)
        {
            bool blnResult = true;
            DAMstrMemberType daMain = new DAMstrMemberType();
            MasterTools.BLL.BLMasterValidation blMain = new MasterTools.BLL.BLMasterValidation();

            try
            {
                if (blMain.DeleteValidation(boMain))
                {
                    blnResult = daMain.DeleteDetails(boMain.Number);
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                else
                {
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                    blnResult = false;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberType : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
