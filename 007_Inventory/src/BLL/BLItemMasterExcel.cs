/*
 * Forwards item-master requests to a new DAItemMasterExcel on every call: saving a list, finding
 * by key, listing, validating, existence checks for items, units and HSN codes, deleting all
 * items, creating unit, group, category, brand and HSN masters and item-supplier links, enabling
 * item status, and viewing or merging, updating or deleting validation results. LetCodeDuplicate
 * is copied into the data object before SaveValidation and ShowSummaryValidation, the only calls
 * that receive it. Save, find and seek replace the static objErr with the data layer's error
 * object after a normal return; most other methods write objErr only when they catch an exception.
 * The view, merge, update and delete methods at the end never write to it.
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
    public class BLItemMasterExcel
    {
        /// <summary>
        /// Static, so every instance reads and writes the same error object. A later call anywhere
        /// can overwrite it, so read it right after the call of interest.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Interface Controls

        //Check for overwrite item code priority
        public bool LetCodeDuplicate { get; set; }

        #endregion


        #region Save New Ledger Creation
        public bool SaveDetails(List<BOItemMasterExcel> boMain)
        {
            bool blRecordSaved = false;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Sends the whole list in one data-layer call. Its bool is returned as-is, and the
                // data layer's objErr is adopted only if no exception occurs.
                blRecordSaved = daMain.SaveDetails(boMain);
                //Save DA Error to BL
                objErr = DAItemMasterExcel.objErr;

                return blRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Find Ledger Details

        public BOItemMasterExcel FindDetails(long lngKeyNumber)
        {
            // Discarded when the data layer returns. The caller sees
            // DAItemMasterExcel.FindDetails' object on success and null on an exception.
            BOItemMasterExcel boMain = new BOItemMasterExcel();
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                //Save DA Error to BL
                objErr = DAItemMasterExcel.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Seek and Get Ledger Details

        public DataTable SeekDetails()
        {
            DataTable dtbl = new DataTable();
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Returns the data layer's table unchanged, or null if it throws.
                dtbl = daMain.SeekDetails();
                //Save DA Error to BL
                objErr = DAItemMasterExcel.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Save Validation
        public bool SaveValidation()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // A new DAItemMasterExcel is built per call, so the duplicate-code setting held on
                // this object has to be copied across before validation, or the data layer would
                // not see it.
                daMain.LetCodeDuplicate = LetCodeDuplicate;
                blIsValid = daMain.SaveValidation();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete Details
        public bool DeleteDetails(BOItemMasterExcel boMain)
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion


        #region Data Validation

        public bool CheckItemExisting()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // On an exception this returns true, the starting value of blIsValid, and logs to
                // objErr. The data layer's own objErr is not copied back on success.
                blIsValid = daMain.CheckItemExisting();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CheckItemExisting", ex.Message);
                return true;
            }
        }

        public bool CheckUnitExisting()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Same pattern as CheckItemExisting: the data layer's bool on success, true plus
                // an objErr entry on an exception.
                blIsValid = daMain.CheckUnitExisting();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CheckUnitExisting", ex.Message);
                return true;
            }
        }
        public bool CheckHSNExisting()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Same pattern again. An exception returns true, so objErr is the only way to see
                // that the HSN check failed to run.
                blIsValid = daMain.CheckHSNExisting();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CheckHSNExisting", ex.Message);
                return true;
            }
        }

        #endregion

        #region Overwrite Tasks
        public bool DeleteEntireItems()
        {
            bool blOverWrote = false;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Returns DAItemMasterExcel.DeleteEntireItems' result, or false if it throws.
                blOverWrote = daMain.DeleteEntireItems();

                return blOverWrote;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : DeleteEntireItems", ex.Message);
                return false;
            }
        }
        #endregion

        #region Create Required Things

        //Create Unit, Group, Category, Brand etc
        public bool CreateUnitMaster()
        {
            // On an exception this one returns true, while CreateGroupMaster,
            // CreateCategoryMaster, CreateBrandMaster, CreateHSNMaster and CreateItemSupplier
            // return false. A caller chaining these should read objErr rather than rely on the
            // bool alone.
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                blIsValid = daMain.CreateUnitMaster();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateUnitMaster", ex.Message);
                return true;
            }
        }


        public bool CreateGroupMaster()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Returns the data layer's result directly, or false and an objErr entry on an
                // exception. The data layer's error state is not copied here.
                blIsValid = daMain.CreateGroupMaster();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateGroupMaster", ex.Message);
                return false;
            }
        }
        public bool CreateCategoryMaster()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Same shape as CreateGroupMaster: the data-layer bool, or false with an objErr
                // entry on an exception.
                blIsValid = daMain.CreateCategoryMaster();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateCategoryMaster", ex.Message);
                return false;
            }
        }

        public bool CreateBrandMaster()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Same shape as CreateGroupMaster: the data-layer bool, or false with an objErr
                // entry on an exception.
                blIsValid = daMain.CreateBrandMaster();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateBrandMaster", ex.Message);
                return false;
            }
        }

        public bool CreateHSNMaster()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Same shape as the other Create methods except CreateUnitMaster: an exception
                // gives false and an objErr entry.
                blIsValid = daMain.CreateHSNMaster();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateHSNMaster", ex.Message);
                return false;
            }
        }

        //Create Mappings of customers, suppliers to item master
        public bool CreateItemSupplier()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Calls DAItemMasterExcel.CreateItemSupplier once and returns its bool. An
                // exception gives false with an objErr entry.
                blIsValid = daMain.CreateItemSupplier();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateItemSupplier", ex.Message);
                return false;
            }
        }
        #endregion

        #region Enable Status To True

        /// <summary>
        /// Returns false on an exception. The data-layer error is not copied back here.
        /// </summary>
        public bool EnableItemStatus()
        {
            bool blIsValid = true;
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                blIsValid = daMain.EnableItemStatus();
                return blIsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : EnableItemStatus", ex.Message);
                return false;
            }
        }

        #endregion

        #region Mark Validaion Error

        public DataTable ShowSummaryValidation(int intValidation)
        {
            int intSlNo = 1;
            DataTable dt = new DataTable();
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Copies the duplicate-code setting into the fresh data object before fetching the
                // summary, as SaveValidation does. ShowDetailsValidation below does not pass it.
                daMain.LetCodeDuplicate = LetCodeDuplicate;
                dt = daMain.ShowSummaryValidation(intValidation);
                // A table that is null or already holds a SlNo column makes this throw. The catch
                // then returns null without touching objErr.
                dt.Columns.Add("SlNo", typeof(int));
                dt.Columns["SlNo"].SetOrdinal(0);
                // Post-increment starts the count at 1: four rows become 1 to 4 in Select() order,
                // and an empty table keeps only the new column.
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
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Same SlNo numbering as the summary, applied to the rows for one intValidation
                // and ItemCode pair.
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
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Returns the data layer's bool. If it throws, the catch returns false and drops
                // the exception message, leaving objErr unchanged.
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
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Passes the validation id, item code and key straight through. Exceptions give
                // false, and their message is not recorded anywhere.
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
            DAItemMasterExcel daMain = new DAItemMasterExcel();
            try
            {
                // Returns DAItemMasterExcel.DeleteMasterValue's result for intKeyNumber, or false
                // if it throws. objErr is not updated on either path.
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
