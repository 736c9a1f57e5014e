/*
 * Business rules for item batches: a batch master record and its attached detail record, lookups
 * by key or code, batch lists with serial numbers, default-batch maintenance and textile batch
 * codes. Most methods create a DAMstrItemBatch, forward the call, and then point the static error
 * object inherited from BLMaster at the data-access object's error. Any exception becomes a code
 * -1 entry with a false, 0 or null result. Saving runs SaveValidation first, then saves the master
 * record, then saves the detail record through DAMstrBatchDetails using the batch number held
 * after the master save. The default-batch methods act only when BOGeneralOption.MultipleBatch is
 * on.
 */
using System;
using System.Data;
using System.Linq;
using MasterTools.BLL;
using MasterTools.DAL;
using TransTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using BasicTools.BLL;
using DataAccess.BLL;


namespace Inventory.BLL
{
    public class BLMstrItemBatch : BLMaster
    {
        #region SaveDetails
        /// <summary>
        /// Validation can change boMain before anything is written, by giving it a default
        /// BatchName.
        /// </summary>
        public bool SaveDetails(BOMstrItemBatch boMain)
        {
            bool blnSave = false;
            DAMstrItemBatch daMain = new DAMstrItemBatch();
            DAMstrBatchDetails daDetails = new DAMstrBatchDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnSave = daMain.SaveDetails(boMain);
                    // objErr here is the static member inherited from BLMaster, so this assignment
                    // makes it the data-access object's error for every later reader.
                    objErr = daMain.objErr;

                    if (blnSave)
                    {
                        // The detail record takes its BatchNumber from boMain after the master
                        // save, which links it to the same batch, and it is written only when that
                        // save succeeded. If the detail save then fails, the method returns false,
                        // and nothing here undoes the master save.
                        boMain.BatchDetails.BatchNumber = boMain.BatchNumber;
                        blnSave = daDetails.SaveDetails(boMain.BatchDetails);
                    }
                }

                return blnSave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SaveDetails", err.Message);
                return false;
            }
        }
        #endregion

        #region FindDetails
        /// <summary>
        /// Returns the key found for the batch described by boMain, and the detail record is loaded
        /// into BatchDetails only when that key is non-zero. With a key of 0, BatchDetails keeps
        /// its previous value. An exception also gives 0, so only objErr tells it apart from a
        /// miss.
        /// </summary>
        public long FindDetails(BOMstrItemBatch boMain)
        {
            long lngKeyNumber = 0;
            DAMstrItemBatch daMain = new DAMstrItemBatch();
            DAMstrBatchDetails daDetails = new DAMstrBatchDetails();

            try
            {
                lngKeyNumber = daMain.FindDetails(boMain);
                objErr = daMain.objErr;

                if (lngKeyNumber != 0)
                {
                    boMain.BatchDetails = daDetails.FindDetails(lngKeyNumber);
                }

                return lngKeyNumber;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : FindDetails", err.Message);
                return 0;
            }
        }
        #endregion

        #region SearchDetails
        /// <summary>
        /// Returns the batch rows the data layer finds for the item number, or null on an
        /// exception.
        /// </summary>
        public DataTable SearchDetails(long lngItemNumber)
        {
            DataTable dtbMain = new DataTable(); 
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                dtbMain = daMain.SearchDetails(lngItemNumber);
                // Takes the error from DAMaster's static member rather than from daMain, unlike
                // the other lookups in this class.
                objErr = DAMaster.objErr;
                return dtbMain;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SearchDetails", err.Message);
                return null;
            }
        }
        #endregion

        #region FindDetailsFromCode
        /// <summary>
        /// To find the batch number from the batch code
        /// </summary>
        /// <param name="boBatch"></param>
        /// <returns></returns>
        public bool FindDetailsFromCode(BOMstrItemBatch boBatch)
        {
            bool blnExists = false;
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                // Any exception is reported as false, the same result as a code that is not found,
                // and nothing is recorded in objErr.
                blnExists = daBatch.FindDetailsFromCode(boBatch);
                return blnExists;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region FindDetails_Code
        public BOMstrItemBatch FindDetails_Code(string strBatchCode)
        {
            BOMstrItemBatch boBatch = new BOMstrItemBatch();
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                boBatch.BatchCode = strBatchCode;
                // The key returned by FindDetails is discarded. The object comes back with the
                // BatchCode set here plus whatever the lookup filled in, whether or not a batch
                // matched.
                daBatch.FindDetails(boBatch);
                objErr = daBatch.objErr;
                return boBatch;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : FindCodeDetails", err.Message);
                return null;
            }
        }
        #endregion

        #region FindDetails_Code_Item
        public BOMstrItemBatch FindDetails_Code_Item(long lngItemNumber, string strBatchCode)
        {
            BOMstrItemBatch boBatch = new BOMstrItemBatch();
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                boBatch.BatchCode = strBatchCode;
                boBatch.ItemNumber = lngItemNumber;
                // Sets both ItemNumber and BatchCode before the lookup. Like FindDetails_Code, it
                // ignores the lookup's result and returns the object.
                daBatch.FindDetails_Code_Item(boBatch);
                objErr = daBatch.objErr;
                return boBatch;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : FindDetails", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Overload that returns the data-access result for boMain's item and code directly, or 0
        /// when an exception occurs.
        /// </summary>
        public long FindDetails_Code_Item(BOMstrItemBatch boMain)
        {
            long lngBatchNumber = 0;
            DAMstrItemBatch daMstrBatch = new DAMstrItemBatch();

            try
            {
                lngBatchNumber = daMstrBatch.FindDetails_Code_Item(boMain);
                objErr = daMstrBatch.objErr;
                return lngBatchNumber;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : FindDetails", err.Message);
                return 0;
            }
        }
        #endregion

        #region SeekDetails
        /// <summary>
        /// Passes boBatch as the search criteria and returns the data layer's table unchanged, or
        /// null on an exception.
        /// </summary>
        public DataTable SeekDetails(BOMstrItemBatch boBatch)
        {
            DataTable dtbMain = new DataTable();
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                dtbMain = daMain.SeekDetails(boBatch);
                objErr = daMain.objErr;
                return dtbMain;

            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SeekDetails", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Shorthand for SeekDetails with only the batch code filled in on a new object.
        /// </summary>
        public DataTable SeekDetails_Code(string strBatchCode)
        {
            DataTable dtbMain;
            BOMstrItemBatch boBatch = new BOMstrItemBatch();
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                boBatch.BatchCode = strBatchCode;
                dtbMain = daBatch.SeekDetails(boBatch);
                objErr = daBatch.objErr;
                return dtbMain;

            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SeekCodeDetails", err.Message);
                return null;
            }
        }
        #endregion

        #region ChangeTableToObject
        /// <summary>
        /// Converts datatable into BO
        /// </summary>
        /// <param name="dtSwitch">Data table</param>
        /// <param name="boBatch">BO</param>
        public void ChangeTableToObject(DataTable dtSwitch, BOMstrItemBatch boBatch)
        {
            // The data-access class fills boBatch in place. Nothing is returned, so callers learn
            // of a failure only from objErr.
            DAMstrItemBatch daBatch = new DAMstrItemBatch();
            try
            {               
                daBatch.ChangeTableToObject(dtSwitch, boBatch);
            }
            catch (Exception Err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : ObjectSwitching", Err.Message);
            }
        }
        #endregion

        #region SaveItemDetails
        /// <summary>
        /// Saves a whole list of batches in one data-access call, after the list has passed
        /// SaveItemValidation.
        /// </summary>
        public bool SaveItemDetails(System.Collections.Generic.List<BOMstrItemBatch> boMain)
        {
            bool blnSave = false;
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                if (SaveItemValidation(boMain))
                {
                    blnSave = daMain.SaveItemDetails(boMain);
                    objErr = daMain.objErr;

                }

                return blnSave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SaveDetails", err.Message);
                return false;
            }
        }
        #endregion

        #region SeekItemDetails
        public DataTable SeekItemDetails(BOMstrItemBatch boBatch)
        {
            DataTable dtbMain = new DataTable();
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                dtbMain = daMain.SeekItemDetails(boBatch);

                // Renumbers the SlNumber column 1, 2, 3 and so on, in the order Select returns the
                // rows. The column is not added here, so it must already be in the data layer's
                // result; a null result ends in the catch with null.
                int intSlNo = 1;
                 dtbMain.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);


                objErr = daMain.objErr;
                return dtbMain;

            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SeekDetails", err.Message);
                return null;
            }
        }
        #endregion

        #region DeleteItemDetails
        public bool DeleteItemDetails(BOMstrItemBatch boMain)
        {
            bool blnDelete = true;
            DAMstrItemBatch daMain = new DAMstrItemBatch();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
               
                // Only the item number of boMain is passed to the delete.
                blnDelete = daMain.DeleteItemDetails(boMain.ItemNumber);
                return blnDelete;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : DeleteDetails", err.Message);
                return false;
            }
        }
        #endregion

        #region Save Validation
        private bool SaveValidation(BOMstrItemBatch boMain)
        {
            bool blnVal = true;
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                if (blnVal == false)
                {
                    return false;
                }

                // Checks stop at the first failure, each with code 4: first an item number of 0,
                // then a null or empty BatchCode.
                if (boMain.ItemNumber == 0)
                {
                    BLMaster.objErr.SetError((sbyte)4, "SaveValidate", "Please select the item to create batch");
                    return false;
                }

                if (string.IsNullOrEmpty(boMain.BatchCode))
                {
                    BLMaster.objErr.SetError((sbyte)4, "SaveValidate", "Code field can not be blank");
                    return false;
                }

                // Fills a missing name from the code on the caller's own object, so a batch coded
                // "B01" with no name is saved with the name "B01".
                if (string.IsNullOrEmpty(boMain.BatchName))
                {
                    boMain.BatchName = boMain.BatchCode;
                }

                // The data-access duplicate check decides the final result, and its error object
                // then becomes BLMaster.objErr.
                blnVal = daMain.CheckValuesDuplication(boMain);
                BLMaster.objErr = daMain.objErr;

                return blnVal;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SaveValidation", err.Message);
                return false;
            }
        }
        #endregion

        #region Save Item Validation
        private bool SaveItemValidation(System.Collections.Generic.List<BOMstrItemBatch> boMain)
        {
            bool blnVal = true;
            
            try
            {
                return blnVal;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SaveValidation", err.Message);
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Plain pass-through. objErr is not taken from daMain here and is written only on an
        /// exception.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool blnSave = false;
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                blnSave = daMain.MasterDataSynchronize();
                return blnSave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : MasterDataSynchronize", err.Message);
                return false;
            }
        }

        /// <summary>
        /// To Create Default Batch for Item
        /// </summary>
        /// <param name="lngItemNumber"></param>
        /// <returns></returns>
        public bool CreateDefaultBatch(long lngItemNumber)
        {
            bool blnsave = false;
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                // With MultipleBatch off, nothing is written and false is returned with no error
                // recorded, so false does not by itself mean a failure.
                if (BOGeneralOption.MultipleBatch == true)
                {
                    blnsave = daBatch.CreateDefaultBatch(lngItemNumber);
                }
                return blnsave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : CreateDefaultBatch", err.Message);
                return false;
            }
        }

        /// <summary>
        /// To display the items in the item which does not singleton Batch
        /// </summary>
        /// <returns></returns>
        public DataTable ShowBatchFromDefaultItem()
        {
            DataTable dtbItems = new DataTable();
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                // With MultipleBatch off, the result is the empty, column-less table created
                // above, not null. When it is on, a SlNo column is inserted as the first column
                // and numbered 1, 2, 3 and so on in row order.
                if (BOGeneralOption.MultipleBatch == true)
                {
                    dtbItems = daBatch.ShowBatchFromDefaultItem();
                    dtbItems.Columns.Add("SlNo", typeof(int)).SetOrdinal(0);
                    int intSlNo = 1;
                     dtbItems.Select().ToList().ForEach(rw => rw["SlNo"] = intSlNo++);
                    
                }
                return dtbItems;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : ShowBatchFromDefaultItem", err.Message);
                return null;
            }
        }

        /// <summary>
        /// To Create  Batch From Default Item
        /// </summary>
        /// <returns></returns>
        public bool CreateBatchFromDefaultItem()
        {
            bool blnsave = false;
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                // Same MultipleBatch gate as CreateDefaultBatch, so false can simply mean the
                // option is off.
                if (BOGeneralOption.MultipleBatch == true)
                {
                    blnsave = daBatch.CreateBatchFromDefaultItem();
                }
                return blnsave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : CreateBatchFromDefaultItem", err.Message);
                return false;
            }

        }

        /// <summary>
        /// To Update  Batch From Default Item
        /// </summary>
        /// <returns></returns>
        public bool UpdateBatchFromDefaultItem()
        {
            bool blnsave = false;
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                // Same MultipleBatch gate; false with no recorded error means the option is off.
                if (BOGeneralOption.MultipleBatch == true)
                {
                    blnsave = daBatch.UpdateBatchFromDefaultItem();
                }
                return blnsave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : UpdateBatchFromDefaultItem", err.Message);
                return false;
            }

        }

        #region TextileBatchCode
        /// <summary>
        /// To generate new textile code
        /// </summary>
        /// <returns></returns>
        public static string GenerateNewTextileBatchCode()
        {

            long lngBatchCode = 0;
            string strBatchCode = "";
            try
            {
                // The next key number for BatchNumber in MstrItemBatch seeds the code, and any
                // failure yields an empty string.
                lngBatchCode = BLDataAccess.NextKeyNumber("MstrItemBatch", "BatchNumber");

                strBatchCode = GenerateTextileBatchCode(lngBatchCode);
                return strBatchCode;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// To generate the textile batch code from the batch number
        /// </summary>
        /// <returns></returns>
        public static string GenerateTextileBatchCode(long lngBatchNumber)
        {
            byte bytCodeLength = 0;
            string strBatchCode = "";
            try
            {
                bytCodeLength = BOGeneralOption.TexCodeLength;
                // A configured length of 0 means the default of 14 characters.
                if (bytCodeLength == 0)
                {
                    bytCodeLength = 14;
                }
                // Left-pads with zeros and then keeps the last bytCodeLength characters. With
                // length 6, the number 42 gives "00000042" and then "000042". A number with more
                // digits than the length loses its leading digits, so 1234567 becomes "234567".
                strBatchCode = new string('0', bytCodeLength) + lngBatchNumber.ToString();
                strBatchCode = strBatchCode.Substring(strBatchCode.Length - bytCodeLength);

                return strBatchCode;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// To save batch item code
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool SaveBatchItemCode(BOMstrItemBatch boMain)
        {
            bool blnresult = false;
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {
                // Plain pass-through; objErr is written only when an exception occurs.
                blnresult = daMain.SaveBatchItemCode(boMain);

                return blnresult;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "SaveBatchItemCode : SaveBatchItemCode", err.Message);
                return false;
            }
        }

        /// <summary>
        /// To display the Batch Numbers in the item 
        /// </summary>
        /// <returns></returns>
        public DataTable ListItemBatches(int intItemNumber)
        {
            DataTable dtbItems = new DataTable();
            DAMstrItemBatch daBatch = new DAMstrItemBatch();

            try
            {
                dtbItems = daBatch.ListItemBatches(intItemNumber);
                objErr = daBatch.objErr;
                // Adds SlNumber as the first column and numbers it 1, 2, 3 and so on. GroupItem is
                // then inserted before it and set to 0 on every row, so the final column order is
                // GroupItem, SlNumber, then the data-access columns. A null table ends in the
                // catch with null.
                dtbItems.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                int intSlNo = 1;
                 dtbItems.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                 dtbItems.Columns.Add("GroupItem", typeof(int)).SetOrdinal(0);
                 dtbItems.Select().ToList().ForEach(rw => rw["GroupItem"] = 0);
                return dtbItems;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : ListItemBatches", err.Message);
                return null;
            }
        }

        /// <summary>
        /// To Save Batch Grouping
        /// </summary>
        /// <param name="boGrouping"></param>
        /// <returns></returns>
        public bool SaveBatchGrouping(BOBatchGrouping boGrouping)
        {
            bool blnSave = false;

            try
            {
                // Checks stop at the first failure, each with code 1: first no rows in
                // BatchNumbers, then a GroupTypeNumber of 0, then a GroupElementNumber of 0. A
                // null BatchNumbers table throws and is logged with code -1.
                if (boGrouping.BatchNumbers.Rows.Count == 0)
                {
                    BLMaster.objErr.SetError((sbyte)1, "SaveItemGrouping", "No batches selected");
                    return false;
                }
                if (boGrouping.GroupTypeNumber == 0)
                {
                    BLMaster.objErr.SetError((sbyte)1, "SaveItemGrouping", "No group type selected");
                    return false;
                }
                if (boGrouping.GroupElementNumber == 0)
                {
                    BLMaster.objErr.SetError((sbyte)1, "SaveItemGrouping", "No group element selected");
                    return false;
                }

                // The data-access object is created only after every check passes, and its error
                // object is not copied into objErr.
                DAMstrItemBatch daBatch = new DAMstrItemBatch();
                blnSave = daBatch.SaveBatchGrouping(boGrouping);

                return blnSave;
            }
            catch (Exception err)
            {
                BLMaster.objErr.SetError((sbyte)-1, "BLMstrItemBatch : SaveBatchGrouping", err.Message);
                return false;
            }
        }
    }
}
