/*
 * Hands each area-code request to a new DAAreaCodeExcel, calls the data-layer method of the same
 * name and returns its result, so nothing is kept between calls except the static objErr.
 * SaveDetails, FindDetails and SeekDetails point objErr at the data layer's error object when
 * their call returns normally; the other methods touch it only in their catch blocks, if at all.
 * Failures show up as a false, true or null return, depending on the method, plus an objErr entry
 * with code -1. The two Show methods also number their rows in a new leading SlNo column.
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
    public class BLAreaCodeExcel
    {
        /// <summary>
        /// Static, so every instance shares one error slot. Any later call may overwrite it, so
        /// read it right after the call whose outcome matters.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Save New AreaCode Creation
        /// <summary>
        /// Saves the whole list in a single data-layer call. The bool is whatever
        /// DAAreaCodeExcel.SaveDetails reports, and its error state is copied here only when that
        /// call returns without throwing.
        /// </summary>
        public bool SaveDetails(List<BOAreaCodeExcel> boMain)
        {
            bool blRecordSaved = false;
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                blRecordSaved = daMain.SaveDetails(boMain);
                //Save DA Error to BL
                objErr = DAAreaCodeExcel.objErr;

                return blRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Find AreaCode Details

        public BOAreaCodeExcel FindDetails(long lngKeyNumber)
        {
            // This placeholder is replaced by the data layer's result. A normal return gives
            // exactly what DAAreaCodeExcel.FindDetails produced, and an exception gives null.
            BOAreaCodeExcel boMain = new BOAreaCodeExcel();
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                //Save DA Error to BL
                objErr = DAAreaCodeExcel.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Seek and Get AreaCode Details

        public DataTable SeekDetails()
        {
            DataTable dtbl = new DataTable();
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                // The table comes straight from the data layer. Null is returned only when the
                // call throws, with the message recorded on objErr.
                dtbl = daMain.SeekDetails();
                //Save DA Error to BL
                objErr = DAAreaCodeExcel.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Save Validation
        public bool SaveValidation()
        {
            bool blIsValid = true;
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                // Returns the data layer's verdict directly. Unlike the save and find methods, it
                // does not copy DAAreaCodeExcel.objErr back, so any error recorded there stays
                // there.
                blIsValid = daMain.SaveValidation();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Details
        public bool DeleteDetails(BOAreaCodeExcel boMain)
        {
            bool blIsValid = true;
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion


        #region Data Validation

        public bool CheckAreaCodeExisting()
        {
            bool blIsValid = true;
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                // On an exception the catch records the message and returns true, the same value
                // blIsValid starts with. objErr is then the only sign that the check did not run.
                blIsValid = daMain.CheckAreaCodeExisting();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : CheckLedgerExisting", ex.Message);
                return true;
            }
        }

        #endregion

        #region Overwrite Tasks
        public bool DeleteEntireAreaCode()
        {
            bool blOverWrote = false;
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                // Returns the result of DAAreaCodeExcel.DeleteEntireAreaCode, or false if it
                // throws. The data layer's own error state is not copied into objErr here.
                blOverWrote = daMain.DeleteEntireAreaCode();

                return blOverWrote;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAreaCodeExcel : DeleteEntireAreaCode", ex.Message);
                return false;
            }
        }
        #endregion

        #region Mark Validaion Error


        /// <summary>
        /// Fetches the validation rows for intValidation and prepends a SlNo column counting from
        /// 1. If anything throws, it returns null without touching objErr; this includes a null
        /// table from the data layer or a table that already has a SlNo column.
        /// </summary>
        public DataTable ShowSummaryValidation(int intValidation)
        {
            int intSlNo = 1;
            DataTable dt = new DataTable();
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
                dt = daMain.ShowSummaryValidation(intValidation);
                dt.Columns.Add("SlNo", typeof(int));
                // SetOrdinal(0) moves the new column to the front. Existing rows hold DBNull in it
                // until the next line fills it.
                dt.Columns["SlNo"].SetOrdinal(0);
                // Post-increment gives the first row 1. With three rows, they get 1, 2 and 3 in
                // the order Select() returns them; an empty table just gets the column.
                dt.Select().ToList<DataRow>().ForEach(rw => rw["SlNo"] = intSlNo++);

                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Applies the same SlNo numbering as ShowSummaryValidation to the rows returned for
        /// intValidation and ItemCode.
        /// </summary>
        public DataTable ShowDetailsValidation(int intValidation, string ItemCode)
        {
            int intSlNo = 1;
            DataTable dt = new DataTable();
            DAAreaCodeExcel daMain = new DAAreaCodeExcel();
            try
            {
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
