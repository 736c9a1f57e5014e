/*
 * Handles one line of an inventory transaction grid: it checks each edited cell, fills the line
 * from item, batch, scheme and price-type data, and recomputes the line's amounts. A cell edit
 * comes in two steps. CellValidating accepts or rejects the typed text, then CellEditCompleted
 * runs lookups and calls CellEndEditCalculation, which picks a calculation by detail type and
 * column number. The amount methods form one chain in which each calls the next: gross, discount,
 * special discount, net, tax, cess, KFC, additional cess, discount after tax and total, then
 * commission, wastage or cost by transaction type. Entering the chain at any step therefore
 * refreshes every later figure. Settings come from the inherited transaction state (type, series,
 * price type, options), and two static ledger fields on BOTransInventoryDetails are shared by all
 * rows. Every method records exceptions through objErr.SetError rather than letting them
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounts.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.DAL;
using GeneralTools.BOL;
using TransTools.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;


namespace Inventory.BLL
{
    /// <summary>
    /// Builds on BLTransStockDetails and reads its transaction-level members, such as
    /// TransTypeNumber, TransOptions, TransSeriesType, SpecialDiscRate and the AmountFormat
    /// helpers. Each calculation therefore depends on the transaction those members currently
    /// describe.
    /// </summary>
    public class BLTransInventoryDetails : BLTransStockDetails
    {
        #region Validations

        /// <summary>
        /// Returns whether the text typed into a column may be accepted. Columns 1, 2, 4 and 6 are
        /// handled for every detail type. A second switch then adds checks whose column numbers
        /// differ by detail type. A failure usually leaves its reason in ValidationNote. Some
        /// paths, such as an empty batch outside the option-area batch type, return false with no
        /// note.
        /// </summary>
        public bool CellValidating(BOTransInventoryDetails boMain, int intColumn, string strNewString)
        {
            BOMstrItemBasic boItemBasic = new BOMstrItemBasic();
            int intPLUCheckDigits = 0;
            string strItemCode = "";
            bool blnRet = false;
            bool blnForceCalc = false;
            double dblQuantity = 0;
            double dblUnitPrice = 0;
            long lngLedgerNumber = 0;
            try
            {
                // The note is cleared first, so that a message from an earlier edit of this row is
                // not shown against the new value.
                boMain.ValidationNote = "";
                switch (intColumn)
                {
                    case 1: //Item Code
                        //new plu mechanism
                        strItemCode = strNewString.Trim();
                        // Scanned price-lookup labels are recognised only by their exact length.
                        // The test uses the untrimmed text, so stray spaces stop a label from
                        // being parsed as one.
                        if (strNewString.Length == BOGeneralOption.PLUCodeLength)
                        {
                            // The leading BarCodeLength characters are the item code used for the
                            // lookup below. The rest of the label carries the check digits and the
                            // mass.
                            strItemCode = strNewString.Substring(0, BOGeneralOption.BarCodeLength);

                            // Here intPLUCheckDigits holds an offset: the mass field starts after
                            // the code and the check digits. For example, with a code length of 7
                            // and 1 check digit, the mass is read from position 8 for
                            // PLUMassLength characters.
                            intPLUCheckDigits = BOGeneralOption.BarCodeLength + BOGeneralOption.PLUCheckDigits;
                            dblQuantity = BLCommon.UnboxDouble(strNewString.Substring(intPLUCheckDigits, BOGeneralOption.PLUMassLength));

                            // The same variable is now reused to hold the value of the check-digit
                            // field rather than an offset. When that value equals PLUDigitWeight,
                            // the mass is taken as grams and divided by 1000. For example, 01250
                            // becomes 1.25.
                            intPLUCheckDigits = BLCommon.UnboxInteger(strNewString.Substring(BOGeneralOption.BarCodeLength, BOGeneralOption.PLUCheckDigits));
                            if (BOGeneralOption.PLUDigitWeight == intPLUCheckDigits)
                            {
                                dblQuantity = dblQuantity / 1000;
                            }
                            // The parsed weight goes onto the row at once. For sales and kitchen
                            // orders it is kept below, because the default quantity replaces only
                            // a zero.
                            boMain.ItemQuantity = dblQuantity;
                        }
                        // These steps run in order. The item code search fills the prices that the
                        // scheme search reads. The detail flags and salesman are filled in even
                        // when the code is not found. The scheme search runs only for a found item,
                        // after the price type discount and quantity are set, and may overwrite the
                        // unit price.
                        blnRet = SearchItemCode(boMain, strItemCode);
                        SearchItemDetails(boMain);
                        AutoSelectSalesman(boMain);
                        if (blnRet)
                        {
                            // Only sales and kitchen-order lines take their discount rate from the
                            // price type and get a default quantity. Other transaction types keep
                            // whatever quantity is already on the row.
                            if (TransTypeNumber == BOGlobal.TRANS_SALES || TransTypeNumber == BOGlobal.TRANS_KOT_ORDER)
                            {
                                boMain.ItemDiscRate = SelectPriceTypeRates(boMain);
                                if (dblQuantity == 0)
                                    dblQuantity = TransOptions.DefaultQuanty;
                                boMain.ItemQuantity = dblQuantity;
                            }
                            SearchItemSchemeDetails(boMain, 1);
                            CalculateUnitPrice(boMain);
                        }
                        else
                        {
                            boMain.ValidationNote = "Item code not found";
                        }
                        break;
                    case 2: //Item Name
                        blnRet = true;
                        break;
                    case 4: //Item Batch
                        // An empty batch is accepted only when batches are chosen in the option
                        // area, and then the batch fields are cleared. With any other batch type
                        // an empty value leaves the result false.
                        if (String.IsNullOrEmpty(strNewString))
                        {
                            if (BOGeneralOption.ItemBatchType == BOMstrItems.BATCH_OPTAREA)
                            {
                                boMain.BatchCode = "";
                                boMain.BatchName = "";
                                boMain.BatchNumber = 0;
                                blnRet = true;
                            }
                        }
                        else
                        {
                            // A batch that is found can carry its own prices, so the unit price
                            // and the chain that depends on it are recomputed only on success.
                            blnRet = SearchBatchCode(boMain, strNewString);
                            if (blnRet)
                            {
                                CalculateUnitPrice(boMain);
                            }
                            else
                            {
                                boMain.ValidationNote = "Invalid batch code";
                            }
                        }
                        break;
                    // The result is whatever SearchHSNCode returns for the typed code.
                    case 6: //HSN Code
                        blnRet = SearchHSNCode(boMain, strNewString);
                        break;
                    // Columns with no rule in the first switch are accepted here. They can still
                    // be rejected by the type-specific switch below, which overwrites the result.
                    default:
                        blnRet = true;
                        break;
                }
                // The comparison uses the exact runtime type, so a class derived from one of these
                // detail types matches none of the branches and keeps only the result of the first
                // switch.
                if (boMain.GetType() == typeof(BOTransStockDetails))
                {
                    switch (intColumn)
                    {
                        // The stock batch column is checked only when batches are picked in the
                        // grid and the item has batches enabled. In every other case it is
                        // accepted.
                        case 8: //Stock Batch
                            blnRet = true;
                            if ((ItemBatchType == BOMstrItems.BATCH_GRID) && boMain.OptBatchEnabled)
                            {
                                blnRet = SearchBatchCode(boMain, strNewString);
                            }
                            break;
                        case 11: //Quantity
                            blnRet = ItemQuantityValidation(boMain, strNewString);
                            break;
                        case 12: //Unit Price
                            dblUnitPrice = BLCommon.UnboxDouble(strNewString);
                            blnRet = UnitPriceValidation(boMain, dblUnitPrice);
                            break;
                    }
                }
                else if (boMain.GetType() == typeof(BOTransPurchGroupDetails))
                {
                    // Purchase-group rows number their columns differently from stock rows, so
                    // quantity is column 10 here instead of 11.
                    switch (intColumn)
                    {
                        case 9: //Stock Batch
                            blnRet = true;
                            if ((ItemBatchType == BOMstrItems.BATCH_GRID) && boMain.OptBatchEnabled)
                            {
                                blnRet = SearchBatchCode(boMain, strNewString);
                            }
                            break;
                        case 10: //Quantity                            
                            blnRet = ItemQuantityValidation(boMain, strNewString);
                            break;
                        case 12: //Unit Price
                            dblUnitPrice = BLCommon.UnboxDouble(strNewString);
                            blnRet = UnitPriceValidation(boMain, dblUnitPrice);
                            break;
                        // The price checked for this column is the typed value after
                        // CalculatePriceInclusive adds the item's tax rates to it.
                        case 13: //Unit Price Inc.
                            dblUnitPrice = BLCommon.UnboxDouble(strNewString);
                            dblUnitPrice = CalculatePriceInclusive(boMain, dblUnitPrice);
                            blnRet = UnitPriceValidation(boMain, dblUnitPrice);
                            break;
                        // ItemDiscountFormula turns a chained discount text such as 10+5 into one
                        // equivalent rate on the row.
                        case 15: //Disc Formula
                            blnRet = ItemDiscountFormula(boMain, strNewString);
                            break;
                        // A valid rate is only cached on the row. CalculateTaxAmount copies it
                        // into SalesTaxRate when the end-edit step for this column runs.
                        case 20: //Tax Rate
                            blnRet = ItemTaxRateValidation(boMain, strNewString);
                            break;
                        // Only the cache is set here. CalculateAdditionalCessAmount copies it into
                        // AddCessRate for non-English series during the end-edit step.
                        case 24: //Additional Cess
                            boMain.AddCessCache = BLCommon.UnboxDouble(strNewString);
                            blnRet = true;
                            break;
                    }
                }
                else if (boMain.GetType() == typeof(BOTransSalesGroupDetails))
                {
                    // Sales-group rows also record the typed price as ItemDefaultPrice. That value
                    // is the base price that SearchItemSchemeDetails and SeriesTypeChanged start
                    // from.
                    switch (intColumn)
                    {
                        case 9: //Stock Batch
                            blnRet = true;
                            if ((ItemBatchType == BOMstrItems.BATCH_GRID) && boMain.OptBatchEnabled)
                            {
                                blnRet = SearchBatchCode(boMain, strNewString);
                                if (!blnRet)
                                {
                                    boMain.ValidationNote = "Invalid MRP batch";
                                }
                            }
                            break;
                        case 10: //Quantity
                            // The raw text is stored before any evaluation, so the row keeps the
                            // expression the user typed, such as 3*4, alongside the computed
                            // quantity.
                            boMain.QuantityFormula = strNewString;
                            blnForceCalc = ItemQuantityFormula(boMain, strNewString);
                            if (blnForceCalc)
                            {
                                // DataTable.Compute evaluates the arithmetic text, so 3*4 becomes
                                // 12. This happens only when ItemQuantityFormula has accepted the
                                // text as a formula containing "*".
                                System.Data.DataTable dt = new System.Data.DataTable();
                                strNewString = dt.Compute(strNewString, null).ToString();
                            }
                            blnRet = ItemQuantityValidation(boMain, strNewString);
                            if (blnRet)
                            {
                                // The quantity is written only after validation passes. A rejected
                                // value leaves the previous quantity on the row.
                                boMain.ItemQuantity = BLCommon.UnboxDouble(strNewString);
                            }
                            break;
                        case 12: //Unit Price
                            dblUnitPrice = BLCommon.UnboxDouble(strNewString);
                            blnRet = UnitPriceValidation(boMain, dblUnitPrice);
                            if (blnRet)
                            {
                                boMain.ItemDefaultPrice = dblUnitPrice;
                            }
                            break;
                        case 13: //Unit Price Inc.
                            dblUnitPrice = BLCommon.UnboxDouble(strNewString);
                            dblUnitPrice = CalculatePriceInclusive(boMain, dblUnitPrice);
                            blnRet = UnitPriceValidation(boMain, dblUnitPrice);
                            if (blnRet)
                            {
                                boMain.ItemDefaultPrice = dblUnitPrice;
                            }
                            break;
                        case 22: //Tax Rate
                            blnRet = ItemTaxRateValidation(boMain, strNewString);
                            break;
                        case 26: //Additional Cess
                            boMain.AddCessCache = BLCommon.UnboxDouble(strNewString);
                            blnRet = true;
                            break;
                        // An empty ledger code clears the row's ledger and is accepted. A code
                        // that is not found sets the ledger to 0 and fails with a note.
                        case 32: //LedgerCode
                            if (String.IsNullOrEmpty(strNewString))
                            {
                                lngLedgerNumber = 0;
                                blnRet = true;
                            }
                            else
                            {
                                BLMstrLedger objBLLedger = new BLMstrLedger();
                                lngLedgerNumber = objBLLedger.FindLedgerNumber(strNewString);
                                if (lngLedgerNumber == 0)
                                {
                                    blnRet = false;
                                    boMain.ValidationNote = "Ledger code '" + strNewString + "'not found";
                                }
                                else
                                {
                                    // These fields are static on BOTransInventoryDetails, so a
                                    // ledger found for one row becomes the value that
                                    // AutoSelectSalesman gives to later rows that have no ledger
                                    // of their own.
                                    BOTransInventoryDetails.LedgerCodeAuto = strNewString;
                                    BOTransInventoryDetails.LedgerNumberAuto = lngLedgerNumber;
                                }
                            }
                            // The row's ledger number is written on every path, so a failed lookup
                            // leaves 0 on the row rather than the old value.
                            boMain.LedgerNumber = lngLedgerNumber;
                            break;
                    }
                }
            }
            catch (Exception er)
            {
                // Any exception is recorded and turned into a rejected value, so the grid sees a
                // failed validation instead of an error.
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CellValidating", er.Message);
                blnRet = false;
            }
            return blnRet;
        }

        #endregion

        #region Common Functions

        /// <summary>
        /// Runs after a cell value has been accepted. It finishes lookups that need the committed
        /// value, then always hands the column to CellEndEditCalculation.
        /// </summary>
        public void CellEditCompleted(BOTransInventoryDetails boMain, int intColumn)
        {
            long lngItemNumber = 0;
            bool blnRet = false;
            try
            {
                switch (intColumn)
                {
                    // An item picked by name already has its ItemNumber set, so the batch and unit
                    // price are looked up by number. The scheme, detail, price and salesman steps
                    // run only when that lookup succeeds.
                    case 2: //Item Name
                        lngItemNumber = boMain.ItemNumber;
                        blnRet = SearchItemBatchUnitPrice(boMain, lngItemNumber);
                        if (blnRet)
                        {
                            if (TransTypeNumber == BOGlobal.TRANS_SALES || TransTypeNumber == BOGlobal.TRANS_KOT_ORDER)
                            {
                                boMain.ItemDiscRate = SelectPriceTypeRates(boMain);
                                // Unlike a scanned code, an item chosen by name always gets the
                                // default quantity for sales and kitchen orders, replacing any
                                // quantity already on the row.
                                boMain.ItemQuantity = TransOptions.DefaultQuanty;
                            }
                            // The scheme search runs before SearchItemDetails here, the reverse of
                            // the order used for item codes in CellValidating.
                            SearchItemSchemeDetails(boMain, 1);
                            SearchItemDetails(boMain);
                            CalculateUnitPrice(boMain);
                            AutoSelectSalesman(boMain);
                        }
                        // The stock is refreshed even when the lookup failed, using whatever item
                        // and batch numbers the row holds.
                        if (TransOptions.ShowItemStock)
                        {
                            boMain.CurrentStock = new BLMstrItemDetails().FindBatchStock(boMain.ItemNumber, boMain.BatchNumber);
                        }
                        break;
                    case 1: //Item Code
                        break;
                }
                if (boMain.GetType() == typeof(BOTransSalesGroupDetails))
                {
                    switch (intColumn)
                    {
                        // A quantity change on a sales row repeats the scheme search with source
                        // 2. That skips the ledger-specific price, which is tried only for source
                        // 1, and applies quantity-based item schemes.
                        case 10: //Quantity
                            SearchItemSchemeDetails(boMain, 2);
                            CalculateUnitPrice(boMain);
                            break;
                    }
                }
                // This runs for every column, so a sales quantity edit recalculates the unit price
                // above and then the gross amount again here.
                CellEndEditCalculation(boMain, intColumn);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CellEditCompleted", er.Message);
            }
        }

        /// <summary>
        /// Maps a column to the point where the calculation chain should start. Any step called
        /// here runs all the steps after it. Column numbers mean different fields for each detail
        /// type.
        /// </summary>
        public void CellEndEditCalculation(BOTransInventoryDetails boMain, int intColumn)
        {
            try
            {
                // Stock rows only recompute amounts for quantity and unit price. Edits to other
                // columns need no recalculation.
                if (boMain.GetType() == typeof(BOTransStockDetails))
                {
                    switch (intColumn)
                    {
                        case 11: //Quantity
                            CalculateGrossAmount(boMain);
                            break;
                        case 12: //Unit Price
                            CalculateUnitPrice(boMain);
                            break;
                    }
                }
                else if (boMain.GetType() == typeof(BOTransPurchGroupDetails))
                {
                    switch (intColumn)
                    {
                        // Free quantity affects only the stock quantity, but it goes through the
                        // gross step so that stock and all later amounts are refreshed together.
                        case 10: //Quantity
                        case 11: //Free Qty
                            CalculateGrossAmount(boMain);
                            break;
                        case 12: //Unit Price
                            // Editing the unit price column derives ItemUnitPrice from
                            // ItemNetPrice by removing tax. The inclusive column below goes the
                            // other way, adding tax to ItemUnitPrice.
                            boMain.ItemUnitPrice = CalculatePriceExclusive(boMain, boMain.ItemNetPrice);
                            CalculateUnitPrice(boMain);
                            break;
                        case 13: //Unit Price Inc.
                            boMain.ItemNetPrice = CalculatePriceInclusive(boMain, boMain.ItemUnitPrice);
                            CalculateUnitPrice(boMain);
                            break;
                        // A typed gross amount is worked back into a unit price first, and the
                        // discount chain then runs from the typed gross.
                        case 14: //Gross Amount
                            CalculateGrossReverse(boMain);
                            CalculateDiscAmount(boMain);
                            break;
                        case 15: //Disc Amount
                            CalculateDiscAmount(boMain);
                            break;
                        case 16: //Disc Rate
                            CalculateDiscRate(boMain);
                            break;
                        // Both special discount columns run the same step. That step takes the
                        // rate from the transaction-level SpecialDiscRate, so a value typed into
                        // either column is replaced.
                        case 17: //Special Disc Rate
                            CalculateSpecialDiscount(boMain);
                            break;
                        case 18: //Special Disc Amount
                            CalculateSpecialDiscount(boMain);
                            break;
                        case 19: //Tax Amount
                            CalculateTaxAmount(boMain);
                            break;
                        case 20: //Tax Rate
                            CalculateTaxAmount(boMain);
                            break;
                        case 21: //Cess Amount
                            CalculateCessAmount(boMain);
                            break;
                        case 22: //Cess Rate
                            CalculateCessAmount(boMain);
                            break;
                        case 23: //Total Amount
                            CalculateTotalAmount(boMain);
                            break;
                        case 24: //Additional Cess
                            CalculateAdditionalCessAmount(boMain);
                            break;
                        case 25: //Total Amount
                            CalculateTotalAmount(boMain);
                            break;
                        // Both after-tax discount columns pass their column number on. Only column
                        // 26 forces the amount to be recomputed from the rate.
                        case 26: //Disc Rate After Tax
                        case 27: //Disc Amount After Tax
                            CalculateDiscountAfterTax(boMain, intColumn);
                            break;
                    }
                }
                else if (boMain.GetType() == typeof(BOTransSalesGroupDetails))
                {
                    switch (intColumn)
                    {
                        // A new price type reselects price, discount, incentive and commission
                        // rates, then recomputes from the unit price onward.
                        case 8: //Price Type
                            SelectPriceTypePrice(boMain);
                            CalculateUnitPrice(boMain);
                            break;
                        case 10: //Quantity
                        case 11: //Free Qty
                            CalculateGrossAmount(boMain);
                            break;
                        case 12: //Unit Price
                            boMain.ItemUnitPrice = CalculatePriceExclusive(boMain, boMain.ItemNetPrice);
                            CalculateUnitPrice(boMain);
                            break;
                        case 13: //Unit Price Inc.
                            boMain.ItemNetPrice = CalculatePriceInclusive(boMain, boMain.ItemUnitPrice);
                            CalculateUnitPrice(boMain);
                            break;
                        case 14: //Net Unit Price
                            CalculateUnitPrice(boMain);
                            break;
                        case 15: //Gross Amount
                            CalculateGrossAmount(boMain);
                            break;
                        // Column 15 recomputes gross from quantity and price. Column 16 instead
                        // treats the typed gross as fixed and derives the unit price from it.
                        case 16: //Gross Amount
                            CalculateGrossReverse(boMain);
                            CalculateDiscAmount(boMain);
                            break;
                        case 17: //Disc Amount
                            CalculateDiscAmount(boMain);
                            break;
                        case 18: //Disc Rate
                            CalculateDiscRate(boMain);
                            break;
                        case 19: //Special Disc Rate
                            CalculateSpecialDiscount(boMain);
                            break;
                        case 20: //Special Disc Amount
                            CalculateSpecialDiscount(boMain);
                            break;
                        case 21: //Tax Amount
                            CalculateTaxAmount(boMain);
                            break;
                        case 22: //Tax Rate
                            CalculateTaxAmount(boMain);
                            break;
                        case 23: //Cess Amount
                            CalculateCessAmount(boMain);
                            break;
                        case 24: //Cess Rate
                            CalculateCessAmount(boMain);
                            break;
                        case 25: //Total Amount
                            CalculateTotalAmount(boMain);
                            break;
                        case 26: //Additional Cess
                            CalculateAdditionalCessAmount(boMain);
                            break;
                        case 27: //Total Amount
                            CalculateTotalAmount(boMain);
                            break;
                        // Editing either the commission rate or the commission amount recomputes
                        // both incentive and commission from their rates. A typed commission
                        // amount is therefore replaced.
                        case 30: //Comm Rate
                        case 31: //Comm Amount
                            CalculateSalesCommission(boMain);
                            break;
                        // The service amount is recomputed here from cost or unit price times
                        // quantity. CalculateUnitPrice uses cost alone.
                        case 40:
                            CalculateServiceAmount(boMain);
                            break;
                    }
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CellEndEditCalculation", er.Message);
            }
        }

        /// <summary>
        /// Applies a customer-specific price or an item scheme to the row. Source 1 is used when an
        /// item is first entered, and 2 when a sales quantity changes. The ledger price is tried
        /// only for source 1, and item schemes only when no ledger price was found on a sales
        /// transaction.
        /// </summary>
        public void SearchItemSchemeDetails(BOTransInventoryDetails boMain, byte blnCallSource = 0)
        {
            double dblUnitPrice = 0, dblDiscRate = 0;
            bool blnSchemeUnitPriceFound = false;
            BOItemScheme boMainScheme = new BOItemScheme();
            BLMstrSchemes objBLMstScheme = new BLMstrSchemes();
            BLLedgerItemPrice objBLLedgerItemPrice = new BLLedgerItemPrice();
            try
            {
                // The price starts as the row's default price. When no scheme price is found, a
                // zero discount still reapplies that default price below.
                dblUnitPrice = boMain.ItemDefaultPrice;
                boMainScheme.ItemNumber = boMain.ItemNumber;
                boMainScheme.LedgerNumber = LedgerNumberDebtor;
                // Customer-specific prices need both the option and a debtor ledger on the
                // transaction. Cash sales with ledger 0 go straight to item schemes.
                if (BOGeneralOption.SchemeCustomerPrice && boMainScheme.LedgerNumber != 0)
                {
                    if (blnCallSource == 1)
                    {
                        //ledger specific Price Scheme
                        if (objBLLedgerItemPrice.SearchSchemeItemPrice(boMainScheme))
                        {
                            // A found ledger price marks the search as done even when its price is
                            // 0. In that case no price is applied and item schemes are not tried.
                            blnSchemeUnitPriceFound = true;
                            dblUnitPrice = boMainScheme.SchemePrice;

                            if (dblUnitPrice != 0)
                            {
                                CalculateItemUnitPrice(boMain, dblUnitPrice);
                            }
                        }
                    }
                }
                // Item schemes apply only to sales and only when the ledger price search did not
                // find anything.
                if (!blnSchemeUnitPriceFound && TransTypeNumber == BOGlobal.TRANS_SALES)
                {
                    if (BOGeneralOption.SchemeItemWisePrice || BOGeneralOption.SchemeItemWiseFree)
                    {
                        boMainScheme.ItemQuantity = boMain.ItemQuantity;
                        boMainScheme.ItemGroupNumber = boMain.ItemGroupNumber;
                        boMainScheme.TransactionDate = BOGlobal.DateToday;

                        if (objBLMstScheme.SearchSchemeItemPrice(boMainScheme))
                        {
                            dblUnitPrice = boMainScheme.SchemePrice;
                            dblDiscRate = boMainScheme.SchemeDiscount;
                        }
                        // The discount is written even when no scheme matched. A row then gets a
                        // rate of 0, replacing any rate set earlier by the price type.
                        boMain.ItemDiscRate = dblDiscRate;
                        boMain.DiscRateRetail = dblDiscRate;
                        // A scheme discount and a scheme price are not both applied. With a
                        // discount, the unit price stays as it is and only the rate changes. With
                        // no discount, the unit price is recalculated from the scheme or default
                        // price. For example, a scheme price of 90 with 0% discount sets the price
                        // from 90.
                        if (dblDiscRate == 0)
                        {
                            if (dblUnitPrice != 0)
                            {
                                CalculateItemUnitPrice(boMain, dblUnitPrice);
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SearchItemSchemeDetails", er.Message);
            }
        }

        /// <summary>
        /// Copies the item master's permissions and extras onto the row. The Opt flags copied here
        /// are the per-item overrides that UnitPriceValidation and ItemQuantityValidation use to
        /// allow prices or stock that the transaction options would reject.
        /// </summary>
        public void SearchItemDetails(BOTransInventoryDetails boMain)
        {
            BOMstrItemDetails boInvDetails = new BOMstrItemDetails();
            DAMstrItemDetails objDAMstrItemDetails = new DAMstrItemDetails();
            try
            {
                // The lookup uses only ItemNumber, so it must run after the item code or name
                // search has set that number.
                boInvDetails = objDAMstrItemDetails.FindDetails(boMain.ItemNumber);

                boMain.OptItmCostLess = BLCommon.CheckStateToBool(boInvDetails.LetCostLess);
                boMain.OptItmMRPGreater = BLCommon.CheckStateToBool(boInvDetails.LetMRPGreater);
                boMain.OptItmMOPLess = BLCommon.CheckStateToBool(boInvDetails.LetMOPLess);
                boMain.OptItmUnderStock = BLCommon.CheckStateToBool(boInvDetails.LetZeroStock);
                boMain.OptBatchEnabled = BLCommon.CheckStateToBool(boInvDetails.BatchEnabled);
                boMain.OptBatchCount = boInvDetails.BatchListCount;
                boMain.ServiceRate = boInvDetails.SalesExpense;
                boMain.ItemDescription = boInvDetails.ItemDescription;
                boMain.ItemLocation = boInvDetails.ItemLocation;
                // The row's ledger becomes the item's supplier ledger. AutoSelectSalesman fills in
                // the shared automatic ledger only when this leaves 0.
                boMain.LedgerNumber = boInvDetails.LedgerNumberSupplier;
                if (TransOptions.SalesExpFromMaster)
                {
                    boMain.SalesExpRate = boInvDetails.SalesExpense;
                }
                if (TransOptions.OtherExpFromMaster)
                {
                    boMain.OtherExpRate = boInvDetails.OtherExpenses;
                }
                // Stock is fetched when it is shown, and also when under-stock entry is not
                // allowed. ItemQuantityValidation compares outward quantities against
                // CurrentStock, so the check needs a current figure.
                if (TransOptions.ShowItemStock || !TransOptions.UnderStock.Enabled)
                {
                    boMain.CurrentStock = new BLMstrItemDetails().FindBatchStock(boMain.ItemNumber, boMain.BatchNumber);
                }
                // A series mismatch only leaves a note here and does not fail the lookup.
                // RowItemValidations turns the same condition into an error.
                if (TransOptions.SameSeriesOnly && boInvDetails.SeriesNumber != TransSeriesNumber)
                {
                    boMain.ValidationNote = "Only same series item can be entered";
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SearchItemDetails", er.Message);
            }
        }

        /// <summary>
        /// Picks the discount rate for the row's price type and returns it without changing the
        /// price. For sales it also sets the incentive and commission rates.
        /// </summary>
        public double SelectPriceTypeRates(BOTransInventoryDetails boItmTrans)
        {
            byte intPriceType = 0;
            double dblSalesPrice = 0, dblDiscRate = 0, dblIncentiveRate = 0, dblCommRate = 0;
            try
            {
                // A row with price type 0 uses the transaction's price type.
                intPriceType = boItmTrans.PriceTypeNumber;
                if (intPriceType == 0)
                {
                    intPriceType = TransPriceType;
                }

                switch (intPriceType)
                {
                    // Purchase and cost price types carry no discount, incentive or commission
                    // rates, so all three stay 0.
                    case BOMstrItems.PRICETYPE_PURCHASE: //Purchase cache
                        dblSalesPrice = boItmTrans.PurchasePrice;
                        break;
                    case BOMstrItems.PRICETYPE_COST: //Cost
                        dblSalesPrice = boItmTrans.ItemCostAmount;
                        break;
                    case BOMstrItems.PRICETYPE_OPERATING: //Operating
                        dblSalesPrice = boItmTrans.MinOperatingPrice;
                        dblDiscRate = boItmTrans.DiscRateMinPrice;
                        dblIncentiveRate = boItmTrans.IncenRateMinPrice;
                        dblCommRate = boItmTrans.CommRateMinPrice;
                        break;
                    case BOMstrItems.PRICETYPE_BRANCH: //Branch
                        dblSalesPrice = boItmTrans.BranchSalesPrice;
                        dblDiscRate = boItmTrans.DiscRateBranch;
                        dblIncentiveRate = boItmTrans.IncenRateBranch;
                        dblCommRate = boItmTrans.CommRateBranch;
                        break;
                    case BOMstrItems.PRICETYPE_DEALER: //Dealer
                        dblSalesPrice = boItmTrans.DealerSalesPrice;
                        dblDiscRate = boItmTrans.DiscRateDealer;
                        dblIncentiveRate = boItmTrans.IncenRateDealer;
                        dblCommRate = boItmTrans.CommRateDealer;
                        break;
                    case BOMstrItems.PRICETYPE_MEMBER: //Member
                        dblSalesPrice = boItmTrans.MemberSalesPrice;
                        dblDiscRate = boItmTrans.DiscRateMember;
                        dblIncentiveRate = boItmTrans.IncenRateMember;
                        dblCommRate = boItmTrans.CommRateMember;
                        break;
                    case BOMstrItems.PRICETYPE_CUSTOMER: //Customer
                        dblSalesPrice = boItmTrans.RetailSalesPrice;
                        dblDiscRate = boItmTrans.DiscRateRetail;
                        dblIncentiveRate = boItmTrans.IncenRateRetail;
                        dblCommRate = boItmTrans.CommRateRetail;
                        break;
                    case BOMstrItems.PRICETYPE_MRP: //MRP
                        dblSalesPrice = boItmTrans.MaxRetailPrice;
                        dblDiscRate = boItmTrans.DiscRateMaxPrice;
                        dblIncentiveRate = boItmTrans.IncenRateMaxPrice;
                        dblCommRate = boItmTrans.CommRateMaxPrice;
                        break;
                    // Any unlisted price type number takes the customer price and rates, the same
                    // as PRICETYPE_CUSTOMER.
                    default: //Used for customer wise price change calculation
                        dblSalesPrice = boItmTrans.RetailSalesPrice;
                        dblDiscRate = boItmTrans.DiscRateRetail;
                        dblIncentiveRate = boItmTrans.IncenRateRetail;
                        dblCommRate = boItmTrans.CommRateRetail;
                        break;
                }
                // Incentive and commission rates are written only for sales. Kitchen orders get
                // the discount rate but keep their existing incentive and commission rates.
                if (TransTypeNumber == BOGlobal.TRANS_SALES)
                {
                    boItmTrans.ItemIncenRate = dblIncentiveRate;
                    boItmTrans.ItemCommRate = dblCommRate;

                }
                return dblDiscRate;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SelectPriceTypeRates", er.Message);
                return 0;
            }
        }

        /// <summary>
        /// Removes tax from a tax-inclusive price using one combined rate of GST, cess and KFC. It
        /// returns 0 on an exception.
        /// </summary>
        public double CalculatePriceExclusive(BOTransInventoryDetails boItem, double dblPriceInclude)
        {
            double dbltaxrate = 0, dblCessRate = 0, dblKFCRate = 0, dblAdditionalCessRate = 0, dblPriceExclude = 0;
            try
            {
                dblPriceExclude = dblPriceInclude;
                dbltaxrate = boItem.SalesTaxRate;
                
                dblCessRate = boItem.ItemCessRate;
                dblKFCRate = boItem.ItemKFCRate;
                dblAdditionalCessRate = boItem.AddCessRate;
                
                // The three rates are added and applied together rather than one after another.
                // For example, 18% GST plus 1% cess divides by 1.19.
                dbltaxrate = dbltaxrate + dblCessRate + dblKFCRate;
                if (dbltaxrate != 0)
                {
                    // The flat additional cess is taken off only when the price is larger than it,
                    // so a small price is never taken below 0 by this step.
                    if (dblPriceInclude > dblAdditionalCessRate)
                    { 
                        dblPriceInclude = dblPriceInclude - dblAdditionalCessRate;
                    }
                    // For example, with an additional cess of 10 and a combined rate of 18%, an
                    // inclusive price of 128 becomes 118, and 118 / 1.18 gives 100. When the
                    // combined rate is 0, the price is returned as entered and the additional cess
                    // is not removed.
                    dblPriceExclude = dblPriceInclude / (1 + (dbltaxrate / 100));
                }

                dblPriceExclude = AmountFormatPrice(dblPriceExclude);
                return dblPriceExclude;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculatePriceExclusive", er.Message);
                return 0;
            }
        }

        /// <summary>
        /// This adds GST, cess and KFC to an exclusive price as one combined percentage. For
        /// example, 100 at 18% gives 118. The additional cess is then added as a flat amount.
        /// </summary>
        public double CalculatePriceInclusive(BOTransInventoryDetails boItem, double dblPriceExclude)
        {
            double dbltaxrate = 0, dblCessRate = 0, dblKFCRate = 0, dblAdditionalCessRate = 0, dblPriceInclude = 0;
            try
            {
                dblPriceInclude = dblPriceExclude;
                dbltaxrate = boItem.SalesTaxRate;
                
                dblCessRate = boItem.ItemCessRate;
                dblKFCRate = boItem.ItemKFCRate;
                dblAdditionalCessRate = boItem.AddCessRate;
                
                dbltaxrate = dbltaxrate + dblCessRate + dblKFCRate;
                // With a combined rate of 0 nothing is added, including the flat additional cess,
                // so the inclusive price equals the exclusive one.
                if (dbltaxrate != 0)
                {
                    dblPriceInclude = dblPriceExclude + ((dblPriceExclude * dbltaxrate) / 100) + dblAdditionalCessRate;
                }
                dblPriceInclude = AmountFormatPrice(dblPriceInclude);
                return dblPriceInclude;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculatePriceInclusive", er.Message);
                return 0;
            }
        }

        /// <summary>
        /// The usual entry point after a price changes. It sets the display price and the net unit
        /// price, runs the whole amount chain through CalculateGrossAmount, and then sets the
        /// service amount.
        /// </summary>
        public void CalculateUnitPrice(BOTransInventoryDetails boMain)
        {
            try
            {
                // The sales price shown on the row is always the retail price, whatever price type
                // fixed the unit price.
                boMain.ItemSalesPrice = AmountFormatPrice(boMain.RetailSalesPrice);
                // The net unit price is the unit price plus any extra price per unit. For example,
                // 100 + 5 gives 105, and gross is computed from this figure.
                boMain.NetUnitPrice = AmountFormatPrice(boMain.ItemUnitPrice + boMain.ExtraPrice);
                CalculateGrossAmount(boMain);
                // This service amount uses cost times service rate without quantity. Column 40 on
                // sales rows recomputes it with quantity through CalculateServiceAmount.
                boMain.ServiceAmount = BLCommon.AmountRound((boMain.ItemCostAmount * boMain.ServiceRate) / 100);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateUnitPrice", er.Message);
            }
        }

        /// <summary>
        /// Computes gross from quantity, net unit price and volume, sets the per-quantity expense
        /// amounts, and then starts the discount chain.
        /// </summary>
        public void CalculateGrossAmount(BOTransInventoryDetails boMain)
        {
            double dblVolQty = 1;
            try
            {
                //Volume Quantity
                if (BOGeneralOption.VolumeBasedPrice)
                {
                    // With volume pricing on, a volume quantity of 0 counts as 1, so a row without
                    // a volume still gets a gross amount.
                    dblVolQty = boMain.VolumeQuantity;
                    if (dblVolQty == 0)
                    {
                        dblVolQty = 1;
                    }
                }

                // Stock quantity is refreshed on every gross calculation, so quantity and
                // free-quantity edits both reach it.
                CalculateStockQuantity(boMain);
                if (boMain.ItemNumber != 0)
                {
                    // For example, quantity 2 at a net unit price of 105 with volume 1 gives a
                    // gross of 210 before formatting. A row with no item gets gross 0, and its
                    // expense amounts are left as they were.
                    boMain.GrossAmount = AmountFormatGross((boMain.ItemQuantity * boMain.NetUnitPrice) * dblVolQty);
                    boMain.SalesExpAmount = BLCommon.AmountRound(boMain.ItemQuantity * boMain.SalesExpRate);
                    boMain.OtherExpAmount = BLCommon.AmountRound(boMain.ItemQuantity * boMain.OtherExpRate);
                }
                else
                {
                    boMain.GrossAmount = 0;
                }
                CalculateDiscAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateGrossAmount", er.Message);
            }
        }

        /// <summary>
        /// Converts the entered and free quantities into stock units using BasicQuantity as the
        /// units per entered unit.
        /// </summary>
        public void CalculateStockQuantity(BOTransInventoryDetails boMain)
        {
            double dblQty = 0;
            try
            {
                // A missing conversion factor is stored back on the row as 1, so later steps never
                // multiply by 0.
                if (boMain.BasicQuantity == 0)
                {
                    boMain.BasicQuantity = 1;
                }
                dblQty = boMain.ItemQuantity + boMain.DiscQuantity;
                // For example, 2 entered plus 1 free with 12 units each gives a stock quantity of
                // 36.
                boMain.StockQuantity = dblQty * boMain.BasicQuantity;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateStockQuantity", er.Message);
            }
        }


        /// <summary>
        /// Works a typed gross amount back into unit prices. It keeps gross fixed and divides it by
        /// quantity.
        /// </summary>
        public void CalculateGrossReverse(BOTransInventoryDetails boMain)
        {
            try
            {
                // A zero quantity is set to 1 on the row itself, so the whole gross becomes the
                // price of one unit.
                if (boMain.ItemQuantity == 0)
                {
                    boMain.ItemQuantity = 1;
                }
                if (boMain.ItemNumber != 0 && boMain.ItemQuantity != 0)
                {
                    // For example, gross 250 with quantity 2 gives a net unit price of 125. Taking
                    // off an extra price of 5 leaves a unit price of 120.
                    boMain.NetUnitPrice = BLCommon.AmountRound(boMain.GrossAmount / boMain.ItemQuantity);
                    boMain.ItemUnitPrice = BLCommon.AmountRound(boMain.NetUnitPrice - boMain.ExtraPrice);
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateGrossReverse", er.Message);
            }
        }

        /// <summary>
        /// The item discount is a percentage of gross. For example, 10% of 210 is 21. The special
        /// discount step then runs and continues the chain.
        /// </summary>
        public void CalculateDiscAmount(BOTransInventoryDetails boMain)
        {
            try
            {
                // The rate is kept and the amount is derived from it, so any change to gross keeps
                // the same percentage rather than the same amount.
                boMain.ItemDiscAmount = AmountFormatDiscAmount((boMain.GrossAmount * boMain.ItemDiscRate) / 100);
                CalculateSpecialDiscount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateDiscAmount", er.Message);
            }
        }

        /// <summary>
        /// Derives the rate from a typed discount amount. For example, 21 off a gross of 210 gives
        /// 10%.
        /// </summary>
        public void CalculateDiscRate(BOTransInventoryDetails boMain)
        {
            try
            {
                // With a gross of 0 the old rate is kept, because the rate cannot be derived.
                if (boMain.GrossAmount != 0)
                {
                    boMain.ItemDiscRate = AmountFormatDiscRate((boMain.ItemDiscAmount * 100) / boMain.GrossAmount);
                }
                // The chain continues from the net amount, so the special discount amount already
                // on the row is kept rather than recomputed against the new item discount.
                CalculateNetAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateDiscRate", er.Message);
            }
        }

        /// <summary>
        /// Applies the transaction-wide special discount rate to this row, after the item discount.
        /// </summary>
        private void CalculateSpecialDiscount(BOTransInventoryDetails boMain)
        {
            double dblGrossValue = 0;
            double dblSpecialDiscRate = 0;
            try
            {
                // The row's special rate is always replaced by the transaction's SpecialDiscRate.
                dblSpecialDiscRate = SpecialDiscRate;
                boMain.SpecialDiscRate = dblSpecialDiscRate;

                // For example, gross 210 less an item discount of 21 leaves 189, and 5% of that is
                // 9.45.
                dblGrossValue = boMain.GrossAmount - boMain.ItemDiscAmount;
                boMain.SpecialDiscAmount = AmountFormatDiscAmount(dblGrossValue * dblSpecialDiscRate / 100);
                CalculateNetAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateSpecialDiscount", er.Message);
            }
        } 

        /// <summary>
        /// Net amount is gross less both discounts. Continuing the example, 210 - 21 - 9.45 =
        /// 179.55. It then runs the tax step.
        /// </summary>
        public void CalculateNetAmount(BOTransInventoryDetails boMain)
        {
            try
            {
                boMain.ItemNetAmount = AmountFormatNetAmount(boMain.GrossAmount - boMain.ItemDiscAmount - boMain.SpecialDiscAmount);
                CalculateTaxAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateNetAmount", er.Message);
            }
        }

        /// <summary>
        /// Sets the IGST, CGST and SGST rates and amounts from the row's cached tax rate, then
        /// continues with cess. All three rates are reset first, so only the split chosen below
        /// carries a value.
        /// </summary>
        public void CalculateTaxAmount(BOTransInventoryDetails boMain)
        {
            bool blnTaxCalcTransType = true;
            try
            {
                boMain.IGSTRate = 0;
                boMain.CGSTRate = 0;
                boMain.SGSTRate = 0;

                // English-type series carry no tax at all. Under the presumptive scheme, only
                // sales-group rows are taxed at 0, and other detail types are taxed as usual.
                if (TransSeriesType == BOMstrSeries.SERIES_TYPE_ENGLISH)
                {
                    blnTaxCalcTransType = false;
                }
                else if (BOGeneralOption.PresumptiveScheme == BOGeneralOption.OPTION_ON)
                {
                    if (boMain.GetType() == typeof(BOTransSalesGroupDetails))
                    {
                        blnTaxCalcTransType = false;
                    }
                }

                if (blnTaxCalcTransType)
                {
                    boMain.SalesTaxRate = boMain.TaxRateCache;
                    // With TAXCAL_INDIAN_GST the whole rate goes to IGST. Otherwise an inter-state
                    // transaction puts it in IGST and a local one splits it into halves.
                    if (TaxCalculation == BOMstrTaxInfo.TAXCAL_INDIAN_GST)
                    {
                        boMain.IGSTRate = boMain.SalesTaxRate;
                    }
                    else
                    {
                        if (TransInterState == true)
                        {
                            boMain.IGSTRate = boMain.SalesTaxRate;
                        }
                        else
                        {
                            // For example, 18% locally gives CGST 9% and SGST 9%. On a net of 100
                            // that is 9 + 9 = 18 tax.
                            boMain.CGSTRate = AmountFormatTaxRate(boMain.SalesTaxRate / 2);
                            boMain.SGSTRate = AmountFormatTaxRate(boMain.SalesTaxRate / 2);
                        }
                    }
                }
                else
                {
                    boMain.SalesTaxRate = 0;
                }
                // All three amounts are always computed, and two of them are 0, so SalesTaxAmount
                // is simply their sum.
                boMain.IGSTAmount = AmountFormatTaxAmount(boMain.ItemNetAmount * boMain.IGSTRate / 100);
                boMain.CGSTAmount = AmountFormatTaxAmount(boMain.ItemNetAmount * boMain.CGSTRate / 100);
                boMain.SGSTAmount = AmountFormatTaxAmount(boMain.ItemNetAmount * boMain.SGSTRate / 100);
                boMain.SalesTaxAmount = boMain.IGSTAmount + boMain.CGSTAmount + boMain.SGSTAmount;
                CalculateCessAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateTaxAmount", er.Message);
            }
        }

        /// <summary>
        /// Takes the cess rate from the row's cache, or 0 for English series. It applies the rate
        /// to the net amount and continues with KFC.
        /// </summary>
        public void CalculateCessAmount(BOTransInventoryDetails boMain)
        {
            try
            {
                if (TransSeriesType == BOMstrSeries.SERIES_TYPE_ENGLISH)
                {
                    boMain.ItemCessRate = 0;
                }
                else
                {
                    boMain.ItemCessRate = boMain.CessRateCache;
                }
                // For example, 1% cess on a net of 100 gives 1.
                boMain.ItemCessAmount = AmountFormatTaxAmount(boMain.ItemNetAmount * boMain.ItemCessRate / 100);
                CalculateFloodAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateCessAmount", er.Message);
            }
        }

        /// <summary>
        /// KFC is charged only on state-type series with KFC enabled for the transaction. It is
        /// reset to 0 first, so switching either setting off clears an old rate.
        /// </summary>
        public void CalculateFloodAmount(BOTransInventoryDetails boMain)
        {
            try
            {
                boMain.ItemKFCRate = 0;
                // The rate comes from the row's KFC cache, so changing the transaction's KFC
                // setting needs only this recalculation, which StateCodeChanged starts through the
                // tax step.
                if (TransSeriesType == BOMstrSeries.SERIES_TYPE_STATE && TransKFCEnabled)
                {
                    boMain.ItemKFCRate = boMain.KFCRateCache;                    
                }
                boMain.ItemKFCAmount = AmountFormatTaxAmount(boMain.ItemNetAmount * boMain.ItemKFCRate / 100);                
                CalculateAdditionalCessAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateFloodAmount", er.Message);
            }
        }

        /// <summary>
        /// The additional cess is a flat amount per unit rather than a percentage. For example, 2
        /// per unit on quantity 3 gives 6.
        /// </summary>
        public void CalculateAdditionalCessAmount(BOTransInventoryDetails boMain)
        {
            try
            {
                if (TransSeriesType == BOMstrSeries.SERIES_TYPE_ENGLISH)
                {
                    boMain.AddCessRate = 0;
                }
                else
                {
                    boMain.AddCessRate = boMain.AddCessCache;
                }
                // The chain continues with column 0, so the after-tax discount is recomputed only
                // when its rate is non-zero.
                boMain.AddCessAmount = AmountFormatTaxAmount(boMain.AddCessRate * boMain.ItemQuantity);
                CalculateDiscountAfterTax(boMain, 0);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateAdditionalCessAmount", er.Message);
            }
        }

        /// <summary>
        /// Purchase rows only: a discount taken on the tax-inclusive value. For other transaction
        /// types this step just passes on to the total.
        /// </summary>
        public void CalculateDiscountAfterTax(BOTransInventoryDetails boMain, int intColumn)
        {
            double dblBaseAmt = 0;
            try
            {
                if (TransTypeNumber == BOGlobal.TRANS_PURCHASE)
                {
                    // The base is net plus all taxes and cesses. For example, 100 net + 18 tax + 2
                    // cess = 120, and 5% of that is 6.
                    dblBaseAmt = AmountFormatTotalAmount(boMain.ItemNetAmount + boMain.SalesTaxAmount + boMain.ItemCessAmount + boMain.ItemKFCAmount + boMain.AddCessAmount);                    
                    // The amount is recomputed when the rate column was edited or the rate is
                    // non-zero. With a zero rate, an amount typed into column 27 is kept as
                    // entered.
                    if (intColumn == 26 || boMain.DiscRateAfterTax != 0)
                    {
                        boMain.DiscAmountAfterTax = AmountFormatDiscAmount(dblBaseAmt * boMain.DiscRateAfterTax / 100);
                    }
                }
                CalculateTotalAmount(boMain);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateDiscountAfterTax", er.Message);
            }
        }

        /// <summary>
        /// The line total is net plus GST, cess, KFC and additional cess, less the after-tax
        /// discount. The follow-on step depends on the transaction type.
        /// </summary>
        public void CalculateTotalAmount(BOTransInventoryDetails boMain)
        {
            try
            {
                boMain.ItemTotalAmount = AmountFormatTotalAmount(boMain.ItemNetAmount + boMain.SalesTaxAmount + boMain.ItemCessAmount + boMain.ItemKFCAmount + boMain.AddCessAmount - boMain.DiscAmountAfterTax);
                if (TransTypeNumber == BOGlobal.TRANS_PURCHASE)
                {
                    WastagePackingExpense(boMain);
                }

                if (TransTypeNumber == BOGlobal.TRANS_SALES)
                {
                    CalculateSalesCommission(boMain);
                }
                // Normal issues also reach CalculateCostAmount, but its cost calculation runs only
                // for purchases and stock transfers, so for issues it changes nothing.
                if (TransTypeNumber == BOGlobal.TRANS_STOCK_TRANSFER || TransTypeNumber == BOGlobal.TRANS_NORMAL_ISSUE)
                {
                    CalculateCostAmount(boMain);
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateTotalAmount", er.Message);
            }
        }

        /// <summary>
        /// Computes incentive and commission amounts from their rates, each on a base chosen by the
        /// transaction options: cost times quantity, margin over cost, or net sales, which is the
        /// default.
        /// </summary>
        public void CalculateSalesCommission(BOTransInventoryDetails boMain)
        {
            double dblIncenBase = 0, dblCommBase = 0;
            try
            {
                // Margin uses the line total, which includes tax, less cost times quantity. For
                // example, a total of 120 against 10 × 9 cost gives 30.
                if (TransOptions.CalcBaseIncentive == BOMstrItems.CALC_ON_COST)
                {
                    dblIncenBase = boMain.ItemCostAmount * boMain.ItemQuantity;
                }
                else if (TransOptions.CalcBaseIncentive == BOMstrItems.CALC_ON_MARGIN)
                {
                    dblIncenBase = boMain.ItemTotalAmount - (boMain.ItemCostAmount * boMain.ItemQuantity);
                }
                else
                {
                    //Default: CALC_ON_SALES
                    dblIncenBase = boMain.ItemNetAmount;
                }

                if (TransOptions.CalcBaseCommission == BOMstrItems.CALC_ON_COST)
                {
                    dblCommBase = boMain.ItemCostAmount * boMain.ItemQuantity;
                }
                else if (TransOptions.CalcBaseCommission == BOMstrItems.CALC_ON_MARGIN)
                {
                    dblCommBase = boMain.ItemTotalAmount - (boMain.ItemCostAmount * boMain.ItemQuantity);
                }
                else
                {
                    //Default: CALC_ON_SALES
                    dblCommBase = boMain.ItemNetAmount;
                }

                // A negative base, such as selling below cost under the margin option, is set to 0
                // so that no negative incentive or commission is produced.
                if (dblIncenBase < 0)
                {
                    dblIncenBase = 0;
                }
                boMain.ItemIncenAmount = BLCommon.AmountRound((dblIncenBase * boMain.ItemIncenRate) / 100);

                if (dblCommBase < 0)
                {
                    dblCommBase = 0;
                }
                boMain.ItemCommAmount = BLCommon.AmountRound((dblCommBase * boMain.ItemCommRate) / 100);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateSalesCommission", er.Message);
            }
        }

        /// <summary>
        /// Purchase-only expenses: wastage is a percentage of quantity, while packing and other
        /// expenses are percentages of the line total. It then works out the cost per unit.
        /// </summary>
        public void WastagePackingExpense(BOTransInventoryDetails boMain)
        {
            try
            {
                if (TransTypeNumber == BOGlobal.TRANS_PURCHASE)
                {
                    boMain.WastageQuantity = BLCommon.AmountRound(boMain.ItemQuantity * boMain.WastageRate / 100);
                    boMain.PackingExpAmount = BLCommon.AmountRound(boMain.ItemTotalAmount * boMain.PackingExpRate / 100);
                    // This replaces the per-quantity other-expense amount set in
                    // CalculateGrossAmount with a percentage of the line total.
                    boMain.OtherExpAmount = BLCommon.AmountRound(boMain.ItemTotalAmount * boMain.OtherExpRate / 100);
                    CalculateCostAmount(boMain);
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : WastagePackingExpense", er.Message);
            }
        }

        /// <summary>
        /// For purchases and stock transfers, spreads the line total plus packing and other
        /// expenses over the usable quantity, then derives a cost rate and a cost amount from the
        /// transaction's DocumentAmount.
        /// </summary>
        public void CalculateCostAmount(BOTransInventoryDetails boMain)
        {
            double dblCostRate = 0, dblTotalAmount = 0, dblQty = 0.0, dblCostAmount = 0, dblBasicQty = 1;
            try
            {
                if (TransTypeNumber == BOGlobal.TRANS_PURCHASE || TransTypeNumber == BOGlobal.TRANS_STOCK_TRANSFER)
                {
                    // DocumentAmount is the divisor for the cost rate. When it or the usable
                    // quantity is 0, the cost fields keep their previous values.
                    dblBasicQty = DocumentAmount;
                    dblTotalAmount = boMain.ItemTotalAmount;
                    // The usable quantity is entered plus free less wastage. For example, 10 + 2 -
                    // 1 = 11.
                    dblQty = boMain.ItemQuantity + boMain.DiscQuantity - boMain.WastageQuantity;
                    if (dblBasicQty != 0 && dblQty != 0)
                    {
                        dblTotalAmount = dblTotalAmount + boMain.PackingExpAmount + boMain.OtherExpAmount;
                        dblTotalAmount = dblTotalAmount / dblQty;
                        // For example, a total of 1000 with 50 packing and 0 other over 10 units
                        // gives 105 per unit. With a DocumentAmount of 2100 the rate is 5, and the
                        // cost amount is 105 + 5.25 = 110.25.
                        dblCostRate = dblTotalAmount / dblBasicQty * 100;
                        dblCostAmount = dblTotalAmount + (dblTotalAmount * dblCostRate / 100);
                        boMain.ItemCostRate = BLCommon.AmountRound(dblCostRate);
                        boMain.ItemCostAmount = BLCommon.AmountRound(dblCostAmount);
                    }
                }
                // Stock transfers also reprice the item from its price group, using the cost just
                // computed.
                if (TransTypeNumber == BOGlobal.TRANS_STOCK_TRANSFER)
                {
                    CalculatePriceGroupPrice(boMain);
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateCostAmount", er.Message);
            }
        }

        /// <summary>
        /// Sets ItemSalesPrice from the row's price group. It returns false and changes nothing
        /// when the row has no price group or the calculation fails.
        /// </summary>
        public bool CalculatePriceGroupPrice(BOTransInventoryDetails boItem)
        {
            bool blnRet = false;
            BOMstrPriceGroup boPriceGroup = new BOMstrPriceGroup();
            BLMstrPriceGroup boBLPriceGroup = new BLMstrPriceGroup();
            BOPriceCalculation boCalculation = new BOPriceCalculation();
            try
            {
                if (boItem.PriceGroupNumber != 0)
                {
                    boPriceGroup = boBLPriceGroup.FindDetails(boItem.PriceGroupNumber);
                    boCalculation.PriceCalculation = boPriceGroup.PriceCalculation;
                    // A price group with no calculation method set falls back to SALES_COST_CALC.
                    if (boCalculation.PriceCalculation == 0)
                    {
                        boCalculation.PriceCalculation = BOMstrPriceGroup.SALES_COST_CALC;
                    }
                    boCalculation.PurchasePrice = boItem.NetUnitPrice;
                    boCalculation.ItemCostPrice = boItem.ItemCostAmount;
                    boCalculation.MaxRetailPrice = boItem.MaxRetailPrice;
                    boCalculation.ProfitRate = boPriceGroup.ProfitRateCustomer;
                    blnRet = boBLPriceGroup.PriceCalculation(boCalculation);
                    // The sales price is written only when BLMstrPriceGroup.PriceCalculation
                    // reports success.
                    if (blnRet)
                    {
                        boItem.ItemSalesPrice = boCalculation.ItemSalesPrice;
                    }
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculatePriceGroupPrice", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Service amount for sales column 40 is a percentage of cost times quantity.
        /// </summary>
        public void CalculateServiceAmount(BOTransInventoryDetails boMain)
        {
            double dblServiceBaseAmt = 0;
            try
            {
                dblServiceBaseAmt = boMain.ItemCostAmount;
                // Without a cost, the unit price is used. For example, a unit price of 50,
                // quantity 2 and a 10% rate give 10.
                if (dblServiceBaseAmt == 0)
                {
                    dblServiceBaseAmt = boMain.ItemUnitPrice;
                }
                dblServiceBaseAmt = dblServiceBaseAmt * boMain.ItemQuantity;
                dblServiceBaseAmt = dblServiceBaseAmt * boMain.ServiceRate / 100;
                boMain.ServiceAmount = BLCommon.AmountRound(dblServiceBaseAmt);
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateServiceAmount", er.Message);
            }
        }

        public bool SaveValidation(List<BOTransInventoryDetails> boMain)
        {
            bool blnRet = true;
            try
            {
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransSalesDetails : SaveValidation", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Rechecks a whole row before it is accepted. It runs the series check, the price check
        /// and the quantity check in turn and returns false if any of them failed. The notes from
        /// all checks build up in ValidationNote.
        /// </summary>
        public bool RowItemValidations(BOTransInventoryDetails boMain)
        {
            bool blnRowValid = true, blnStatus = true;
            double dblUnitPrice;
            string strQuantity;
            try
            {
                boMain.ValidationNumber = 0;
                boMain.ValidationNote = "";
                // A row with no item counts as valid, so blank grid lines do not block the
                // transaction.
                if (boMain.ItemNumber == 0)
                {
                    blnRowValid = true;
                    blnStatus = true;
                    return true;
                }
                // A series mismatch is recorded as an error and makes the result false. Later
                // checks may change ValidationNumber, but the result stays false.
                if (TransOptions.SameSeriesOnly && TransSeriesNumber != boMain.SeriesNumber)
                {
                    boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                    boMain.ValidationNote += "Only same series item can be entered\n";
                    blnRowValid = false;
                    blnStatus = false;
                }
                dblUnitPrice = boMain.NetUnitPrice;
                dblUnitPrice = boMain.ItemNetPrice;
                // The price checked is ItemNetPrice.
                blnRowValid = UnitPriceValidation(boMain, dblUnitPrice);
                if (!blnRowValid)
                {
                    blnStatus = false;
                }
                // The quantity is turned back into text because ItemQuantityValidation is shared
                // with cell editing, which receives typed text.
                strQuantity = BLCommon.UnboxString(boMain.ItemQuantity);
                blnRowValid = ItemQuantityValidation(boMain, strQuantity);
                if (!blnRowValid)
                {
                    blnStatus = false;
                }
                return blnStatus;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : RowItemValidations", er.Message);
                return false;
            }
        }

        public bool SaveItemValidations(List<BOTransInventoryDetails> lboMain)
        {
            bool blnRet = true;
            try
            {
                for (int intLoopCount = 0; intLoopCount < lboMain.Count; intLoopCount++)
                {
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SaveItemValidations", er.Message);
                return false;
            }
        }

        public bool CalculateSpecialDiscount(List<BOTransInventoryDetails> lboMain)
        {
            bool blnRet = true;
            try
            {
                for (int intLoopCount = 0; intLoopCount < lboMain.Count; intLoopCount++)
                {
                    CalculateSpecialDiscount(lboMain[intLoopCount]);
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : CalculateSpecialDiscount", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Recalculates every row after a transaction-level setting changes. The kind of change
        /// decides how much of each row is redone.
        /// </summary>
        public bool ReCalculateColumnValues(List<BOTransInventoryDetails> lboMain, eReCalcTypeItem eCalcType)
        {
            bool blnRet = false;
            try
            {
                switch (eCalcType)
                {
                    case eReCalcTypeItem.SeriesType:
                        SeriesTypeChanged(lboMain.Cast<BOTransInventoryDetails>().ToList());
                        break;
                    case eReCalcTypeItem.PriceType:
                        PriceTypeChanged(lboMain.Cast<BOTransInventoryDetails>().ToList());
                        break;
                    // Inter-state and KFC changes affect only taxes, so they restart the chain at
                    // the tax step and leave prices untouched.
                    case eReCalcTypeItem.InterState:
                    case eReCalcTypeItem.KFCEnable:
                        StateCodeChanged(lboMain);
                        break;
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : ReCalculateColumnValues", er.Message);
                return false;
            }
        }

        /// <summary>
        /// After a change of series type, each row's tax rate is reset for the new series and the
        /// unit price is rebuilt from the row's default price. Then the whole amount chain runs
        /// again.
        /// </summary>
        public bool SeriesTypeChanged(List<BOTransInventoryDetails> lboMain)
        {
            bool blnRet = false;
            double dblUnitPrice = 0;
            try
            {
                foreach (BOTransInventoryDetails boTransItem in lboMain)
                {
                    // The default price is read before the tax rate changes, so the unit price is
                    // recalculated from the same base price under the new rates.
                    dblUnitPrice = boTransItem.ItemDefaultPrice;
                    SeriesTypeSalesTaxRate(boTransItem);
                    CalculateItemUnitPrice(boTransItem, dblUnitPrice);
                    CalculateUnitPrice(boTransItem);
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SeriesTypeChanged", er.Message);
                return false;
            }
        }

        /// <summary>
        /// After a change of price type, each row's price and rates are reselected and the full
        /// chain is run again.
        /// </summary>
        public bool PriceTypeChanged(List<BOTransInventoryDetails> lboMain)
        {
            bool blnRet = false;
            try
            {
                foreach (BOTransInventoryDetails boTransItem in lboMain)
                {
                    SelectPriceTypePrice(boTransItem);
                    CalculateUnitPrice(boTransItem);
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : PriceTypeChanged", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Selects the price and rates for the row's price type, or the transaction's when the row
        /// has none, and applies them. Unlike SelectPriceTypeRates, it changes the price and sets
        /// incentive and commission rates for any transaction type.
        /// </summary>
        public bool SelectPriceTypePrice(BOTransInventoryDetails boTransItem)
        {
            byte intPriceType = 0;
            double dblSalesPrice = 0, dblDiscRate = 0, dblIncentiveRate = 0, dblCommRate = 0;
            try
            {
                intPriceType = boTransItem.PriceTypeNumber;
                if (intPriceType == 0)
                {
                    intPriceType = TransPriceType;
                }

                switch (intPriceType)
                {
                    case BOMstrItems.PRICETYPE_PURCHASE: //Purchase cache
                        dblSalesPrice = boTransItem.PurchasePrice;
                        break;
                    case BOMstrItems.PRICETYPE_COST: //Cost
                        dblSalesPrice = boTransItem.ItemCostAmount;
                        break;
                    case BOMstrItems.PRICETYPE_OPERATING: //Operating
                        dblSalesPrice = boTransItem.MinOperatingPrice;
                        dblDiscRate = boTransItem.DiscRateMinPrice;
                        dblIncentiveRate = boTransItem.IncenRateMinPrice;
                        dblCommRate = boTransItem.CommRateMinPrice;
                        break;
                    case BOMstrItems.PRICETYPE_BRANCH: //Branch
                        dblSalesPrice = boTransItem.BranchSalesPrice;
                        dblDiscRate = boTransItem.DiscRateBranch;
                        dblIncentiveRate = boTransItem.IncenRateBranch;
                        dblCommRate = boTransItem.CommRateBranch;
                        break;
                    case BOMstrItems.PRICETYPE_DEALER: //Dealer
                        dblSalesPrice = boTransItem.DealerSalesPrice;
                        dblDiscRate = boTransItem.DiscRateDealer;
                        dblIncentiveRate = boTransItem.IncenRateDealer;
                        dblCommRate = boTransItem.CommRateDealer;
                        break;
                    case BOMstrItems.PRICETYPE_MEMBER: //Member
                        dblSalesPrice = boTransItem.MemberSalesPrice;
                        dblDiscRate = boTransItem.DiscRateMember;
                        dblIncentiveRate = boTransItem.IncenRateMember;
                        dblCommRate = boTransItem.CommRateMember;
                        break;
                    case BOMstrItems.PRICETYPE_CUSTOMER: //Customer
                        dblSalesPrice = boTransItem.RetailSalesPrice;
                        dblDiscRate = boTransItem.DiscRateRetail;
                        dblIncentiveRate = boTransItem.IncenRateRetail;
                        dblCommRate = boTransItem.CommRateRetail;
                        break;
                    case BOMstrItems.PRICETYPE_MRP: //MRP
                        dblSalesPrice = boTransItem.MaxRetailPrice;
                        dblDiscRate = boTransItem.DiscRateMaxPrice;
                        dblIncentiveRate = boTransItem.IncenRateMaxPrice;
                        dblCommRate = boTransItem.CommRateMaxPrice;
                        break;
                    default: //Used for customer wise price change calculation
                        dblSalesPrice = boTransItem.RetailSalesPrice;
                        dblDiscRate = boTransItem.DiscRateRetail;
                        dblIncentiveRate = boTransItem.IncenRateRetail;
                        dblCommRate = boTransItem.CommRateRetail;
                        break;
                }
                // The rates are always written, so price types without rates, such as purchase or
                // cost, reset the discount, incentive and commission rates to 0.
                boTransItem.ItemDiscRate = BLCommon.AmountRound(dblDiscRate);
                boTransItem.ItemIncenRate = BLCommon.AmountRound(dblIncentiveRate);
                boTransItem.ItemCommRate = BLCommon.AmountRound(dblCommRate);

                // A non-zero price becomes the new default and unit price. A zero price leaves the
                // current price and only reruns the discount chain when a discount rate applies.
                // When both are 0, nothing is recalculated beyond the rates.
                if (dblSalesPrice != 0)
                {
                    dblSalesPrice = BLCommon.AmountRound(dblSalesPrice);
                    boTransItem.ItemDefaultPrice = dblSalesPrice;
                    CalculateItemUnitPrice(boTransItem, dblSalesPrice);
                }
                else if (dblDiscRate != 0)
                {
                    CalculateDiscAmount(boTransItem);
                }

                return true;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SelectPriceTypePrice", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps a price type code to its number without regard to case. It falls back to the
        /// customer price type if the lookup throws.
        /// </summary>
        public byte PriceTypeNumberFromCode(string strPriceType)
        {
            byte intPriceType = 0;
            try
            {
                strPriceType = BLCommon.UnboxString(strPriceType).ToUpper();
                intPriceType = BLConfigPriceTypes.PriceTypeNumberFromCode(strPriceType);
                return intPriceType;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : PriceTypeNumberFromCode", er.Message);
                return BOMstrItems.PRICETYPE_CUSTOMER;
            }
        }

        /// <summary>
        /// Reruns the tax step, and everything after it, for every row. Prices and discounts are
        /// unchanged.
        /// </summary>
        public bool StateCodeChanged(List<BOTransInventoryDetails> lboMain)
        {
            bool blnRet = false;
            try
            {
                foreach (BOTransInventoryDetails boTransItem in lboMain)
                {
                    CalculateTaxAmount(boTransItem);
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : StateCodeChanged", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks a price against zero, the maximum retail price, and for sales rows also the
        /// minimum operating price and cost. Each check that trips appends a note and escalates its
        /// category: warning, strict when the option's Warning flag is set, and error with a false
        /// result when the option is not enabled. A per-item override can reset an error to none.
        /// </summary>
        public bool UnitPriceValidation(BOTransInventoryDetails boMain, double dblUnitPrice)
        {
            bool blnRet = true;
            try
            {
                // For a zero price the other checks are skipped, since a zero price would
                // otherwise also trip the operating price and cost checks.
                if (dblUnitPrice == 0)
                {
                    boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                    boMain.ValidationNote += "Unit Price is Zero\n";
                    if (TransOptions.ZeroPrice.Warning)
                    {
                        boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                    }
                    if (!TransOptions.ZeroPrice.Enabled)
                    {
                        boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                        blnRet = false;
                    }
                }
                else
                {
                    // An MRP of 0 means no limit, and the same holds for the operating price and
                    // cost checks below.
                    if (boMain.MaxRetailPrice != 0 && dblUnitPrice > boMain.MaxRetailPrice)
                    {
                        boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                        boMain.ValidationNote += "Unit Price is greater than Max Retail Price\n";
                        if (TransOptions.MRPGreater.Warning) //Policy::Strict
                        {
                            boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                        }
                        if (!TransOptions.MRPGreater.Enabled) //Policy::Not Allowed
                        {
                            blnRet = false;
                            boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                            // The item's own LetMRPGreater flag allows the price despite the
                            // transaction option. The note stays on the row, but the category is
                            // cleared to none.
                            if (boMain.GetType() == typeof(BOTransSalesGroupDetails) && boMain.OptItmMRPGreater)
                            {
                                blnRet = true;
                                boMain.ValidationNumber = BOValidation.CATEGORY_NONE;
                            }
                        }
                    }
                    // The operating price and cost floors apply to sales-group rows only. Purchase
                    // and stock rows are checked only against zero and MRP.
                    if (boMain.GetType() == typeof(BOTransSalesGroupDetails))
                    {
                        if (boMain.MinOperatingPrice != 0 && dblUnitPrice < boMain.MinOperatingPrice)
                        {
                            boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                            boMain.ValidationNote += "Unit Price is less than Min Operating Price\n";
                            if (TransOptions.MOPLess.Warning)
                            {
                                boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                            }
                            if (!TransOptions.MOPLess.Enabled) //Policy::Not Allowed
                            {
                                blnRet = false;
                                boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                                if (boMain.GetType() == typeof(BOTransSalesGroupDetails) && boMain.OptItmMOPLess)
                                {
                                    blnRet = true;
                                    boMain.ValidationNumber = BOValidation.CATEGORY_NONE;
                                }
                            }
                        }
                        // Each check sets ValidationNumber afresh, so when several conditions
                        // trip, the category left on the row is the one from the last check.
                        if (boMain.ItemCostAmount != 0 && dblUnitPrice < boMain.ItemCostAmount)
                        {
                            boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                            boMain.ValidationNote += "Unit Price is less than cost amount\n";
                            if (TransOptions.CostLess.Warning)
                            {
                                boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                            }
                            if (!TransOptions.CostLess.Enabled) //Not Allowed
                            {
                                blnRet = false;
                                boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                                if (boMain.GetType() == typeof(BOTransSalesGroupDetails) && boMain.OptItmCostLess)
                                {
                                    blnRet = true;
                                    boMain.ValidationNumber = BOValidation.CATEGORY_NONE;
                                }
                            }
                        }
                    }
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : UnitPriceValidation", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks a quantity given as text for fractions, zero, negative values and stock shortage.
        /// Zero, negative and shortage are exclusive: only the first that applies is checked. A
        /// negative quantity may be approved by a user of a high enough level.
        /// </summary>
        public bool ItemQuantityValidation(BOTransInventoryDetails boMain, string strQuantity)
        {
            bool blnRet = true;
            double dblQuantity = 0;
            try
            {
                dblQuantity = BLCommon.UnboxDouble(strQuantity);
                // Fractions are refused only when the item has AvoidFraction set to 1. For
                // example, 2.5 fails and 2 passes.
                if (boMain.AvoidFraction == 1 && dblQuantity != Math.Round(dblQuantity, 0))
                {
                    blnRet = false;
                    boMain.ValidationNumber = 4;
                    boMain.ValidationNote += "Fraction in quantity not allowed\n";
                }
                // Zero and negative quantities escalate from warning to strict to error in the
                // same way as the price checks, each governed by its own transaction option.
                if (dblQuantity == 0)
                {
                    boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                    boMain.ValidationNote += "Quantity is Zero\n";
                    if (TransOptions.ZeroQuantity.Warning) //Policy::Strict
                    {
                        boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                    }
                    if (!TransOptions.ZeroQuantity.Enabled) //Policy::Not Allowed
                    {
                        blnRet = false;
                        boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                    }
                }
                else if (dblQuantity < 0)
                {
                    boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                    boMain.ValidationNote += "Quantity is negative\n";
                    if (TransOptions.MinusQuantity.Warning) //Policy::Strict
                    {
                        boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                    }
                    if (!TransOptions.MinusQuantity.Enabled) //Policy::Not Allowed
                    {
                        blnRet = false;
                        boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;

                        //If admin user level then allow negative quantity                        
                        if (TransOptions.MinusQuantity.LetUser != BOUserTypeMaster.USERLEVEL_NONE)
                        {
                            // The login prompt appears only if nobody has yet approved this row
                            // and the current user's level number is above the allowed one. Lower
                            // numbers pass the comparison. For example, with LetUser 2, a user at
                            // level 3 is prompted and a user at level 1 is allowed at once.
                            if (boMain.UserNumberQuantity == 0 && BOGlobal.UserTypeNumber > TransOptions.MinusQuantity.LetUser)
                            {
                                GeneralTools.BOL.BOUserLogin boLogin = new GeneralTools.BOL.BOUserLogin();
                                boLogin = GeneralTools.EAL.EAGeneralTools.UserAuthentication();
                                if (boLogin.LoginSuccess)
                                {
                                    if (boLogin.UserTypeNumber <= TransOptions.MinusQuantity.LetUser)
                                    {
                                        blnRet = true;
                                        boMain.ValidationNumber = BOValidation.CATEGORY_NONE;
                                        // The approving user is stored on the row. A later check
                                        // of the same row has a non-zero UserNumberQuantity, so it
                                        // takes the branch below and is accepted without prompting
                                        // again.
                                        boMain.UserNumberQuantity = boLogin.UserNumber;
                                    }
                                    else
                                    {
                                        blnRet = false;
                                        boMain.ValidationNote += "This user level is not autherized to enter is negative quantity\n";
                                    }
                                }
                            }
                            else
                            {
                                blnRet = true;
                                boMain.ValidationNumber = BOValidation.CATEGORY_NONE;
                            }
                        }
                    }
                }
                else if (IsOutwardTransaction && dblQuantity > boMain.CurrentStock)
                {
                    // Stock shortage is checked only for outward transactions and only for
                    // positive quantities above CurrentStock. That figure is filled in by
                    // SearchItemDetails or by the item lookups.
                    boMain.ValidationNumber = BOValidation.CATEGORY_WARNING;
                    boMain.ValidationNote += "No enough stock available\n";
                    if (TransOptions.UnderStock.Warning) //Policy::Strict
                    {
                        boMain.ValidationNumber = BOValidation.CATEGORY_STRICT;
                    }
                    if (!TransOptions.UnderStock.Enabled) //Policy::Not Allowed
                    {
                        blnRet = false;
                        boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                        // The item's LetZeroStock override allows issuing more than the stock on
                        // hand even when the transaction option forbids it.
                        if (IsOutwardTransaction && boMain.OptItmUnderStock)
                        {
                            blnRet = true;
                            boMain.ValidationNumber = BOValidation.CATEGORY_NONE;
                        }
                    }
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : ItemQuantityValidation", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns a chained discount such as 10+5 into a single rate on the row. Each step applies
        /// to the amount left by the previous one. Text without "+" or "-" just clears the stored
        /// formula and leaves the rate unchanged.
        /// </summary>
        public bool ItemDiscountFormula(BOTransInventoryDetails boMain, string strDiscFormula)
        {
            string[] arrDiscount;
            double dblLineDiscRate = 0, dblLineDiscAmount = 0, dblTotDiscAmount = 0, dblDiscBase = 0;
            try
            {
                boMain.DiscountFormula = "";
                if (strDiscFormula.Contains('+') || strDiscFormula.Contains('-'))
                {
                    strDiscFormula = strDiscFormula.Replace("+", "#+");
                    strDiscFormula = strDiscFormula.Replace("-", "#-");

                    // A "#" is placed before every sign so that the split keeps each sign with its
                    // number. For example, 10+5 becomes the parts 10 and +5.
                    arrDiscount = strDiscFormula.Split('#');
                    dblDiscBase = boMain.GrossAmount;
                    for (int intLoopCount = 0; intLoopCount <= arrDiscount.GetUpperBound(0); intLoopCount++)
                    {
                        dblLineDiscRate = BLCommon.UnboxDouble(arrDiscount[intLoopCount]);
                        // For example, on a gross of 1000, 10% takes 100 and leaves 900, then 5%
                        // takes 45, for a total of 145. A negative part such as -5 subtracts from
                        // the total instead.
                        dblLineDiscAmount = Math.Round((dblDiscBase * dblLineDiscRate) / 100, 2);
                        dblDiscBase = dblDiscBase - dblLineDiscAmount;
                        dblTotDiscAmount = dblTotDiscAmount + dblLineDiscAmount;
                    }

                    if (boMain.GrossAmount != 0)
                    {
                        // The total is stored as one rate. 145 out of 1000 gives 14.5%. With a
                        // gross of 0 the rate and formula are not set.
                        boMain.ItemDiscRate = Math.Round((dblTotDiscAmount / boMain.GrossAmount) * 100, 8);
                        boMain.DiscountFormula = strDiscFormula.Replace("#", "");
                    }
                }
                return true;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : ItemDiscountFormula", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Treats the text as a formula only when it contains "*" and BLCommon.IsCalculationFormula
        /// accepts it. Other text is validated as a plain number.
        /// </summary>
        public bool ItemQuantityFormula(BOTransInventoryDetails boMain, string strQuantity)
        {
            bool blnRet = false;
            try
            {
                if (strQuantity.Contains("*"))
                {
                    blnRet = BLCommon.IsCalculationFormula(strQuantity);
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : ItemQuantityFormula", er.Message);
                return false;
            }
        }

        public bool ItemTaxRateValidation(BOTransInventoryDetails boMain, string strTaxRate)
        {
            bool blnRes = true;
            double dblTaxRate = 0;
            BLMstrItems objItem = new BLMstrItems();
            try
            {
                dblTaxRate = BLCommon.UnboxDouble(strTaxRate);
                // The rate is checked against the item tax rates through
                // BLMstrItems.TaxRateValidation.
                blnRes = objItem.TaxRateValidation(dblTaxRate, null);
                if (blnRes)
                {
                    // Only the cache changes here. CalculateTaxAmount applies it when the tax-rate
                    // column's end-edit step runs.
                    boMain.TaxRateCache = dblTaxRate;
                }
                else
                {
                    boMain.ValidationNote += "Invalid Tax Rate";
                    blnRes = false;
                    boMain.ValidationNumber = BOValidation.CATEGORY_ERROR;
                }
                return blnRes;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : ItemTaxRateValidation", er.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Passes the item number to DATransInventoryHead.ItemSalesPriceCalculation and returns its
        /// result. It returns null if that call throws.
        /// </summary>
        public BOInwardItemPrice ItemSalesPriceCalculation(long lngItemNumber)
        {
            BOInwardItemPrice boInwardItem = new BOInwardItemPrice();
            DATransInventoryHead objDATransActions = new DATransInventoryHead();
            try
            {
                boInwardItem = objDATransActions.ItemSalesPriceCalculation(lngItemNumber);
                return boInwardItem;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : ItemSalesPriceCalculation", er.Message);
                return null;
            }
        }

        /// <summary>
        /// Searches with text containing "+", which FindItemPlusPrice resolves to an item. When
        /// that item is found, its prices are copied onto the row and the row is recalculated.
        /// </summary>
        public bool SearchItemPlusPrice(BOTransInventoryDetails boMain, string strSearchString)
        {
            bool blnRet = false;
            BOMstrItems boItem = new BOMstrItems();
            try
            {
                if (String.IsNullOrEmpty(strSearchString))
                {
                    return false;
                }
                if (!strSearchString.Contains("+"))
                {
                    return false;
                }

                // EditMode on the returned item is used as the flag for a successful match.
                boItem = new BLMstrItems().FindItemPlusPrice(strSearchString, TransOptions.ShowItemStock);
                blnRet = boItem.EditMode;
                if (blnRet)
                {
                    SearchItemPriceDetails(boMain, boItem);
                    CalculateUnitPrice(boMain);
                }
                // The stock shown is refreshed whether or not the search matched.
                if (TransOptions.ShowItemStock)
                {
                    boMain.CurrentStock = new BLMstrItemDetails().FindBatchStock(boMain.ItemNumber, boMain.BatchNumber);
                }
                return blnRet;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : SearchItemPlusPrice", er.Message);
                return false;
            }
        }

        private bool IsPricePlusSearch(string strSearchString)
        {
            int intLength = 0;
            int intAction = 0;            
            string[] arrSearch;
            string[] arrSeparator = new string[] { "+" };
            try
            {
                if (String.IsNullOrEmpty(strSearchString))
                {
                    return false;
                }
                if (!strSearchString.Contains("+"))
                {
                    return false;
                }
                arrSearch = strSearchString.Split(arrSeparator, StringSplitOptions.RemoveEmptyEntries);
                intLength = arrSearch.GetUpperBound(0);
                if (intLength <= 0)
                {
                    return false;
                }
                intAction = BLCommon.UnboxInteger(arrSearch[intLength]);
                if (intAction == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : IsPricePlusSearch", er.Message);
                return false;
            }
        }

        /// <summary>
        /// Gives a row the shared automatic ledger when batches are chosen in the option area and
        /// the row has no ledger yet, for example after SearchItemDetails found no supplier ledger.
        /// </summary>
        private void AutoSelectSalesman(BOTransInventoryDetails boMain)
        {
            try
            {
                if (BOGeneralOption.ItemBatchType == BOMstrItems.BATCH_OPTAREA && boMain.LedgerNumber == 0)
                {
                    boMain.LedgerNumber = BOTransInventoryDetails.LedgerNumberAuto;
                    boMain.LedgerCode = BOTransInventoryDetails.LedgerCodeAuto;
                }
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "BLTransInventoryDetails : AutoSelectSalesman", er.Message);
            }
        }
        /// <summary>
        /// Converts purchase-group rows into new sales-group rows by copying every property that
        /// has the same name and type in both classes. Serial numbers are restarted from 1 in list
        /// order.
        /// </summary>
        public List<BOTransSalesGroupDetails> ConvertPurchaseToSalesGroup(List<BOTransPurchGroupDetails> lboImport, int TransTypeNumber)
        {
            BOTransSalesGroupDetails boItem;
            List<BOTransSalesGroupDetails> lboMain = new List<BOTransSalesGroupDetails>();
            try
            {
                for (int intCount = 0; intCount < lboImport.Count; intCount++)
                {
                    boItem = new BOTransSalesGroupDetails();
                    foreach (var pI in lboImport[intCount].GetType().GetProperties())
                    {
                        // Only readable and writable instance properties are copied. Static ones
                        // are skipped, so shared values such as the automatic ledger are not
                        // touched.
                        if (pI.CanRead && pI.CanWrite && !pI.GetSetMethod().IsStatic)
                        {
                            foreach (var qI in boItem.GetType().GetProperties())
                            {
                                // A property with a matching name but a different type is not
                                // copied. Target properties with no match keep the defaults of a
                                // new object.
                                if (pI.Name == qI.Name && pI.PropertyType == qI.PropertyType)
                                {
                                    qI.SetValue(boItem, pI.GetValue(lboImport[intCount], null), null);
                                    break;
                                }
                            }
                        }
                    }
                    boItem.SerialNumber = intCount + 1;
                    lboMain.Add(boItem);
                }
                return lboMain;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "ConvertPurchaseToSalesGroup", er.Message);
                return null;
            }
        }
        /// <summary>
        /// Does the same property copy as ConvertPurchaseToSalesGroup, in the other direction, from
        /// sales-group rows to purchase-group rows, and also renumbers the rows from 1.
        /// </summary>
        public List<BOTransPurchGroupDetails> ConvertSalesToPurchaseGroup(List<BOTransSalesGroupDetails> lboImport, int TransTypeNumber)
        {
            BOTransPurchGroupDetails boItem;
            List<BOTransPurchGroupDetails> lboMain = new List<BOTransPurchGroupDetails>();
            try
            {
                for (int intCount = 0; intCount < lboImport.Count; intCount++)
                {
                    boItem = new BOTransPurchGroupDetails();
                    foreach (var pI in lboImport[intCount].GetType().GetProperties())
                    {
                        if (pI.CanRead && pI.CanWrite && !pI.GetSetMethod().IsStatic)
                        {
                            foreach (var qI in boItem.GetType().GetProperties())
                            {
                                if (pI.Name == qI.Name && pI.PropertyType == qI.PropertyType)
                                {
                                    qI.SetValue(boItem, pI.GetValue(lboImport[intCount], null), null);
                                    break;
                                }
                            }
                        }
                    }
                    boItem.SerialNumber = intCount + 1;
                    lboMain.Add(boItem);
                }
                return lboMain;
            }
            catch (Exception er)
            {
                objErr.SetError((sbyte) - 1, "ConvertSalesToPurchaseGroup", er.Message);
                return null;
            }
        }
    }
}
