/*
 * Business-layer wrapper over DAMasterDetails for BOMasterDetail records. Each public method
 * creates a new data-access object, passes the business object to it, and then copies the static
 * DAMaster.objErr into the objErr field so callers can check the outcome afterwards. Saving first
 * runs BLMasterValidation and reaches the data layer only when validation returns true. Exceptions
 * are caught, recorded in objErr with a "class : method" tag, and turned into false, null or 0
 * rather than rethrown. SearchDetails also numbers the returned rows in a leading SlNumber column.
 */
using System;
using System.Linq;
using System.Data;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.DAL;
using MasterTools.BOL;

namespace MasterTools.BLL
{
    public class BLMasterDetail : BLMasterBasic
    {
        /// <summary>
        /// This method has no try/catch, so data-layer exceptions reach the caller, and objErr is
        /// not updated.
        /// </summary>
        public long NextUniqueCode(BOMasterDetail boMain)
        {
             DAMasterDetails objDAMaster = new DAMasterDetails();
            return objDAMaster.NextUniqueCode(boMain);
        }

        public bool SaveDetails(BOMasterDetail boMain)
        {
            bool blnFlag = false;
            DAMasterDetails objDAMaster = new DAMasterDetails();
            try
            {
                //FOR VALIDATION
                if (this.SaveValidation(boMain))
                {
                    // This runs only after validation passes; when validation fails, objErr keeps
                    // the validation error set in SaveValidation and false is returned.
                    blnFlag = objDAMaster.SaveDetails(boMain);
                    objErr = DAMaster.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOMasterDetail boMain)
        {
            DataTable dtbl = new DataTable();
            DAMasterDetails objDAMaster = new DAMasterDetails();
            try
            {
                // A null table from the data layer makes the Columns access below throw, so that
                // case ends in the catch block and returns null.
                dtbl = objDAMaster.SearchDetails(boMain);
                if (!dtbl.Columns.Contains("SlNumber"))
                {
                    // SetOrdinal(0) moves the new column to the front so it appears first in grids
                    // bound to the table.
                    dtbl.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                }

                // Rows are numbered in the table's current row order, starting at 1: three rows
                // get 1, 2 and 3. If the column already exists, its values are overwritten.
                var rows = dtbl.Select().ToList();
                int intSlNo = 1;
                rows.ForEach(rw => rw["SlNumber"] = intSlNo++);
                objErr = DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : SearchDetails", ex.Message);
                return null;
            }
        }

        public bool FindDetails(BOMasterDetail boMain)
        {
            DAMasterDetails objDAMaster = new DAMasterDetails();
            try
            {
                // Returns true whenever this call completes without throwing, so whether a record
                // was found must be read from boMain or objErr.
                objDAMaster.FindDetails(boMain);
                objErr = DAMaster.objErr;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : FindDetails", ex.Message);
                return false;
            }
        }

        public bool FindDetails_Code(BOMasterDetail boMain)
        {
            bool blnFlag = false;
            DAMasterDetails objDAMaster = new DAMasterDetails();
            try
            {
                // Unlike FindDetails, the data layer's boolean result is passed through to the
                // caller.
                blnFlag = objDAMaster.FindDetails_Code(boMain);
                objErr = DAMaster.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : FindDetails_Code", ex.Message);
                return false;
            }
        }

        private bool SaveValidation(BOMasterDetail boMain)
        {
            bool blnFlag = true;
            BLMasterValidation objBLMaster = new BLMasterValidation();
            try
            {
                // The error object is taken from the static BLMasterValidation.objErr, so a failed
                // validation reaches the caller through objErr.
                blnFlag = objBLMaster.SaveValidate(boMain);
                objErr = BLMasterValidation.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : SaveValidation", ex.Message);
                return false;
            }
        }

        public long FindKeyNumber(BOMasterDetail boMain)
        {
            long lngNumber = 0;
            try
            {
                DAMasterDetails objDAMaster = new DAMasterDetails();
                // objErr is left untouched on success; 0 is the result on exception.
                lngNumber = objDAMaster.FindKeyNumber(boMain);
                return lngNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : FindKeyNumber", ex.Message);
                return (0);
            }
        }

        public long FindCodeDetails(BOMasterDetail boMain)
        {
            long lngNumber = 0;
            try
            {
                DAMasterDetails objDAMaster = new DAMasterDetails();
                // This calls the same data-layer FindKeyNumber as FindKeyNumber above, so the two
                // methods differ only in the error tag they record.
                lngNumber = objDAMaster.FindKeyNumber(boMain);
                return lngNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : FindCodeDetails", ex.Message);
                return (0);
            }
        }

        public bool MasterDataSynchronize(BOMasterDetail boMain)
        {
            bool blnResult = false;
            DAMasterDetails objDAMasterDetails = new DAMasterDetails();
            try
            {
                blnResult = objDAMasterDetails.MasterDataSynchronize(boMain);
                objErr = DAMaster.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMasterDetail : MasterDataSynchronize", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The default is an empty table; derived classes can override it.
        /// </summary>
        public virtual DataTable MasterWithoutTransaction()
        {
            return new DataTable();
        }

        /// <summary>
        /// The default reports 0; derived classes can override it.
        /// </summary>
        public virtual int DeleteWithoutTransaction()
        {
            return 0;
        }
    }
}
