/*
 * Business rules for group elements master records: each public method builds a
 * DAMstrGroupElements, calls its matching method and returns the result, with errors left in
 * objErr, which this class uses but does not declare. Saves run SaveValidation first and reach the
 * data layer only when it passes. Deletes run the shared delete validation first and then delete
 * by the record's Number. Error objects come from static objErr members of the data layer and of
 * BLMasterValidation, and exceptions are recorded with code -1 and turned into false or null.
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
    public class BLMstrGroupElements
         : MastersBLL.BLMasterBasic
	{

        #region Save Details

        /// <summary>
        /// Save
        /// </summary>	
        /// <param name="boMain"></param>
        public bool SaveDetails(BOMstrGroupElements boMain)
        {
            bool blnSave = false;
            DAMstrGroupElements daMain = new DAMstrGroupElements();
            try
            {
                // When validation fails, blnSave stays false and objErr already holds the
                // validation error, so the data layer is not called.
                if (SaveValidation(boMain) == true)
                {
                    blnSave = daMain.SaveDetails(boMain);
                    // objErr is read from the static member of DAMstrGroupElements, not from the
                    // daMain instance, so it reflects the last error that class recorded.
                    objErr = DAMstrGroupElements.objErr;
                }
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : SaveDetails", err.Message);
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
            DAMstrGroupElements daMain = new DAMstrGroupElements();
            try
            {
                // Callers get the data layer's table as it is; on an exception they get null
                // rather than the empty table created above, so both cases need checking.
                dtSearch = daMain.SearchDetails();
                objErr = DAMstrGroupElements.objErr;
                return dtSearch;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : SearchDetails", err.Message);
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
        public BOMstrGroupElements FindDetails(long lngKeyNumber)
        {
            BOMstrGroupElements boMain = new BOMstrGroupElements();
            DAMstrGroupElements daMain = new DAMstrGroupElements();
            try
            {
                // lngKeyNumber passes straight through; the placeholder created above is replaced
                // by whatever the data layer returns, and null comes back on an exception.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMstrGroupElements.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : FindDetails", err.Message);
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
        private bool SaveValidation(BOMstrGroupElements boMain)
        {
            bool blnValidate = true;
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();

            try
            {
                // The explicit cast hands the shared validator the BOMasterDetail view of the
                // record; if boMain is not of that type the cast throws and the catch returns
                // false.
                blnValidate = daMV.SaveValidate((MastersBOL.BOMasterDetail)boMain);
                objErr = MastersBLL.BLMasterValidation.objErr;
                return blnValidate;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : SaveValidation", err.Message);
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
        public bool DeleteDetails(BOMstrGroupElements boMain)
        {
            bool delete = true;
            DAMstrGroupElements daMain = new DAMstrGroupElements();
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();
            try
            {
                // Delete validation sees the record through its BOMasterBasic view, and only when
                // it passes is the row deleted by Number.
                if (daMV.DeleteValidation((MastersBOL.BOMasterBasic)boMain) == true)
                {
                    delete = daMain.DeleteDetails(((MastersBOL.BOMaster)boMain).Number);
                    // objErr is taken from the validator in both branches, not from
                    // DAMstrGroupElements.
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
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : DeleteDetails", err.Message);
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
            DAMstrGroupElements daMain = new DAMstrGroupElements();
            try
            {
                // objErr is not refreshed from the data layer here, so after a false result it
                // still holds the error of an earlier call unless an exception was recorded.
                blnSave = daMain.MasterDataSynchronize();
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : MasterDataSynchronize", err.Message);
                return false;
            }
        }

        #endregion

        #region Search Group Elements

        public DataTable SearchGroupElements(int intGroupTypeNumber)
        {
            DataTable dtSearch = new DataTable();
            DAMstrGroupElements daMain = new DAMstrGroupElements();
            try
            {
                // intGroupTypeNumber is passed to the data layer to select elements; as with
                // SearchDetails, null signals an exception.
                dtSearch = daMain.SearchGroupElements(intGroupTypeNumber);
                objErr = DAMstrGroupElements.objErr;
                return dtSearch;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrGroupElements : SearchGroupElements", err.Message);
                return null;
            }
        }

        #endregion
    }
}
