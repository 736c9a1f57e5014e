/*
 * Business logic for state-code master records. It follows the same pattern as the other master
 * classes: each method makes a fresh DAMstrStateCode, delegates to it, and afterwards points
 * objErr at the data or validation layer's static error object. Saves call SaveValidation first
 * and deletes call BLMasterValidation.DeleteValidation first, and only a passing check reaches the
 * database. Exceptions are caught and recorded with code -1, then turned into false, null or 0.
 * NumberFromCode maps a state code to a stored record number.
 */
namespace GeneralTools.BLL
{
    /// <summary>
    /// Business Logic for StateCode.
    /// </summary>
    public class BLMstrStateCode : MasterTools.BLL.BLMasterBasic
    {
        #region Save Functions
        
        /// <summary>
        /// This function will insert OR update records in the table
        /// </summary>
        /// <param name="boMain">Class which holds the column information of StateCode Master</param>
        /// <returns>True or False</returns>
        public bool SaveDetails(GeneralTools.BOL.BOMstrStateCode boMain)
        {
            // Stays false when validation fails, so a rejected record never reaches the data
            // layer.
            bool blnValue = false;
            GeneralTools.DAL.DAMstrStateCode daStateCode = new GeneralTools.DAL.DAMstrStateCode();

            try
            {
                if (SaveValidation(boMain))
                {
                    // Runs only after validation passes. objErr is then replaced by the data
                    // layer's error object for this save.
                    blnValue = daStateCode.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This function will display all the StateCode records
        /// </summary>
        public System.Data.DataTable SearchDetails()
        {
            System.Data.DataTable dtbValues = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrStateCode daStateCode = new GeneralTools.DAL.DAMstrStateCode();

            try
            {
                // Unlike the series search, the table is returned exactly as the data layer built
                // it, with no serial numbers added.
                dtbValues = daStateCode.SearchDetails();

                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbValues;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to return the record from StateCode Master table
        /// </summary>
        /// <param name="lngKeyNumber">Key field of StateCode Master table</param>
        /// <returns>Class which holds the column information of StateCode Master</returns>
        public GeneralTools.BOL.BOMstrStateCode FindDetails(long lngKeyNumber)
        {
            GeneralTools.BOL.BOMstrStateCode boMain = new GeneralTools.BOL.BOMstrStateCode();
            GeneralTools.DAL.DAMstrStateCode daStateCode = new GeneralTools.DAL.DAMstrStateCode();

            try
            {
                // The data layer's result replaces the preallocated object and is returned as
                // given.
                boMain = daStateCode.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to validate the save
        /// </summary>
        /// <returns>True OR False</returns>
        private bool SaveValidation(GeneralTools.BOL.BOMstrStateCode boMain)
        {
            bool blnValue = true;
            MasterTools.BLL.BLMasterValidation blValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The shared master validator applies its rules to the state-code object.
                blnValue = blValidation.SaveValidate(boMain);

                // Passes the validator's error object on, so SaveDetails can report why a save was
                // refused.
                objErr = MasterTools.BLL.BLMasterValidation.objErr;

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Functions
        /// <summary>
        /// This function will delete record in the table
        /// </summary>
        /// <param name="boMain">Class which holds the column information of StateCode Master</param>
        public bool DeleteDetails(GeneralTools.BOL.BOMstrStateCode boMain)
        {
            bool blnValue = true;
            GeneralTools.DAL.DAMstrStateCode daStateCode = new GeneralTools.DAL.DAMstrStateCode();
            MasterTools.BLL.BLMasterValidation blValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The delete runs only if the validator allows it. The data layer gets only the
                // record's Number.
                if (blValidation.DeleteValidation(boMain))
                {
                    blnValue = daStateCode.DeleteDetails(boMain.Number);
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                else
                {
                    // On refusal, objErr carries the validator's message and the result is false.
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                    blnValue = false;
                }

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Miscellaneous Functions

        /// <summary>
        /// Exceptions return false with the error recorded in objErr.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrStateCode daStateCode = new GeneralTools.DAL.DAMstrStateCode();

            try
            {
                // Returns the data layer's result without refreshing objErr; only an exception
                // leaves a record here.
                blnValue = daStateCode.MasterDataSynchronize();
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : MasterDataSynchronize", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks the data layer for the record number of a state code. It returns 0 on an exception
        /// and does not refresh objErr on success.
        /// </summary>
        public int NumberFromCode(int intStateCode)
        {
            int intNumber = 0;
            GeneralTools.DAL.DAMstrStateCode daStateCode = new GeneralTools.DAL.DAMstrStateCode();

            try
            {
                intNumber = daStateCode.NumberFromCode(intStateCode);
                return intNumber;
            }
            catch(System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrStateCode : NumberFromCode", ex.Message);
                return 0;
            }
        }
        #endregion
    }
}
