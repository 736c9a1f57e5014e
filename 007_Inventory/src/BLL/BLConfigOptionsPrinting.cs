using System;
using System.Data;
using System.Data.SqlClient;

using BasicTools.BLL;
using BasicTools.BOL;

using MasterTools.BLL;
using MasterTools.BOL;

using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// Save, search, find, validate and delete for the printing options of each transaction type
    /// and series. Errors go to the shared BLMaster.objErr.
    /// </summary>
    public class BLConfigOptionsPrinting : BLMasterBasic
    {
        #region SAVE

        /// <summary>
        /// Save the config_options_printing details.
        /// </summary>
        /// <param name="boMain">Specify the values in order to save details.</param>
        /// <returns></returns>
        public bool SaveDetails(BOConfigOptionsPrinting boMain)
        {
            bool bReturn = false;
            DAConfigOptionsPrinting objDA = new DAConfigOptionsPrinting();
            try
            {
                // Nothing is written when validation fails, and the result stays false with the
                // validation error kept in BLMaster.objErr.
                if (SaveValidation(boMain))
                {
                    bReturn = objDA.SaveDetails(boMain);
                    // This takes the shared DAMaster error rather than the one on objDA, so it
                    // relies on the data-access layer setting that static object.
                    BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return bReturn;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : SaveDetails", ex.Message);
                return false;
            }
        }

        #endregion


        #region SEARCH

        /// <summary>
        /// Search the config_options_printing details.
        /// </summary>
        /// <param name="intTransTypeNumber">Specify the transtype number in order to get details for search.</param>
        /// <returns></returns>
        public DataTable SearchDetails(int intTransTypeNumber)
        {
            DataTable dtTable = new DataTable();
            DAConfigOptionsPrinting objDA = new DAConfigOptionsPrinting();
            try
            {
                // Series 0 and status 0 are passed through as they are, with no other check here.
                dtTable = this.SearchDetails(intTransTypeNumber, 0, 0);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Search the config_options_printing details with the series-number.
        /// </summary>
        /// <param name="intTransTypeNumber">Specify the transtype number.</param>
        /// <param name="intSeriesNumber">Specify the series number.</param>
        /// <param name="intStatus">Specify the status.</param>
        /// <returns></returns>
        public DataTable SearchDetails(int intTransTypeNumber, int intSeriesNumber, int intStatus)
        {
            DataTable dtTable = new DataTable();
            DAConfigOptionsPrinting objDA = new DAConfigOptionsPrinting();
            try
            {
                dtTable = objDA.SearchDetails(intTransTypeNumber, intSeriesNumber, intStatus);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : SearchDetails", ex.Message);
                return null;
            }
        }


        #endregion


        #region FIND

        /// <summary>
        /// Find the details of the key - number.
        /// </summary>
        /// <param name="lngKeyNumber">Specify the key number in order to get details.</param>
        /// <returns></returns>
        public BOConfigOptionsPrinting FindDetails(long lngKeyNumber)
        {
            BOConfigOptionsPrinting objReturn = new BOConfigOptionsPrinting();
            DAConfigOptionsPrinting objDA = new DAConfigOptionsPrinting();
            try
            {
                objReturn = objDA.FindDetails(lngKeyNumber);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return objReturn;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : FindDetails", ex.Message);
                // Null on failure, not an empty object.
                return null;
            }
        }

        /// <summary>
        /// Select the series number as per selecting the counter.
        /// </summary>
        /// <param name="intTypeNumber">Specify the transtype number.</param>
        /// <param name="intSeriesNumber">Specify the series number.</param>
        /// <param name="strCounter">Specify the counter.</param>
        /// <returns></returns>
        public int SearchSeriesCounterWise(int intTypeNumber, int intSeriesNumber, string strCounter)
        {
            int iReturn = 0;
            DAConfigOptionsPrinting objDA = new DAConfigOptionsPrinting();
            try
            {
                // Returns 0 on failure as well, so a 0 result needs objErr to be checked.
                iReturn = objDA.SearchSeriesCounterWise(intTypeNumber, intSeriesNumber, strCounter);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return iReturn;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : SearchSeriesCounterWise", ex.Message);
                return 0;
            }
        }

        #endregion


        #region VALIDATION


        /// <summary>
        /// Check whether all the given values for save function are valid.
        /// </summary>
        /// <param name="boMain">Pass the Object of the class.</param>
        /// <returns></returns>
        private bool SaveValidation(BOConfigOptionsPrinting boMain)
        {
            bool bReturn = true;
            BLMasterValidation objBL = new BLMasterValidation();
            try
            {
                // The error is copied even when validation succeeds, so a stale error from an
                // earlier call is replaced.
                bReturn = objBL.SaveValidate(boMain);
                BLMaster.objErr = BLMasterValidation.objErr;
                return bReturn;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Delete the details when the given values for delete function are valid.
        /// </summary>
        /// <param name="boMain">Pass the Object of the class.</param>
        /// <returns></returns>
        public bool DeleteDetails(BOConfigOptionsPrinting boMain)
        {
            bool bReturn = true;

            DAConfigOptionsPrinting objDA = new DAConfigOptionsPrinting();
            BLMasterValidation objBL = new BLMasterValidation();
            try
            {
                // DeleteDetails is reached only when the delete validation passes, and deletion
                // uses boMain.Number alone.
                if (objBL.DeleteValidation(boMain))
                {
                    bReturn = objDA.DeleteDetails(boMain.Number);
                    // After a delete the validation error object is copied, not the data-access
                    // one, so a delete fault may not show in BLMaster.objErr.
                    BLMaster.objErr = BLMasterValidation.objErr;
                }
                else
                {
                    BLMaster.objErr = BLMasterValidation.objErr;
                    bReturn = false;
                }
                return bReturn;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLConfigOptionsPrinting : DeleteDetails", ex.Message);
                return false;
            }
        }

        #endregion
    }
}
