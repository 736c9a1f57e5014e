/*
 * Passes HSN-code requests one by one to a new DAHSNCodeExcel per call: saving a list, finding by
 * key, listing, validating, checking existing codes, deleting all codes and fetching validation
 * results. The only settings that cross layers are the LetCodeDuplicate flag, which is copied into
 * the data object just before SaveValidation runs, and the static objErr. Save, find and seek
 * replace objErr with the data layer's error object after a normal return. Caught exceptions
 * become a SetError entry with code -1 plus a false, true or null return. The Show methods add a
 * numbered SlNo column.
 */
using System;
using System.Data;
using System.Linq;

using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BLL;
using TransTools.BOL;
using TransTools.BLL;

using MasterTools.BOL;
using MasterTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace Inventory.BLL
{
    public class BLHSNCodeExcel
    {
        /// <summary>
        /// One static error object for all instances. A save, find or seek call on any instance
        /// swaps it for the data layer's, so read it immediately after the call.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Interface Controls

        //Check for overwrite item code priority
        public bool LetCodeDuplicate { get; set; }

        #endregion


        #region Save New HSNCode Creation
        public bool SaveDetails(List<BOHSNCodeExcel> boMain)
        {
            bool blRecordSaved = false;
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // The whole list goes to the data layer in one call. A false here can come either
                // from DAHSNCodeExcel.SaveDetails itself or from an exception caught below.
                blRecordSaved = daMain.SaveDetails(boMain);
                //Save DA Error to BL
                objErr = DAHSNCodeExcel.objErr;

                return blRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Find HSNCode Details

        public BOHSNCodeExcel FindDetails(long lngKeyNumber)
        {
            BOHSNCodeExcel boMain = new BOHSNCodeExcel();
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // Replaces the empty object created above. The caller gets the data layer's result
                // on success and null on an exception.
                boMain = daMain.FindDetails(lngKeyNumber);
                //Save DA Error to BL
                objErr = DAHSNCodeExcel.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Seek and Get HSNCode Details

        public DataTable SeekDetails()
        {
            DataTable dtbl = new DataTable();
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // Returns the data layer's table as-is. objErr is refreshed from DAHSNCodeExcel
                // only when this call returns normally.
                dtbl = daMain.SeekDetails();
                //Save DA Error to BL
                objErr = DAHSNCodeExcel.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Save Validation
        public bool SaveValidation()
        {
            bool blIsValid = true;
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // Each call works on a fresh DAHSNCodeExcel, so the LetCodeDuplicate value set on
                // this object must be copied over before validating, or the data layer would not
                // receive it.
                daMain.LetCodeDuplicate = LetCodeDuplicate;
                blIsValid = daMain.SaveValidation();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Details
        public bool DeleteDetails(BOHSNCodeExcel boMain)
        {
            bool blIsValid = true;
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion


        #region Data Validation

        public bool CheckHSNCodeExisting()
        {
            bool blIsValid = true;
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // If this throws, the catch returns true, the value blIsValid starts with, after
                // logging to objErr. Check objErr to tell a real result from a failed check.
                blIsValid = daMain.CheckHSNCodeExisting();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : CheckLedgerExisting", ex.Message);
                return true;
            }
        }

        #endregion

        #region Overwrite Tasks
        public bool DeleteEntireHSNCode()
        {
            bool blOverWrote = false;
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // Returns DAHSNCodeExcel.DeleteEntireHSNCode's result, or false if it throws. Only
                // the exception path writes to objErr here.
                blOverWrote = daMain.DeleteEntireHSNCode();

                return blOverWrote;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLHSNCodeExcel : DeleteEntireHSNCode", ex.Message);
                return false;
            }
        }
        #endregion

        #region Mark Validaion Error


        public DataTable ShowSummaryValidation(int intValidation)
        {
            int intSlNo = 1;
            DataTable dt = new DataTable();
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // The data layer supplies the rows for intValidation. Any exception below,
                // including one from a null table or an existing SlNo column, gives null and
                // leaves objErr unchanged.
                dt = daMain.ShowSummaryValidation(intValidation);
                dt.Columns.Add("SlNo", typeof(int));
                // Moving the column to ordinal 0 makes SlNo the first column, ahead of every
                // column the data layer returned.
                dt.Columns["SlNo"].SetOrdinal(0);
                // Numbers rows from 1 in Select() order. For example, two rows become 1 and 2, and
                // a table with no rows keeps only the empty column.
                dt.Select().ToList<DataRow>().ForEach(rw => rw["SlNo"] = intSlNo++);

                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public DataTable ShowDetailsValidation(int intValidation, string ItemCode)
        {
            int intSlNo = 1;
            DataTable dt = new DataTable();
            DAHSNCodeExcel daMain = new DAHSNCodeExcel();
            try
            {
                // Same post-processing as the summary view, applied to the rows for one
                // intValidation and ItemCode pair.
                dt = daMain.ShowDetailsValidation(intValidation, ItemCode);
                dt.Columns.Add("SlNo", typeof(int));
                dt.Columns["SlNo"].SetOrdinal(0);
                dt.Select().ToList<DataRow>().ForEach(rw => rw["SlNo"] = intSlNo++);

                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }


        #endregion
    }

}
