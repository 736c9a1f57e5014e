/*
 * Business-layer wrappers that pass each inventory maintenance request to a new
 * DAServiceToolsInventory and report success as a bool. Every public method follows one path:
 * build the data object, call its method of the same name, copy that object's error holder into
 * objErr, and return the result unchanged. If the data call throws, the exception message is
 * recorded in objErr with code -1 and the method's name, and false is returned. Only
 * Update_ItemStock_SalesNetRate does its own checks: it validates the two dates on its
 * BOInventoryTools argument before any data work. After a false result, callers read objErr to
 * learn why.
 */
using BasicTools.BOL;
using System;
using BOInventoryTools = Inventory.BOL.BOInventoryTools;
using DAServiceToolsInventory = Inventory.DAL.DAServiceToolsInventory;

namespace Inventory.BLL
{
   internal class BLServiceToolsInventory
    {
      /// <summary>
      /// Error holder read by callers after any method here. Each data call that returns without
      /// throwing replaces this reference with the data object's own BOError, so a caller that kept
      /// the old reference will not see errors from later calls.
      /// </summary>
      public BOError objErr = new BOError();

      /// <summary>
      /// A new data object is built for each call and is not stored. Only its error holder outlives
      /// the call.
      /// </summary>
      public bool Update_ItemStock_UnitNumber()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            // The data layer's bool is returned unchanged. A false result with no exception means
            // the failure details are in daTools.objErr, which the next line adopts.
            blnRetun = daTools.Update_ItemStock_UnitNumber();
            // Adopted whether the call succeeded or failed, so objErr reflects this call rather
            // than an earlier one.
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemStock_UnitNumber", ex.Message); return false; }
      }

      /// <summary>
      /// Same forwarding pattern. If an exception is thrown, the message goes into whichever
      /// BOError objErr holds at that moment, which may be one adopted from an earlier call.
      /// </summary>
      public bool Update_ItemMaster_PurchaseCost()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemMaster_PurchaseCost();
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemMaster_PurchaseCost", ex.Message); return false; }
      }
      public bool Update_ItemMaster_MaxRetailPrice()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemMaster_MaxRetailPrice();
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemMaster_MaxRetailPrice", ex.Message); return false; }
      }
      public bool Update_ItemMaster_Purchase_Supplier()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemMaster_Purchase_Supplier();
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemMaster_Purchase_Supplier", ex.Message); return false; }
      }

      /// <summary>
      /// intTransType is passed through untouched. This layer does no range check, so a value the
      /// data layer rejects shows up only through objErr or an exception.
      /// </summary>
      public bool Update_ItemStock_MasterCost(int intTransType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemStock_MasterCost(intTransType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemStock_MasterCost", ex.Message); return false; }
      }
      public bool Update_ItemStock_Cost_Zero(int intTransType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemStock_Cost_Zero(intTransType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemStock_Cost_Zero", ex.Message); return false; }
      }
      public bool Update_Transaction_MasterCost(int intTransType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_Transaction_MasterCost(intTransType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_Transaction_MasterCost", ex.Message); return false; }
      }

      public bool Update_ItemStock_SalesPrice(int intTransType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemStock_SalesPrice(intTransType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemStock_SalesPrice", ex.Message); return false; }
      }
      public bool Update_ItemStock_SalesPrice_Zero(int intTransType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_ItemStock_SalesPrice_Zero(intTransType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemStock_SalesPrice_Zero", ex.Message); return false; }
      }
      /// <summary>
      /// intPriceType reaches the data layer as given, with no check at this level.
      /// </summary>
      public bool Update_Inward_SalesPrice(int intPriceType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_Inward_SalesPrice(intPriceType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_Inward_SalesPrice", ex.Message); return false; }
      }
      public bool Update_GRN_Supplier_ItemBatchMaster()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_GRN_Supplier_ItemBatchMaster();
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_GRN_Supplier_ItemBatchMaster", ex.Message); return false; }
      }
      public bool Update_Purchase_Supplier_ItemBatchMaster()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_Purchase_Supplier_ItemBatchMaster();
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_Purchase_Supplier_ItemBatchMaster", ex.Message); return false; }
      }


      /// <summary>
      /// The only method here that validates before forwarding. The start date is checked first, so
      /// when both dates are bad only the start-date message is reported. intRateType is passed
      /// through unchecked.
      /// </summary>
      public bool Update_ItemStock_SalesNetRate(BOInventoryTools boTool, int intRateType)
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            // On failure this sets a user-facing message on the current objErr and returns false.
            // The data layer is never called, and objErr is not replaced.
            if (!BasicTools.BLL.BLCommon.CheckIsDate(boTool.TransDateStart))
            { objErr.SetError(-1, "Update_ItemStock_SalesNetRate", "Invalid date, please enter a valid start date"); return false; }
            if (!BasicTools.BLL.BLCommon.CheckIsDate(boTool.TransDateStop))
            { objErr.SetError(-1, "Update_ItemStock_SalesNetRate", "Invalid date, please enter a valid end date"); return false; }

            // Reached only when CheckIsDate accepted both TransDateStart and TransDateStop.
            blnRetun = daTools.Update_ItemStock_SalesNetRate(boTool, intRateType);
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_ItemStock_SalesNetRate", ex.Message); return false; }
      }
      public bool Update_UnitBatch_ItemRate()
      {
         bool blnRetun = false;
         DAServiceToolsInventory daTools = new DAServiceToolsInventory();

         try
         {
            blnRetun = daTools.Update_UnitBatch_ItemRate();
            objErr = daTools.objErr;
            return blnRetun;
         }
         catch (Exception ex)
         { objErr.SetError(-1, "Update_UnitBatch_ItemRate", ex.Message); return false; }
      }
   }
}
