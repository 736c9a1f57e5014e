namespace GeneralTools.BLL
{
    /// <summary>
    /// Business Logic for Units.
    /// </summary>
    public class BLMstrUnits : MasterTools.BLL.BLMasterBasic
    {
        #region Save Functions
        
        /// <summary>
        /// This function will insert OR update records in the table
        /// </summary>
        /// <param name="boMain">Class which holds the column information of Units Master</param>
        /// <returns>True or False</returns>
        public bool SaveDetails(GeneralTools.BOL.BOMstrUnits boMain)
        {
            // Starts false so that a failed validation returns false without a save.
            bool blnValue = false;
            GeneralTools.DAL.DAMstrUnits daUnits = new GeneralTools.DAL.DAMstrUnits();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnValue = daUnits.SaveDetails(boMain);
                    // The data layer's error state is copied only when a save was attempted.
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUnits : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This function will display all the Units records
        /// </summary>
        public System.Data.DataTable SearchDetails()
        {
            System.Data.DataTable dtbValues = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrUnits daUnits = new GeneralTools.DAL.DAMstrUnits();

            try
            {
                // Rows are returned as the data layer supplies them.
                dtbValues = daUnits.SearchDetails();

                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbValues;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUnits : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to return the record from Units Master table
        /// </summary>
        /// <param name="lngKeyNumber">Key field of Units Master table</param>
        /// <returns>Class which holds the column information of Units Master</returns>
        public GeneralTools.BOL.BOMstrUnits FindDetails(long lngKeyNumber)
        {
            GeneralTools.BOL.BOMstrUnits boMain = new GeneralTools.BOL.BOMstrUnits();
            GeneralTools.DAL.DAMstrUnits daUnits = new GeneralTools.DAL.DAMstrUnits();

            try
            {
                // Returns the data layer's object directly, which may be null.
                boMain = daUnits.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUnits : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to validate the save
        /// </summary>
        /// <returns>True OR False</returns>
        private bool SaveValidation(GeneralTools.BOL.BOMstrUnits boMain)
        {
            bool blnValue = true;
            MasterTools.BLL.BLMasterValidation blValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The cast to BOMasterBasic selects the SaveValidate overload that takes the base
                // type.
                blnValue = blValidation.SaveValidate((MasterTools.BOL.BOMasterBasic)boMain);

                objErr = MasterTools.BLL.BLMasterValidation.objErr;

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUnits : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Functions
        /// <summary>
        /// This function will delete record in the table
        /// </summary>
        /// <param name="boMain">Class which holds the column information of Units Master</param>
        public bool DeleteDetails(GeneralTools.BOL.BOMstrUnits boMain)
        {
            bool blnValue = true;
            GeneralTools.DAL.DAMstrUnits daUnits = new GeneralTools.DAL.DAMstrUnits();
            MasterTools.BLL.BLMasterValidation blValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The record is deleted only after delete validation passes. The validator's error
                // state is copied in both branches.
                if (blValidation.DeleteValidation(boMain))
                {
                    blnValue = daUnits.DeleteDetails(boMain.Number);
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                else
                {
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                    blnValue = false;
                }

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUnits : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Unlike the series and state code versions, a failure here is recorded in objErr.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrUnits daUnits = new GeneralTools.DAL.DAMstrUnits();

            try
            {
                blnValue = daUnits.MasterDataSynchronize();
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUnits : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
    }
}
