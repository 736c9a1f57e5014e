/*
 * Passes ledger-master requests to a new DALedgerMasterExcel on every call: saving a list, finding
 * by key, listing, validating, checking existing ledgers, deleting all ledgers, updating ledger
 * groups, and viewing or merging, updating or deleting validation results. LetNameDuplicate is the
 * only setting carried across; it is copied into the data object just before SaveValidation. Save,
 * find and seek replace the static objErr with the data layer's error object after a normal
 * return, and several other methods write objErr only in their catch blocks. The view, merge,
 * update and delete methods at the end return null or false on an exception without recording it.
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
    public class BLLedgerMasterExcel
    {
        /// <summary>
        /// Shared by every instance because it is static. Callers should read it straight after the
        /// call whose outcome they need, before another call replaces or updates it.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Interface Controls

        //Check for overwrite item code priority
        public bool LetNameDuplicate { get; set; }

        #endregion


        #region Save New Ledger Creation
        public bool SaveDetails(List<BOLedgerMasterExcel> boMain)
        {
            bool blRecordSaved = false;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // One data-layer call saves the entire list. The returned bool is the data
                // layer's, and its objErr becomes this class's objErr only after a normal return.
                blRecordSaved = daMain.SaveDetails(boMain);
                //Save DA Error to BL
                objErr = DALedgerMasterExcel.objErr;

                return blRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Find Ledger Details

        public BOLedgerMasterExcel FindDetails(long lngKeyNumber)
        {
            // Overwritten by the data layer's result. An exception yields null instead of this
            // empty object.
            BOLedgerMasterExcel boMain = new BOLedgerMasterExcel();
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                //Save DA Error to BL
                objErr = DALedgerMasterExcel.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Seek and Get Ledger Details

        public DataTable SeekDetails()
        {
            DataTable dtbl = new DataTable();
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // The data layer's table is returned unchanged, or null if the call throws.
                dtbl = daMain.SeekDetails();
                //Save DA Error to BL
                objErr = DALedgerMasterExcel.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Save Validation
        public bool SaveValidation()
        {
            bool blIsValid = true;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Because each call builds a new DALedgerMasterExcel, the name-duplicate choice
                // set on this object must be handed over here, or validation would run without it.
                daMain.LetNameDuplicate = LetNameDuplicate;
                blIsValid = daMain.SaveValidation();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Details
        public bool DeleteDetails(BOLedgerMasterExcel boMain)
        {
            bool blIsValid = true;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion


        #region Data Validation

        public bool CheckLedgerExisting()
        {
            bool blIsValid = true;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Any exception makes this return true, blIsValid's starting value, with the
                // message on objErr. A true result alone does not prove the check ran.
                blIsValid = daMain.CheckLedgerExisting();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : CheckLedgerExisting", ex.Message);
                return true;
            }
        }

        #endregion

        #region Overwrite Tasks
        public bool DeleteEntireLedger()
        {
            bool blOverWrote = false;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Returns the data layer's result, or false if it throws. The data layer's error
                // state is not copied here.
                blOverWrote = daMain.DeleteEntireLedger();

                return blOverWrote;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : DeleteEntireLedger", ex.Message);
                return false;
            }
        }
        #endregion

        #region Other Methods

        public bool UpdateLedgerGroups()
        {
            bool blIsValid = true;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Forwards to DALedgerMasterExcel.UpdateLedgerGroups and returns its bool. An
                // exception gives false and an objErr entry.
                blIsValid = daMain.UpdateLedgerGroups();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : UpdateLedgerGroups", ex.Message);
                return false;
            }
        }

        #endregion

        #region Mark Validaion Error


        public DataTable ShowSummaryValidation(int intValidation)
        {
            int intSlNo = 1;
            DataTable dt = new DataTable();
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // A null table, or one that already has SlNo, makes the lines below throw. The
                // catch then returns null without logging.
                dt = daMain.ShowSummaryValidation(intValidation);
                dt.Columns.Add("SlNo", typeof(int));
                // Places SlNo before every column the data layer returned.
                dt.Columns["SlNo"].SetOrdinal(0);
                // Rows are numbered from 1 in Select() order: three rows become 1, 2 and 3, and an
                // empty table is returned with just the extra column.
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
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Same numbering as the summary, applied to the rows for one intValidation and
                // ItemCode pair.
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

        public bool MergeMasterValue(int intValidation, string ItemCode)
        {
            bool blIsValid = false;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Returns the data layer's bool. An exception becomes false, and its message is
                // dropped rather than stored in objErr.
                blIsValid = daMain.MergeMasterValue(intValidation, ItemCode);
                return blIsValid;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool UpdateMasterValue(int intValidation, string ItemCode, int intKeyNumber)
        {
            bool blIsValid = false;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Passes intValidation, ItemCode and intKeyNumber through unchanged. A thrown
                // exception is swallowed and reported only as false.
                blIsValid = daMain.UpdateMasterValue(intValidation, ItemCode, intKeyNumber);
                return blIsValid;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool DeleteMasterValue(int intKeyNumber)
        {
            bool blIsValid = false;
            DALedgerMasterExcel daMain = new DALedgerMasterExcel();
            try
            {
                // Returns DALedgerMasterExcel.DeleteMasterValue's result for the key, or false on
                // any exception, with objErr left as it was.
                blIsValid = daMain.DeleteMasterValue(intKeyNumber);
                return blIsValid;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        #endregion
    }

}
