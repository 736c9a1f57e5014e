/*
 * Business logic for series master records. Each method creates its own DAMstrSeries, hands the
 * database work to it, and then points objErr at the static error object of the data or validation
 * layer, so callers check one place for the outcome. Saves go through SaveValidation first and
 * deletes through BLMasterValidation.DeleteValidation; the database is called only when the check
 * passes. Most methods catch every exception, record it through objErr.SetError with code -1 and a
 * "class : method" location, and return false, null or 0. SearchDetails also numbers the rows it
 * returns.
 */
using System.Linq;

namespace GeneralTools.BLL
{
    /// <summary>
    /// Business Logic for Series.
    /// </summary>
    public class BLMstrSeries : MasterTools.BLL.BLMasterBasic
    {
        #region Save Functions

        /// <summary>
        /// This function will insert OR update records in the table
        /// </summary>
        /// <param name="boMain">Class which holds the column information of Series Master</param>
        /// <returns>True or False</returns>
        public bool SaveDetails(GeneralTools.BOL.BOMstrSeries boMain)
        {
            // Starts false, so a record that fails validation returns false without the data layer
            // being called.
            bool blnValue = false;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                // SaveValidation has already set objErr when it fails, so the validator's message
                // reaches the caller unchanged.
                if (SaveValidation(boMain))
                {
                    blnValue = daSeries.SaveDetails(boMain);
                    // Takes the data layer's static error object after the save, so objErr
                    // describes this save rather than the validation step.
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnValue;
            }
            catch (System.Exception ex)
            {
                // Code -1 marks an exception. The validation paths in this program use code 1 for
                // messages meant for the user.
                objErr.SetError(-1, "BLMstrSeries : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This function will display all the Series records with a serial number
        /// </summary>
        public System.Data.DataTable SearchDetails()
        {
            System.Data.DataTable dtbValues;
            GeneralTools.DAL.DAMstrSeries daSeries;
            // The serial counter starts at 1 and goes up by one for each row.
            long lngSlNumber = 1;

            dtbValues = new System.Data.DataTable();
            daSeries = new GeneralTools.DAL.DAMstrSeries();
            try
            {
                // The table from the data layer replaces the empty one made above. If the data
                // layer returns null, the Select call below throws, and the method records the
                // error and returns null.
                dtbValues = daSeries.SearchDetails();

                // Select() with no filter takes every row into a list for numbering. The result
                // must have an "SlNumber" column; without it the indexer throws and the method
                // returns null.
                System.Collections.Generic.List<System.Data.DataRow> results = dtbValues.Select().ToList();

                results.ForEach(rw =>
                {
                    // Rows are numbered in the order Select() gives them. For three rows, SlNumber
                    // becomes 1, 2 and 3, and the counter ends at 4.
                    rw["SlNumber"] = lngSlNumber;
                    ++lngSlNumber;
                });
                // The error object is refreshed only after numbering succeeds. A numbering failure
                // goes to the catch block instead.
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbValues;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This function will list the record of the series table list table
        /// </summary>
        /// <param name="blnLocation">Boolean type field to determine the list to contain location information</param>
        public System.Data.DataTable ListDetails(bool blnLocation = false, string strFilter = "")
        {
            System.Data.DataTable dtbValues = new System.Data.DataTable();

            try
            {
                GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();
                // blnLocation and strFilter pass through unchanged. Their defaults are false and
                // an empty string, so a call with no arguments gets the plain list.
                dtbValues = daSeries.ListDetails(blnLocation, strFilter);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbValues;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : ListDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to return the record from Series Master table
        /// </summary>
        /// <param name="lngKeyNumber">Key field of Series Master table</param>
        /// <returns>Class which holds the column information of Series Master</returns>
        public GeneralTools.BOL.BOMstrSeries FindDetails(long lngKeyNumber)
        {
            GeneralTools.BOL.BOMstrSeries boMain = new GeneralTools.BOL.BOMstrSeries();
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                // Whatever the data layer returns replaces the preallocated object and goes back
                // to the caller as is.
                boMain = daSeries.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to validate the save
        /// </summary>
        /// <returns>True OR False</returns>
        private bool SaveValidation(GeneralTools.BOL.BOMstrSeries boMain)
        {
            bool blnValue = true;
            MasterTools.BLL.BLMasterValidation blValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The save rules are those of the shared master validator, applied to the series
                // object.
                blnValue = blValidation.SaveValidate(boMain);

                // objErr takes the validator's static error object, so a rejected save leaves the
                // validator's message for SaveDetails to report.
                objErr = MasterTools.BLL.BLMasterValidation.objErr;

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Functions
        /// <summary>
        /// This function will delete record in the table
        /// </summary>
        /// <param name="boMain">Class which holds the column information of Series Master</param>
        public bool DeleteDetails(GeneralTools.BOL.BOMstrSeries boMain)
        {
            bool blnValue = true;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();
            MasterTools.BLL.BLMasterValidation blValidation = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The delete runs only if the shared validator allows it. Only the record's Number
                // is passed to the data layer.
                if (blValidation.DeleteValidation(boMain))
                {
                    blnValue = daSeries.DeleteDetails(boMain.Number);
                    // After a delete, objErr is taken from the validator, not from the data layer.
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                else
                {
                    // On refusal, objErr holds the validator's reason and the method returns false
                    // without touching the database.
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                    blnValue = false;
                }

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Returns the series type byte read by the data layer. An exception also returns 0, so
        /// callers can only tell a stored 0 from a failure through objErr.
        /// </summary>
        public byte FindTypeDetails(long lngKeyNumber)
        {
            byte bytType = 0;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                bytType = daSeries.FindTypeDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return bytType;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : FindTypeDetails", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Reads the stored GSTIN-required byte and turns it into a bool with
        /// BLCommon.CheckByteToBool. It returns false on any exception.
        /// </summary>
        public bool FindGSTINRequired(long lngKeyNumber)
        {
            byte bytGSTIN = 0;
            bool blnValue = false;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                bytGSTIN = daSeries.FindGSTINRequired(lngKeyNumber);

                blnValue = BasicTools.BLL.BLCommon.CheckByteToBool(bytGSTIN);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : FindGSTINRequired", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same pattern as FindGSTINRequired, for the phone-required flag of the series.
        /// </summary>
        public bool FindPhoneRequired(long lngKeyNumber)
        {
            byte bytPhone = 0;
            bool blnValue = false;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                bytPhone = daSeries.FindPhoneRequired(lngKeyNumber);

                blnValue = BasicTools.BLL.BLCommon.CheckByteToBool(bytPhone);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : FindPhoneRequired", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Hands back the BOSeriesDetails that the data layer loads for the key. It returns null on
        /// an exception.
        /// </summary>
        public GeneralTools.BOL.BOSeriesDetails FindOtherDetails(long lngKeyNumber)
        {
            GeneralTools.BOL.BOSeriesDetails boMain = new GeneralTools.BOL.BOSeriesDetails();
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                boMain = daSeries.FindOtherDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : FindOtherDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes the allocation with no validation step. The result and error state come straight
        /// from the data layer.
        /// </summary>
        public bool UpdateServerLocation(GeneralTools.BOL.BOSeriesAllocation boMain)
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                blnValue = daSeries.UpdateServerLocation(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : UpdateServerLocation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike the other readers, this method never refreshes objErr and records nothing when an
        /// exception occurs; it just returns null.
        /// </summary>
        public GeneralTools.BOL.BOSeriesAllocation SelectServerLocation(long lngKeyNumber)
        {
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();
            GeneralTools.BOL.BOSeriesAllocation boAllocation = new GeneralTools.BOL.BOSeriesAllocation();

            try
            {
                boAllocation = daSeries.SelectServerLocation(lngKeyNumber);
                return boAllocation;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Exceptions return false with the error recorded in objErr.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                // The data layer's result is returned without refreshing objErr, so only
                // exceptions leave a trace here.
                blnValue = daSeries.MasterDataSynchronize();
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : MasterDataSynchronize", ex.Message);
                return false;
            }
        }

        public System.Data.DataTable SearchTaxSeries(int intTypeNumber)
        {
            System.Data.DataTable dtbList = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                // intTypeNumber goes unchanged to the data layer, which picks the matching tax
                // series.
                dtbList = daSeries.SearchTaxSeries(intTypeNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbList;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrSeries : SearchTaxSeries", ex.Message);
                return null;
            }
        }
        #endregion

        #region Upgradation process

        public bool UpdateDatabaseStructure()
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrSeries daSeries = new GeneralTools.DAL.DAMstrSeries();

            try
            {
                // Hands the structure upgrade to the data layer. An exception is recorded with the
                // location "UpdateDatabaseStructure" and returns false.
                blnValue = daSeries.UpdateDatabaseStructure();
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "UpdateDatabaseStructure", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
