/*
 * Business-layer operations for inventory item master records: it validates and saves an item with
 * its price, rate and code rows, loads an item back, deletes one after an in-use check, and runs
 * lookups, listings and bulk updates. Each method creates its own data-access object and hands the
 * database work to it. After most calls it copies DAMaster.objErr into the shared static
 * BLMaster.objErr, so callers read one error slot. Exceptions are caught and become an error entry
 * plus a false, null or empty return, so callers must check both the return value and objErr.
 * Saving runs SaveValidation, then writes the item row, then the price and code rows. Loading
 * fills one BOMstrItems through the data layer and then through the price and code finders. Global
 * options in BOGeneralOption and OptionInventory.Sales decide which price rules apply and whether
 * a batch or unit is prompted for.
 */
using System;
using System.Linq;
using System.Data;
using MasterTools;
using MasterTools.BLL;
using MasterTools.BOL;
namespace Inventory.BLL
{
    /// <summary>
    /// Extends BLMstrItemPrice, so base.FindDetails and the inherited price members are used
    /// directly by the item finders below.
    /// </summary>
    public class BLMstrItems:BLMstrItemPrice
    {
        #region Save Details

        /// <summary>
        /// Save Details
        /// </summary>
        public Boolean SaveDetails(Inventory.BOL.BOMstrItems boMain)
        {
            // Stays false unless validation passes and the item row is written; the later price
            // and code saves are combined into it with &&, so any one failed step makes the whole
            // save report false.
            Boolean blnSave = false;
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

            try
            {
                if (SaveValidation(boMain))
                {
                    // The item row is written before any price or code rows, which are then saved
                    // from the same boMain.
                    blnSave = daMain.SaveDetails(boMain);
                    // Copies the data layer's error state so that a failed write is reported
                    // through BLMaster.objErr.
                    BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;

                    if (blnSave)
                    {
                        // UnitNumber is reset to the basic unit before the price saves read
                        // boMain, so they use that unit rather than whichever unit the caller had
                        // selected.
                        boMain.UnitNumber = boMain.UnitNumberBasic;

                        // Prices are written for every new item, and for an existing item only
                        // when PriceChanged is set.
                        if (boMain.PriceChanged || !boMain.EditMode)
                        {
                            blnSave = new BLMstrItemPrice().SaveDetails(boMain);
                          // SaveItemRates is on the left of &&, so it runs even when the price
                          // save above returned false; the earlier result is folded in afterwards.
                          blnSave = new BLMstrItemPrice().SaveItemRates(boMain) && blnSave;
                        }

                        if (!boMain.EditMode)
                        {
                            // Code rows are written only for a new item, and edits leave them
                            // alone; the call again sits left of && so it runs regardless of
                            // earlier failures.
                            blnSave = new BLMstrItemCodes().SaveDetails(boMain) && blnSave;
                        }
                    }
                }

                return blnSave;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the price or code saves, is recorded with
                // code SByte.MinValue and the save reports false.
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : SaveDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Searching

        /// <summary>
        /// Search Detail
        /// </summary>
        public DataTable SearchDetails()
        {
            // Returns the data layer's table as it comes; on an exception the error is recorded
            // and null is returned, not the empty table created here.
            DataTable theResult = new DataTable();
            Inventory.DAL.DAMstrItemDetails daMain = new Inventory.DAL.DAMstrItemDetails();

            try
            {
                theResult = daMain.SearchDetails();
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return theResult;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Search Active
        /// </summary>
        public DataTable SearchDetailsActive()
        {
            DataTable theResult = new DataTable();
            Inventory.DAL.DAMstrItemDetails daMain = new Inventory.DAL.DAMstrItemDetails();

            try
            {
                // Same pattern as SearchDetails, calling the data layer's SearchDetailsActive
                // instead.
                theResult = daMain.SearchDetailsActive();
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return theResult;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SearchDetailsActive", ex.Message);
                return null;
            }
        }

        

       

        #endregion

        #region Finding Details

        /// <summary>
        /// Find Details
        /// </summary>
        public Inventory.BOL.BOMstrItems FindDetails(Int64 lngKeyNumber)
        {
            // Loading runs item row first, then the price data through the base class, then the
            // codes; each step receives and returns the same BOMstrItems.
            Inventory.BOL.BOMstrItems boItems = new Inventory.BOL.BOMstrItems();
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

            try
            {
                boItems = daMain.FindDetails(lngKeyNumber);
                // UnitNumber is set to the basic unit before the price lookup, matching what
                // SaveDetails does before writing prices.
                boItems.UnitNumber = boItems.UnitNumberBasic;
                boItems = (Inventory.BOL.BOMstrItems)base.FindDetails(boItems);
                // Casting this to BLMstrItemCodes selects that class's FindDetails overload
                // instead of the one base.FindDetails resolved to on the line above.
                boItems = (Inventory.BOL.BOMstrItems)((BLMstrItemCodes)this).FindDetails(boItems);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return boItems;
            }

            catch (Exception ex)
            {
                // A null return means the load failed, and the reason is in BLMaster.objErr.
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindDetails", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Fills a caller-supplied BOMstrItems and returns the data layer's found flag; unlike the
        /// Int64 overload it runs the price lookup but not the code lookup.
        /// </summary>
        public Boolean FindDetails(Inventory.BOL.BOMstrItems boMain)
        {
            Boolean blnReturn = false;
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

            try
            {
                blnReturn = daMain.FindDetails(boMain);
                boMain.UnitNumber = boMain.UnitNumberBasic;
                boMain = (Inventory.BOL.BOMstrItems)base.FindDetails(boMain);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                // blnReturn reflects only the item-row load; the outcome of the price lookup does
                // not change it.
                return blnReturn;
            }

            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindDetails", ex.Message);
                return false;
            }

        }


        #endregion

        #region Save Validation

        /// <summary>
        /// Save Validation
        /// </summary>
        public Boolean SaveValidation(Inventory.BOL.BOMstrItems boMain)
        {
            // Checks run in order and stop at the first failure: privilege, required name, then,
            // unless importing, tax rate, codes, prices and duplicates. The method also writes
            // defaults into boMain, so it changes the object even when it returns false later.
            Boolean blnSave = true;
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

            try
            {

                // Privilege is checked first, with EditMode choosing between add and edit, so a
                // refused save fails before any defaults are written into boMain.
                blnSave = PrivilegeValidation(boMain.PrivilegeValue, boMain.EditMode);
                if (!blnSave) { return false; }

                if (String.IsNullOrEmpty(boMain.ItemCode))
                {
                    // A blank item code defaults to the item number as text; for example,
                    // ItemNumber 57 gives ItemCode "57". This happens before ItemCodeValidation
                    // compares the codes.
                    boMain.ItemCode = boMain.ItemNumber.ToString();
                }

                if (String.IsNullOrEmpty(boMain.ItemName))
                {
                    // Uses error code 4, unlike the code 1 used by the field-comparison checks.
                    BLMaster.objErr.SetError((SByte)4, "SaveValidate", "Name field can not be blank" );
                    return false;
                }

                if (boMain.UnitNumberBasic == 0)
                {
                    // A zero basic unit becomes 1, and a zero UnitNumber then takes that value, so
                    // neither is 0 after these two blocks.
                    boMain.UnitNumberBasic = 1;
                }

                if (boMain.UnitNumber == 0)
                {
                    boMain.UnitNumber = boMain.UnitNumberBasic;
                }

                // Imported rows skip the tax, code, price and duplicate checks and are accepted
                // once privilege and name pass.
                if (!boMain.DataImport)
                {
                    // Each later check runs only while blnSave is still true, so the first failing
                    // check's error is the one left in BLMaster.objErr.
                    blnSave = TaxRateValidation(boMain.GSTRate, null);

                    if (blnSave)
                    {
                        blnSave = ItemCodeValidation(boMain);
                    }
                    if (blnSave)
                    {
                        blnSave = ItemPriceValidation(boMain);
                    }
                    if (blnSave)
                    {
                        // The duplicate check runs last and goes through the data layer, whose
                        // error state is copied across.
                        blnSave = daMain.CheckValuesDuplication(boMain);
                        BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                    }
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Compares the four codes pairwise, returning false with error code 1 at the first equal
        /// pair. A pair is tested only when its left-hand code is non-empty, so blank codes never
        /// clash. For example, ItemCode "A1" with BARCode "A1" fails on the first test, while empty
        /// EAN and PLU codes pass.
        /// </summary>
        public Boolean ItemCodeValidation(Inventory.BOL.BOMstrItems boMain)
        {
            try
            {
                if (!String.IsNullOrEmpty(boMain.ItemCode))
                {
                    if (boMain.ItemCode == boMain.BARCode)
                    {
                        BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", "Item Code and Bar Code are same");
                        return false;
                    }
                    if (boMain.ItemCode == boMain.EANCode)
                    {
                        BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", "Item Code and EAN Code are same");
                        return false;
                    }
                    if (boMain.ItemCode == boMain.PLUCode)
                    {
                        BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", "Item Code and PLU Code are same");
                        return false;
                    }
                }

                // Tested whatever ItemCode holds, so clashes among BAR, EAN and PLU codes are
                // caught on their own.
                if (!String.IsNullOrEmpty(boMain.BARCode))
                {
                    if (boMain.BARCode == boMain.EANCode)
                    {
                        BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", "Bar Code and EAN Code are same");
                        return false;
                    }
                    if (boMain.BARCode == boMain.PLUCode)
                    {
                        BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", "Bar Code and PLU Code are same");
                        return false;
                    }
                }

                if (!String.IsNullOrEmpty(boMain.EANCode))
                {
                    if (boMain.EANCode == boMain.PLUCode)
                    {
                        BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", "EAN Code and PLU Code are same");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)(1), "ItemCodeValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Applies up to three price-ordering rules. Each runs only when its option object exists,
        /// is not Enabled, and its reference price is non-zero. Zero prices count as unset and are
        /// skipped. The method returns at the first violation with error code 1, and when no Sales
        /// options are loaded nothing is checked.
        /// </summary>
        public Boolean ItemPriceValidation(Inventory.BOL.BOMstrItems boMain)
        {
            try
            {
                if (Inventory.BOL.OptionInventory.Sales != null)
                {
                    // With MRPGreater disabled, every non-zero price must not exceed
                    // MaxRetailPrice. For example, MRP 100 with RetailSalesPrice 120 fails, while
                    // a price equal to 100 passes because the test is strict.
                    if (Inventory.BOL.OptionInventory.Sales.MRPGreater != null && !Inventory.BOL.OptionInventory.Sales.MRPGreater.Enabled && boMain.MaxRetailPrice != 0)
                    {
                        if (boMain.MinOperatingPrice != 0 && boMain.MinOperatingPrice > boMain.MaxRetailPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Minimum Operating Price is greater than Max Retail Price"); return false; }
                        if (boMain.BranchSalesPrice != 0 && boMain.BranchSalesPrice > boMain.MaxRetailPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Branch Sales Price is greater than Max Retail Price"); return false; }
                        if (boMain.DealerSalesPrice != 0 && boMain.DealerSalesPrice > boMain.MaxRetailPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Dealer Sales Price is greater than Max Retail Price"); return false; }
                        if (boMain.MemberSalesPrice != 0 && boMain.MemberSalesPrice > boMain.MaxRetailPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Member Sales Price is greater than Max Retail Price"); return false; }
                        if (boMain.RetailSalesPrice != 0 && boMain.RetailSalesPrice > boMain.MaxRetailPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Retail Sales Price is greater than Max Retail Price"); return false; }
                    }
                    // With MOPLess disabled, every non-zero price, MRP included, must be at least
                    // MinOperatingPrice; for example, MOP 50 with DealerSalesPrice 45 fails.
                    if (Inventory.BOL.OptionInventory.Sales.MOPLess != null && !Inventory.BOL.OptionInventory.Sales.MOPLess.Enabled && boMain.MinOperatingPrice != 0)
                    {
                        // This repeats the MRP-versus-MOP comparison from the block above from the
                        // other side, so that pair is caught when either option is disabled.
                        if (boMain.MaxRetailPrice != 0 && boMain.MaxRetailPrice < boMain.MinOperatingPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Max Reatil Price is less than Minimum Operating Price"); return false; }
                        if (boMain.BranchSalesPrice != 0 && boMain.BranchSalesPrice < boMain.MinOperatingPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Branch Sales Price is less than Minimum Operating Price"); return false; }
                        if (boMain.DealerSalesPrice != 0 && boMain.DealerSalesPrice < boMain.MinOperatingPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Dealer Sales Price is less than Minimum Operating Price"); return false; }
                        if (boMain.MemberSalesPrice != 0 && boMain.MemberSalesPrice < boMain.MinOperatingPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Member Sales Price is less than Minimum Operating Price"); return false; }
                        if (boMain.RetailSalesPrice != 0 && boMain.RetailSalesPrice < boMain.MinOperatingPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Retail Sales Price is less than Minimum Operating Price"); return false; }
                    }
                    // With CostLess disabled, the operating price and the four sales prices must
                    // be at least ItemCostPrice; MaxRetailPrice is not compared with cost here.
                    if (Inventory.BOL.OptionInventory.Sales.CostLess != null && !Inventory.BOL.OptionInventory.Sales.CostLess.Enabled && boMain.ItemCostPrice != 0)
                    {
                        if (boMain.MinOperatingPrice != 0 && boMain.MinOperatingPrice < boMain.ItemCostPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Minimum Operating Price is less than Purchase Cost amount"); return false; }
                        if (boMain.BranchSalesPrice != 0 && boMain.BranchSalesPrice < boMain.ItemCostPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Branch Sales Price is less than Purchase Cost amount"); return false; }
                        if (boMain.DealerSalesPrice != 0 && boMain.DealerSalesPrice < boMain.ItemCostPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Dealer Sales Price is less than Purchase Cost amount"); return false; }
                        if (boMain.MemberSalesPrice != 0 && boMain.MemberSalesPrice < boMain.ItemCostPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Member Sales Price is less than Purchase Cost amount"); return false; }
                        if (boMain.RetailSalesPrice != 0 && boMain.RetailSalesPrice < boMain.ItemCostPrice) { BLMaster.objErr.SetError((SByte)  1, "ItemPriceValidation", "Item Retail Sales Price is less than Purchase Cost amount"); return false; }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)(1), "ItemPriceValidation", ex.Message);
                return false;
            }
        }

        #endregion

        #region Deleting Data

        /// <summary>
        /// Delete Details
        /// </summary>
        public Boolean DeleteDetails(Inventory.BOL.BOMstrItems boMain)
        {
            Boolean blnDelete = true;
            String strErrMsg = "";
            Inventory.BOL.BOItemMaster boItemMaster = new Inventory.BOL.BOItemMaster();
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();
            MasterTools.BLL.BLMasterValidation blMaster = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // The in-use message is placed in BLMaster.objErr before validation runs; both
                // branches below then replace objErr with BLMasterValidation.objErr.
                blnDelete = false;
                strErrMsg = "Can not delete Item in use, please rename or disable items";
                 BLMaster.objErr.SetError((SByte) 1, "BLMstrItems : DeleteDetails", strErrMsg);
                
                 // Delete validation works on the generic master view from ToMasterBasic, not on
                 // the BOMstrItems itself.
                 boItemMaster = boMain.ToMasterBasic;

                if (blMaster.DeleteValidation(boItemMaster))
                {
                    // The delete is keyed by ItemNumber alone, and no other field of boMain is
                    // used for it.
                    blnDelete = daMain.DeleteDetails(boMain.ItemNumber);
                    BLMaster.objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                else
                {
                     BLMaster.objErr = MasterTools.BLL.BLMasterValidation.objErr;
                     blnDelete = false;
                }

                return blnDelete;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : DeleteDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Next Key Number

        /// <summary>
        /// Get Next Key Number
        /// </summary>
        public Int64 NextKeyNumber(Inventory.BOL.BOMstrItems boMain)
        {
            // There is no try/catch here, so a data-layer exception reaches the caller instead of
            // being recorded; GenerateBarCode relies on its own catch for this.
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

                return daMain.NextKeyNumber(boMain);
        }

        #endregion

        /// <summary>
        /// Loads the item row only, without prices or codes, and may then prompt for a batch or
        /// unit through SearchUnitBatch.
        /// </summary>
        public Inventory.BOL.BOMstrItems FindItemBatchUnit(Int64 lngKeyNumber)
        {
            Inventory.DAL.DAMstrItems daMstrItems = new Inventory.DAL.DAMstrItems();
            Inventory.BOL.BOMstrItems boMstrItems = new Inventory.BOL.BOMstrItems();

            try
            {
                boMstrItems = daMstrItems.FindDetails(lngKeyNumber);

                // The batch or unit prompt runs only when the loaded object has EditMode set;
                // otherwise the object is returned as the data layer filled it.
                if (boMstrItems.EditMode)
                {
                    SearchUnitBatch(boMstrItems);
                }
                
                return boMstrItems;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindItemBatchUnit", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// One matching row fills the identity, batch and unit fields directly. Several rows go to
        /// EAInventory.SearchItemPlusPrice together with the same object and table. No rows, or a
        /// null table, leave boItem as constructed.
        /// </summary>
        public Inventory.BOL.BOMstrItems FindItemPlusPrice(string strSearchString, bool blnShowStock = false)
        {
            Inventory.BOL.BOMstrItems boItem = new Inventory.BOL.BOMstrItems();

            Inventory.DAL.DAMstrItems daMstrItems = new Inventory.DAL.DAMstrItems();

            DataTable dtbItem = new DataTable(), dtbBatchUnit = new DataTable();
            DataTable dtbResult = new DataTable();
            
            try
            {
                dtbResult = daMstrItems.FindItemPlusPrice(strSearchString,blnShowStock);
  
                if(dtbResult != null)
                {
                    if (dtbResult.Rows.Count == 1)
                    {
                        // Each column of the single row is unboxed through BLCommon; the string
                        // fields pass 250 as the second argument.
                        boItem.ItemNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbResult.Rows[0]["ItemNumber"]);
                        boItem.ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtbResult.Rows[0]["ItemCode"], 250);
                        boItem.ItemName = BasicTools.BLL.BLCommon.UnboxString(dtbResult.Rows[0]["ItemName"], 250);

                        boItem.BatchNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbResult.Rows[0]["BatchNumber"]);
                        boItem.BatchCode = BasicTools.BLL.BLCommon.UnboxString(dtbResult.Rows[0]["BatchCode"], 250);

                        boItem.UnitNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtbResult.Rows[0]["UnitNumber"]);
                        boItem.UnitCode = BasicTools.BLL.BLCommon.UnboxString(dtbResult.Rows[0]["UnitCode"], 250);
                    }
                    else if (dtbResult.Rows.Count > 1)
                    {
                        Inventory.EAL.EAInventory.SearchItemPlusPrice(boItem, dtbResult);
                    }
                }

                // Full details are loaded only when ItemNumber is non-zero at this point; the
                // found flag from FindDetails is ignored, so callers should inspect the returned
                // object.
                if (boItem.ItemNumber != 0)
                { 
                    daMstrItems.FindDetails(boItem);
                }

                    return boItem;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindItemNumber", ex.Message);
                return null;
            }
        }

        #region Finding Details

        /// <summary>
        /// Find Details
        /// </summary>
        public Boolean FindDetails_Code(Inventory.BOL.BOMstrItemBasic boItem)
        {
            // Looks an item up by code. On a miss in textile batch mode, the code is treated as a
            // number, turned into a textile batch code and looked up once more. A found item then
            // goes through SearchUnitBatch to pick a batch or unit if none is set.
            Boolean blnRetItem;
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

            try
            {
                blnRetItem = daMain.FindItemNumber(boItem);
                
                if (!blnRetItem && Inventory.BOL.BOGeneralOption.ItemBatchType == (int)Inventory.BOL.eBatchType.Textile)
                {
                    // boItem.ItemCode is overwritten with the generated code, so the caller sees
                    // the new code even if the second lookup also misses.
                    boItem.ItemCode = BLMstrItemBatch.GenerateTextileBatchCode(BasicTools.BLL.BLCommon.UnboxLongInt(boItem.ItemCode));
                    blnRetItem = daMain.FindItemNumber(boItem);
                }

                if (blnRetItem)
                {
                    SearchUnitBatch(boItem);
                }

                return blnRetItem;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindItemDetails_ItemCode", ex.Message);
                return false;
            }
        }

        public Boolean FindItemDetails_BatchCode(Inventory.BOL.BOMstrItemBatch boItem)
        {
            // The return value is true only when a non-zero BatchNumber is present at the end,
            // whichever route filled it.
            Boolean blnRetItem = false;
            BLMstrItemBatch blBatch = new BLMstrItemBatch();

            try
            {
                // Without an item number, the batch is chosen through the SearchUnitBatch prompt;
                // with one, BLMstrItemBatch looks the batch up for that item.
                if (boItem.ItemNumber == 0)
                {
                    SearchUnitBatch(boItem);
                }
                else
                {
                    blBatch.FindDetails_Code_Item(boItem);
                }

                if (boItem.BatchNumber != 0)
                {
                blnRetItem = true;
                }

                return  blnRetItem;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindItemDetails_BatchCode", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Prompts at most once. When MultipleBatch is on, it fills a zero BatchNumber and never
        /// asks for a unit. Only when batches are off and MultipleUnits is on does it fill a zero
        /// UnitNumber. Values already set are kept, and errors are recorded and swallowed because
        /// the method returns nothing.
        /// </summary>
        public void SearchUnitBatch(Inventory.BOL.BOMstrItemBatch boItem)
        {
            try
            {
                if (Inventory.BOL.BOGeneralOption.MultipleBatch)
                {
                    if (boItem.BatchNumber == 0)
                    {
                        boItem.BatchNumber = Inventory.EAL.EAInventory.SearchItemBatch(boItem);
                    }
                }
                else if (Inventory.BOL.BOGeneralOption.MultipleUnits)
                {
                    if (boItem.UnitNumber == 0)
                    {
                        boItem.UnitNumber = Inventory.EAL.EAInventory.SearchItemUnits(boItem);
                    }
                }
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : SearchUnitBatch", ex.Message);
                return;
            }
        }

        /// <summary>
        /// Unlike most methods here, an exception returns false without touching BLMaster.objErr,
        /// and the data layer's error state is not copied either.
        /// </summary>
        public Boolean FindDetailsFromCode(Inventory.BOL.BOMstrItemBasic boItem)
        {
            Boolean blnSql;
            try
            {
                Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();
                blnSql = daMain.FindDetailsFromCode(boItem);
                return blnSql;
            }
            catch (Exception ex)
            {

                return false;
            }
        }

        #endregion

        /// <summary>
        /// Returns the data layer's answer unchanged and copies its error state into
        /// BLMaster.objErr.
        /// </summary>
        public Boolean CheckNameDuplication( Inventory.BOL.BOMstrItems boMain)
        {
            Boolean blnSql;
            try
            {
                Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();
                blnSql = daMain.CheckNameDuplication(boMain);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return blnSql;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "CheckNameDuplication", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as CheckNameDuplication, calling the data layer's code check instead.
        /// </summary>
        public Boolean CheckCodeDuplication(Inventory.BOL.BOMstrItems boMain)
        {
            Boolean blnSql;
            try
            {
                Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();
                blnSql = daMain.CheckCodeDuplication(boMain);
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return blnSql;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "CheckCodeDuplication", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds two leading columns to the data layer's listing. SlNumber is inserted at ordinal 0
        /// and numbered from 1 in Select() order. GroupItem is then inserted at ordinal 0, which
        /// pushes SlNumber to ordinal 1, and is set to 0 on every row. For three rows the pairs
        /// (GroupItem, SlNumber) are 0,1 then 0,2 then 0,3.
        /// </summary>
        public DataTable ListGroupedItems(Byte bytLising, Int32 intGroupType, Int64 lngGroupElement)
        {
            DataTable dtbSql;
            Int32 intSlNo = 1;
            try
            {
                dtbSql = new Inventory.DAL.DAMstrItems().ListGroupedItems(bytLising, intGroupType, lngGroupElement);
                dtbSql.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                // intSlNo is captured by the lambda and post-incremented, so the numbering runs 1,
                // 2, 3 with no gaps.
                dtbSql.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                
                dtbSql.Columns.Add("GroupItem", typeof(int)).SetOrdinal(0);
                dtbSql.Select().ToList().ForEach(rw => rw["GroupItem"] = 0);

                
              
                return dtbSql;
            }
            catch (Exception ex)
            {
                // Any failure, including a null table from the data layer, returns null without
                // recording an error.
                return null;
            }
        }

        /// <summary>
        /// Guards run in order (item rows, group type, group element), and the first that fails
        /// sets error code 1 and stops the save. A null ItemNumbers table throws and is recorded
        /// through the catch.
        /// </summary>
        public Boolean SaveItemGrouping(Inventory.BOL.BOItemGrouping boGrouping)
        {
            Boolean blnSql = false;
            try
            {
                if (boGrouping.ItemNumbers.Rows.Count == 0) { BLMaster.objErr.SetError((SByte) 1, "SaveItemGrouping", "No items selected"); return false; }
                if (boGrouping.GroupTypeNumber == 0) { BLMaster.objErr.SetError((SByte)1, "SaveItemGrouping", "No group type selected"); return false; }
                if (boGrouping.GroupElementNumber == 0) { BLMaster.objErr.SetError((SByte)1, "SaveItemGrouping", "No group element selected"); return false; }

                // The data layer's result is returned without copying its error state into
                // BLMaster.objErr.
                blnSql = new Inventory.DAL.DAMstrItems().SaveItemGrouping(boGrouping);

                return blnSql;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SaveItemGrouping", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same three guards and messages as SaveItemGrouping, with SaveItemGrouping as
        /// their label, before calling the data layer's ChangeItemSalesTax.
        /// </summary>
        public Boolean ChangeItemSalesTax(Inventory.BOL.BOItemGrouping boGrouping)
        {
            Boolean blnSql = false;
            try
            {
                if (boGrouping.ItemNumbers.Rows.Count == 0) { BLMaster.objErr.SetError((SByte)1, "SaveItemGrouping", "No items selected"); return false; }
                if (boGrouping.GroupTypeNumber == 0) { BLMaster.objErr.SetError((SByte)1, "SaveItemGrouping", "No group type selected"); return false; }
                if (boGrouping.GroupElementNumber == 0) { BLMaster.objErr.SetError((SByte)1, "SaveItemGrouping", "No group element selected"); return false; }

                blnSql = new Inventory.DAL.DAMstrItems().ChangeItemSalesTax(boGrouping);

                return blnSql;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SaveItemGrouping", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// SearchStockPriceList, SearchItemPriceList and SearchItemStockList all follow the
        /// SearchDetails pattern: the table from DAMstrItemDetails on success, or null after
        /// recording the error.
        /// </summary>
        public DataTable SearchStockPriceList()
        {
            DataTable theResult = new DataTable();
            Inventory.DAL.DAMstrItemDetails daMain = new Inventory.DAL.DAMstrItemDetails();

            try
            {
                theResult = daMain.SearchStockPriceList();
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return theResult;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SearchStockPriceList", ex.Message);
                return null;
            }
        }

        public DataTable SearchItemPriceList()
        {
            DataTable theResult = new DataTable();
            Inventory.DAL.DAMstrItemDetails daMain = new Inventory.DAL.DAMstrItemDetails();

            try
            {
                theResult = daMain.SearchItemPriceList();
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return theResult;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SearchStockPriceList", ex.Message);
                return null;
            }
        }

        public DataTable SearchItemStockList()
        {
            DataTable theResult = new DataTable();
            Inventory.DAL.DAMstrItemDetails daMain = new Inventory.DAL.DAMstrItemDetails();

            try
            {
                theResult = daMain.SearchItemStockList();
                BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return theResult;

            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItemDetails : SearchItemStockList", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the data layer's result; its error state is not copied into BLMaster.objErr
        /// here.
        /// </summary>
        public Boolean MasterDataSynchronize()
        {
            Boolean blnReturn = false;
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();
            try
            {
                blnReturn = daMain.MasterDataSynchronize();

                return blnReturn;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, " : MasterDataSynchronize", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A case type of 0 is rejected with false before any database call and without setting an
        /// error; other values are passed through as they are. Exceptions also return false with no
        /// error entry.
        /// </summary>
        public Boolean ChangeItemNameLetterCase(byte byteCaseType)
        {
            Boolean blnReturn = false;
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();

            try
            {
                if (byteCaseType == 0)
                {
                    return false;
                }

                blnReturn = daMain.ChangeItemNameLetterCase(byteCaseType);

                return blnReturn;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region Find Items Price Group

        /// <summary>
        /// Find Items Price Group
        /// </summary>
        public Inventory.BOL.BOPriceCalcNumber FindItemPriceGroup(Int64 lngKeyNumber)
        {
            Inventory.DAL.DAMstrItems daMain = new Inventory.DAL.DAMstrItems();
            Inventory.BOL.BOPriceCalcNumber boMain = new Inventory.BOL.BOPriceCalcNumber();

            try
            {
                boMain = daMain.FindItemPriceGroup(lngKeyNumber);

                return boMain;
            }

            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : FindItemPriceGroup", ex.Message);
                return null;
            }

        }


        #endregion

        /// <summary>
        /// Returns an empty string when EnableBarCode is off, and also on any exception.
        /// </summary>
        public string GenerateBarCode()
        {
            string strBarCode = "", strItemCode = "";
            try
            {
                if (Inventory.BOL.BOGeneralOption.EnableBarCode == true)
                {
                    // The bar code is built from the next key number read through a fresh
                    // BLMstrItems with an empty BOMstrItems, converted to text for
                    // BLMstrItemCodes.GenerateBarCode.
                    strItemCode = new BLMstrItems().NextKeyNumber(new Inventory.BOL.BOMstrItems()).ToString();
                    strBarCode = BLMstrItemCodes.GenerateBarCode(strItemCode);
                }

                return strBarCode;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((SByte)SByte.MinValue, "BLMstrItems : GenerateBarCode", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Does nothing and returns false unless the ItemBatchDefault option is on; exceptions also
        /// return false with no error recorded.
        /// </summary>
        public bool EnableItemBatchByDefault(Int64 lngItemNumber)
        {
            bool blnReturn = false;
            Inventory.DAL.DAMstrItems daMstrItems = new Inventory.DAL.DAMstrItems();
            
            try
            {
                if (Inventory.BOL.BOGeneralOption.ItemBatchDefault)
                {
                    blnReturn = daMstrItems.EnableItemBatchByDefault(lngItemNumber);
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


    }
}
