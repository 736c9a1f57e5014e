/*
 * Validates and stores fiscal-year master records through DAMstrFiscalYear, and looks them up by
 * key, by year number or as the latest year. objErr is static, so all instances share one error
 * object. After each data call it is replaced with the data layer's static
 * DAMstrFiscalYear.objErr. FindFiscalYear and FindLatestYear pass straight through without
 * catching exceptions or touching objErr.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLMstrFiscalYear
    {
        /// <summary>
        /// Static, so it is shared by every instance and thread; a call on one instance can
        /// overwrite an error another is about to read.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// When validation fails, the data layer is never called and objErr keeps the message set
        /// by SaveValidation.
        /// </summary>
        public bool SaveDetails(BOMstrFiscalYear boMain)
        {
            bool flgResult = false;
            DAMstrFiscalYear doMstrFiscalYear = new DAMstrFiscalYear();
            try
            {
                if (this.SaveValidation(boMain))
                {
                    flgResult = doMstrFiscalYear.SaveDetails(boMain);
                    objErr = DAMstrFiscalYear.objErr;
                }
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLMstrFiscalYear : SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's table, or null when an exception is caught.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtSearch = new DataTable();
            DAMstrFiscalYear doFiscalYear = new DAMstrFiscalYear();
            try
            {
                dtSearch = doFiscalYear.SearchDetails();
                objErr = DAMstrFiscalYear.objErr;
                return dtSearch;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLMstrFiscalYear : SearchDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// The new BOMstrFiscalYear is replaced by the data layer's result. Null is returned on
        /// exception.
        /// </summary>
        public BOMstrFiscalYear FindDetails(Int64 lngKeyNumber)
        {
            BOMstrFiscalYear boFiscalYear = new BOMstrFiscalYear();
            DAMstrFiscalYear doFiscalYear = new DAMstrFiscalYear();
            try
            {
                boFiscalYear = doFiscalYear.FindDetails(lngKeyNumber);
                objErr = DAMstrFiscalYear.objErr;
                return boFiscalYear;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLMstrFiscalYear : FindDetails", e.Message);
                return null;
            }

        }

        /// <summary>
        /// The year number is passed by reference, so the data layer can change the caller's
        /// variable. Its Int16 result is returned as is.
        /// </summary>
        public Int16 FindFiscalYear(ref Int16 intYearNumber)
        {
            DAMstrFiscalYear doFiscalYear = new DAMstrFiscalYear();
            return doFiscalYear.FindFiscalYear(ref intYearNumber);
        }  

        /// <summary>
        /// Exceptions from the data layer reach the caller directly.
        /// </summary>
        public BOMstrFiscalYear FindLatestYear()
        {
            DAMstrFiscalYear doFiscalYear = new DAMstrFiscalYear();
            return doFiscalYear.FindLatestYear();
        }  

        /// <summary>
        /// Checks only that a description exists and that each date passes BLCommon.CheckIsDate.
        /// The start and stop dates are checked separately from each other.
        /// </summary>
        private Boolean SaveValidation(BOMstrFiscalYear boMain)
        {
            bool flgValid = true;
            try
            {
                if (String.IsNullOrEmpty(boMain.YearDescription))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Description can not be blank");
                    return false;
                }
                if (!BLCommon.CheckIsDate(boMain.YearStartDate))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Invalid start date");
                    return false;
                }
                if (!BLCommon.CheckIsDate(boMain.YearStopDate))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Invalid end date");
                    return false;
                }
                return flgValid;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLMstrFiscalYear : SaveValidation", e.Message);
                return false;
            }
        }

        public Boolean DeleteDetails(BOMstrFiscalYear boMain)
        {
            Boolean flgDelete = true;
            DAMstrFiscalYear doFiscalYear = new DAMstrFiscalYear();
            try
            {
                return flgDelete;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLMstrFiscalYear : DeleteDetails", e.Message);
                return false;
            }
        }
    }
}
