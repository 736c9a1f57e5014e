/*
 * Business-layer service for stock transactions. It sits between callers and the DATransStockHead,
 * DATransStockDetails and sales/purchase-group data classes. Each public method calls into the
 * data layer inside a try block. Afterwards it usually copies that object's (or a static) objErr
 * into its own, so callers read success or failure from objErr as well as the return value. On an
 * exception it records code -1 with the method name and returns false, null or 0. Saving runs in a
 * fixed order: SaveValidation, then the head row, then the detail rows. Importing loads a sales-
 * or purchase-group head and copies matching properties into a new stock head by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;

using Inventory.BOL;
using Inventory.DAL;

using BasicTools.BLL;
using TransTools.BOL;
using TransTools.BLL;

using ServiceInvoice.BOL;
using ServiceInvoice.DAL;

using Accounts.BLL;
using Accounts.BOL;
using BasicTools.BOL;
using Member.BLL;
using GeneralTools.BLL;
using BasicTools.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// Uses objErr, PrivilegeValidation and the SearchDetails override point from BLTransHead, and
    /// adds stock-specific save, find, delete, browse and import logic on top.
    /// </summary>
    public class BLTransStockHead : BLTransHead
    {

        /// <summary>
        /// Returns true only for transaction type numbers 102, 103, 113, 114 and 119; any other
        /// value, including 0, gives false.
        /// </summary>
        public bool IsTransSalesGroup(int TransTypeNumber)
        {

            bool blnValue = false;

            try
            {
                
                // A plain membership test over fixed type numbers, so adding a type to the sales
                // group means adding it to this list.
                blnValue = (TransTypeNumber == 102 ||
                            TransTypeNumber == 103 ||
                            TransTypeNumber == 113 ||
                            TransTypeNumber == 114 ||
                            TransTypeNumber == 119);

                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "IsTransSalesGroup", ex.Message);
                return false;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Returns true only for transaction type numbers 101, 104, 105, 106, 115 and 120; none of
        /// these overlap the list in IsTransSalesGroup, so no type is in both groups.
        /// </summary>
        public bool IsTransPurchaseGroup(int TransTypeNumber)
        {

            bool blnValue = false;

            try
            {
                // Same fixed-list test as IsTransSalesGroup; a type number on neither list yields
                // false from both methods.
                blnValue =  (
                            TransTypeNumber == 101 ||
                            TransTypeNumber == 104 ||
                            TransTypeNumber == 105 ||
                            TransTypeNumber == 106 ||
                            TransTypeNumber == 115 ||
                            TransTypeNumber == 120);



                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "IsTransSalesGroup", ex.Message);
                return false;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Saves a stock transaction in three ordered steps: SaveValidation, then the head via
        /// DATransStockHead, then the detail lines via DATransStockDetails. Each step runs only if
        /// the one before returned true. The result is false if any step fails, and objErr then
        /// holds the error of the step that failed.
        /// </summary>
        public bool SaveDetails(BOTransStockHead boMain)
        {
            bool blnValue = false;
            BOTransBasic boInvTrans = new BOTransBasic();

            DATransStockHead daMain = new DATransStockHead();
            DATransStockDetails daDetails = new DATransStockDetails();
            DATransServiceDetails daService = new DATransServiceDetails();
            
            try
            {
                // Validation runs before anything is written, so a failed privilege, date, item or
                // shared check leaves the database untouched and returns false with the validation
                // error in objErr.
                if (SaveValidation(boMain))
                {
                    // The head is written first, so the detail save below runs only after the head
                    // save has reported success.
                    blnValue = daMain.SaveDetails(boMain);
 
                    // Taken right after the head save, so a head failure surfaces its own error
                    // rather than a later one.
                    objErr = daMain.objErr;

                    if (blnValue)
                    {
                        // The stock head is passed to the detail save through the BOTransBasic
                        // variable; the detail layer receives the same object, not a separate
                        // copy.
                        boInvTrans = boMain;
                        DATransStockDetails.TransTypeDetails = 0;      // static: a Stock Conversion leaves 110 (its service table) there
                        blnValue = daDetails.SaveDetails(boMain.TransDetails, boInvTrans);
                        // The detail error is read from the static DATransStockDetails.objErr, not
                        // from the daDetails instance.
                        objErr = DATransStockDetails.objErr;                    
                    }
                }
                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : SaveDetails", ex.Message);
                return false;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Passes the search criteria straight to the data layer and returns its table; the result
        /// is null only when an exception is caught here.
        /// </summary>
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbValues = new DataTable();

            DATransStockHead daTransaction = new DATransStockHead();
            try
            {
                dtbValues = daTransaction.SearchDetails(boSearch);
                objErr = daTransaction.objErr;

                return dtbValues;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : SearchDetails", ex.Message);
                return null;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Loads one stock transaction by type number and key number and returns the object built
        /// by the data layer, or null on an exception here.
        /// </summary>
        public BOTransStockHead FindDetails(int intTransType, long lngKeyNumber)
        {
            BOTransStockHead boTransStockHead;

            DATransStockHead daTransStockHead = new DATransStockHead();

          
            try
            {
                boTransStockHead = daTransStockHead.FindDetails(intTransType, lngKeyNumber);

                objErr = daTransStockHead.objErr;               
                
                return boTransStockHead;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : FindDetails", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Overload that fills the caller's boMain in place and reports success as a bool, instead
        /// of returning a new object.
        /// </summary>
        public bool FindDetails(BOTransStockHead boMain)
        {
            bool blnValue = false;
            DATransStockHead daTransStockHead = new DATransStockHead();
             try
            {
                blnValue = daTransStockHead.FindDetails(boMain);

                objErr = daTransStockHead.objErr;                               
                
                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : FindDetails", ex.Message);
                return false;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Runs four checks in order and stops at the first failure: user privilege, transaction
        /// date, at least one item line, then the shared BLTransValidation.SaveValidate rules. Each
        /// local failure sets a distinct error code (2 for date, 3 for no items), so callers can
        /// tell them apart.
        /// </summary>
        public bool SaveValidation(BOTransStockHead boMain)
        {

            bool blnValue = true;
            long lngTotalItems = 0;

            BLTransValidation blValidate = new BLTransValidation();

            try
            {
                // Check privilege

                blnValue = PrivilegeValidation(boMain.PrivilegeValue, boMain.EditMode);

                // On a privilege failure the method returns at once and sets no error of its own
                // here.
                if (!blnValue)
                {
                    return false;
                }
                    

                // Date validation
                if (!BLCommon.CheckIsDate(boMain.TransactionDate))
                {
                    // Error code 2 marks a bad or missing transaction date.
                    objErr.SetError(2, "SaveValidation", "Please enter a valid date");
                    return false;
                }

                 // to check whether the details contain atlease one item

                for (int i = 0; i < boMain.TransDetails.Count(); i++)
                {
                    // Sums the ItemNumber of every detail line; lines with ItemNumber 0 count as
                    // empty. For example, lines with 0, 0, 0 total 0 and fail, while 0, 17, 0
                    // totals 17 and passes.
                    lngTotalItems = lngTotalItems + boMain.TransDetails[i].ItemNumber;
                }
                // A zero total means no line names an item, including the case of an empty detail
                // list, which leaves the loop unrun.
                if (lngTotalItems == 0)
                {
                    objErr.SetError(3, "SaveValidation", "No items entered in this transaction");
                    return false;
                }

                
                // The shared validator runs last, only after the cheaper local checks have passed.
                blnValue = blValidate.SaveValidate(boMain);
                // BLTransValidation exposes its error through a static objErr, which is copied
                // here after SaveValidate.
                objErr = BLTransValidation.objErr;

                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : SaveValidation", ex.Message);
                return false;
            }
            finally
            {

            }
        }
        
        /// <summary>
        /// Deletes a stock transaction only if BLTransValidation.DeleteValidation accepts it;
        /// otherwise nothing is deleted and false is returned.
        /// </summary>
        public bool DeleteDetails(BOTransStockHead boMain)
        {
            bool blnValue = true;
            DATransStockHead daTransStockHead = new DATransStockHead();
            DATransStockDetails daTransDrugDetails = new DATransStockDetails();
            BLTransValidation blValidate = new BLTransValidation();
            
            try
            {   
                // A rejected deletion returns false without calling the data layer.
                if (blValidate.DeleteValidation(boMain))
                {
                    blnValue = daTransStockHead.DeleteDetails(boMain);
                    objErr = BLTransValidation.objErr;
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnValue = false;
                }
                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : DeleteDetails", ex.Message);
                return false;
            }
            finally
            {

            }
        }
      
        /// <summary>
        /// Asks the data layer for the key number next to boMain's, with blnNext choosing the
        /// direction; the result is 0 when an exception is caught here.
        /// </summary>
        public long BrowseNextNumber(BOTransStockHead boMain,bool blnNext)
        {
            long lngValue = 0;
            DATransStockHead daTransHead = new DATransStockHead();
            try
            {
                lngValue = daTransHead.BrowseNextNumber(boMain, blnNext);
                return lngValue;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : BrowseNextNumber", ex.Message);
                return 0;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Loads a stock transaction by server number, type and key through the data layer's import
        /// routine, with no conversion.
        /// </summary>
        public BOTransStockHead ImportDetails(int intServerNumber, int intTransType, long lngKeyNumber)
        {
            BOTransStockHead boStockImport;
            DATransStockHead daStockImport = new DATransStockHead();


            try
            {
                boStockImport = daStockImport.ImportDetails(intServerNumber, intTransType, lngKeyNumber);
                objErr = daStockImport.objErr;
                return boStockImport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : ImportDetails", ex.Message);
                return null;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Builds a new stock transaction of type intTransTypeNumber from an existing
        /// purchase-group transaction identified by intTransTypeImport and lngKeyNumber.
        /// </summary>
        public BOTransStockHead ImportFromPurchaseGroup(int intServerNumber, int intTransTypeNumber, int intTransTypeImport, long lngKeyNumber)
        {
            BOTransStockHead boStockImport;
            BOTransPurchaseGroupHead boPurchaseHead;       

            DATransPurchGroupHead daPurchase = new DATransPurchGroupHead();
           
            try
            {
                // The source is looked up by its own type number, not by the stock type it will
                // become.
                boPurchaseHead = daPurchase.FindDetails(intTransTypeImport, lngKeyNumber);
                objErr = daPurchase.objErr;

                // If the lookup returned null, the conversion fails on it and returns null, with
                // objErr overwritten by the conversion's error.
                boStockImport = ConvertPurchaseToStockGroup(boPurchaseHead, intTransTypeNumber);

                return boStockImport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : ImportFromPurchaseGroup", ex.Message);
                return null;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Mirrors ImportFromPurchaseGroup for a sales-group source: load by the source type and
        /// key, then convert to the stock type intTransTypeNumber.
        /// </summary>
        public BOTransStockHead ImportFromSalesGroup(int intServerNumber, int intTransTypeNumber, int intTransTypeImport, long lngKeyNumber)
        {
            BOTransStockHead boStockImport;
            BOTransSalesGroupHead boSalesHead;          

            DATransSalesGroupHead daSales = new DATransSalesGroupHead();
           
            try
            {
                boSalesHead = daSales.FindDetails(intTransTypeImport, lngKeyNumber);
                objErr = daSales.objErr;

                // As with purchases, a null source makes the conversion return null and replaces
                // objErr with its own error.
                boStockImport = ConvertSalesToStockGroup(boSalesHead, intTransTypeNumber);

                return boStockImport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : ImportFromSalesGroup", ex.Message);
                return null;
            }
            finally
            {

            }
        }
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnValue = false;
            long lngTransHeadNumber = 0;
            BOAccTransaction boAccTrans;

            DataTable dtbValues = new DataTable();

            DATransSalesGroupHead daTransSalesGroupHead = new DATransSalesGroupHead();
            BLAccTransaction blAccTrans = new BLAccTransaction();

            List<BOAccTransaction> arl_boAccTrans = new List<BOAccTransaction>();

            try
            {
                blnValue = true;     

                if (dtbValues.Rows.Count > 0)
                {
                    lngTransHeadNumber = BLCommon.UnboxLongInt(dtbValues.Rows[0]["TransHeadNumber"]);

                    for (int w = 0; w <= dtbValues.Rows.Count - 1; w++)
                    {

                        boAccTrans = new BOAccTransaction(102);
                       
                        boAccTrans.EditMode = blnEditMode;
                        boAccTrans.TransHeadNumber = lngTransHeadNumber;
                        boAccTrans.TransactionDate = BLCommon.DateDataBoxing(dtbValues.Rows[w]["TransactionDate"]);
                        boAccTrans.ReconcileDate = BLCommon.DateDataBoxing(dtbValues.Rows[w]["TransactionDate"]);
                        boAccTrans.LedgerNumberHead = 102;
                        boAccTrans.LedgerNumberBook = 1;

                        if (BLCommon.UnboxLongInt(dtbValues.Rows[w]["AccountType"]) == 2)
                        {
                            boAccTrans.LedgerNumberBook = BLCommon.UnboxLongInt(dtbValues.Rows[w]["LedgerNumber"]);
                        }

                        boAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtbValues.Rows[w]["TransactionAmount"]);
                        boAccTrans.TransactionRemarks = BLCommon.UnboxString(dtbValues.Rows[w]["TransactionRemarks"], 250);

                        if (boAccTrans.TransactionAmount != 0)
                        {
                            arl_boAccTrans.Add(boAccTrans);
                        }

                    }

                    if (arl_boAccTrans.Count > 0)
                    {                    
                        blnValue = blAccTrans.SaveDetails(arl_boAccTrans);
                        objErr = blAccTrans.objErr;      
                    }
                }               
                else
                {
                    objErr = daTransSalesGroupHead.objErr;
                }

                 return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "", ex.Message);
                return false;
            }
            finally
            {
                
            }
        }
        /// <summary>
        /// Asks the data layer whether boMain has already been imported and returns its answer, or
        /// false on an exception here.
        /// </summary>
        public bool CheckTransactionImported(BOTransStockHead boMain)
        {
            bool blnValue = false;
            DATransStockHead daPurchaseGroupHead = new DATransStockHead();

            try
            {
                blnValue = daPurchaseGroupHead.CheckTransactionImported(boMain);
                objErr = daPurchaseGroupHead.objErr;
                

                return blnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : CheckTransactionImported", ex.Message);
                return false;
            }
            finally
            {
            }
        }

        #region Convert statements
        /// <summary>
        /// Creates an empty stock object for TransTypeNumber, then copies from boImport every
        /// public instance property that can be read and written. A copy needs a property with the
        /// same name and exactly the same type on the stock object. Properties with no match keep
        /// the values AssignTransTypeObject gave them.
        /// </summary>
        public BOTransStockHead ConvertPurchaseToStockGroup(BOTransPurchaseGroupHead boImport, int TransTypeNumber)
        {

            BOTransStockHead boStockTransaction;

            DATransStockHead daStockGroup = new DATransStockHead();

            try
            {
                // The target object comes from the data layer for the given stock type, so its
                // concrete type and starting values are decided there.
                boStockTransaction = daStockGroup.AssignTransTypeObject(TransTypeNumber);
                
                // Scans every public property of the source, whatever its runtime type is.
                foreach (System.Reflection.PropertyInfo property in boImport.GetType().GetProperties())
                {
                    if (property.CanRead && property.CanWrite)
                    {
                        // Static properties are skipped, so only per-object values are
                        // transferred.
                        if (property.GetSetMethod().IsStatic)
                        {
                            continue;
                        }
                        foreach (System.Reflection.PropertyInfo pro in boStockTransaction.GetType().GetProperties())
                        {
                            if (property.Name == pro.Name)
                            {
                                // Types must be identical; for example, a source property of type
                                // int is not copied into a same-named target property of type
                                // long.
                                if (property.PropertyType == pro.PropertyType)
                                {
                                    pro.SetValue(boStockTransaction, property.GetValue(boImport, null), null);
                                    // Stops at the first name-and-type match, so each source
                                    // property is written at most once.
                                    break;
                                }
                            }
                        }
                    }
                }

                return boStockTransaction;
                
                
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ConvertPurchaseToStockGroup", ex.Message);
                return null;
            }
            finally
            {

            }
        }    
        /// <summary>
        /// Same reflection copy as ConvertPurchaseToStockGroup, with a sales-group object as the
        /// source.
        /// </summary>
        public BOTransStockHead ConvertSalesToStockGroup(BOTransSalesGroupHead boImport, int TransTypeNumber)
        {

            BOTransStockHead boStockTransaction;

            DATransStockHead daStockGroup = new DATransStockHead();

            try
            {
                boStockTransaction = daStockGroup.AssignTransTypeObject(TransTypeNumber);

                foreach (System.Reflection.PropertyInfo property in boImport.GetType().GetProperties())
                {
                    if (property.CanRead && property.CanWrite)
                    {
                        if (property.GetSetMethod().IsStatic)
                        {
                            continue;
                        }
                        foreach (System.Reflection.PropertyInfo pro in boStockTransaction.GetType().GetProperties())
                        {
                            if (property.Name == pro.Name)
                            {
                                if (property.PropertyType == pro.PropertyType)
                                {
                                    pro.SetValue(boStockTransaction, property.GetValue(boImport, null), null);
                                    break;
                                }
                            }
                        }
                    }
                }

                return boStockTransaction;


            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ConvertSalesToStockGroup", ex.Message);
                return null;
            }
            finally
            {

            }
        }      
        #endregion 

        #region Supplier Items

        /// <summary>
        /// Returns the item list for one supplier. A supplier number of 0 skips the query and
        /// returns an empty DataTable, which callers cannot tell apart from a supplier with no
        /// items.
        /// </summary>
        public DataTable ListSupplierItems(int intSupplier)
        {
            DataTable dtbValues = new DataTable();

            DAMstrItemDetails daItemDetails = new DAMstrItemDetails();

            try
            {
                // The supplier number 0 is treated as meaning no supplier was given.
                if (intSupplier != 0)
                {
                    dtbValues = daItemDetails.ListSupplierItems(intSupplier);
                }


                return dtbValues;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : ListSupplierItems", ex.Message);
                return null;
            }
            finally
            {

            }
        }
        #endregion

    }
}
