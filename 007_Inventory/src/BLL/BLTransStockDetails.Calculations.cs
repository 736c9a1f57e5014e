/*
 * Computes the prices, quantities and amounts of stock transaction detail rows as grid cells are
 * edited, and loads item master data and prices into a row when an item, batch or MRP batch is
 * looked up. Lookups go through SearchItemPriceDetails. It copies the item fields and tax rates,
 * picks a price by price type, applies the series tax rules and splits tax out of the price. Edits
 * then chain CalculateUnitPrice to CalculateGrossAmount, which runs CalculateStockQuantity and
 * CalculateCostAmount. Price rounding uses per-column decimal places that SetAmountDecimalPoints
 * must fill first. Every method catches its exceptions, records them through objErr and returns 0,
 * false, null or the unrounded amount instead of throwing.
 */
namespace Inventory.BLL
{
    public partial class BLTransStockDetails : TransTools.BLL.BLTransDetails
    {
        /// <summary>
        /// Chooses an item-master price by price type. The item's own PriceTypeNumber wins, and 0
        /// falls back to the transaction-wide TransPriceType. Every listed type except purchase
        /// price and item cost also reads its matching discount, incentive and commission rates.
        /// Any value outside the listed types is priced as retail. If reading the item throws, the
        /// error is recorded and 0 is returned.
        /// </summary>
        public double SelectPriceTypePrice(Inventory.BOL.BOMstrItemPrice boItem)
        {
            byte bytPriceType = 0;
            double dblPrice = 0, dblDiscRate = 0, dblIncenRate = 0, dblCommRate = 0;
            Inventory.BOL.BOTransPriceTypeRates boPriceRates = new Inventory.BOL.BOTransPriceTypeRates();

            try
            {
                bytPriceType = boItem.PriceTypeNumber;
                if (bytPriceType == 0)
                {
                    bytPriceType = TransPriceType;
                }
                switch (bytPriceType)
                {
                    case (byte)TransTools.BOL.eSalesPriceType.PurchasePrice:        //1
                        dblPrice = boItem.PurchasePrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.ItemCost:             //2
                        dblPrice = boItem.ItemCostPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.MinOperatingPrice:    //8
                        dblPrice = boItem.MinOperatingPrice;
                        dblDiscRate = boItem.DiscRateMinPrice;
                        dblIncenRate = boItem.IncenRateMinPrice;
                        dblCommRate = boItem.CommRateMinPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.BranchSalesPrice:     //7
                        dblPrice = boItem.BranchSalesPrice;
                        dblDiscRate = boItem.DiscRateBranch;
                        dblIncenRate = boItem.IncenRateBranch;
                        dblCommRate = boItem.CommRateBranch;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.DealerSalesPrice:     //6
                        dblPrice = boItem.DealerSalesPrice;
                        dblDiscRate = boItem.DiscRateDealer;
                        dblIncenRate = boItem.IncenRateDealer;
                        dblCommRate = boItem.CommRateDealer;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.MemberSalesPrice:     //5
                        dblPrice = boItem.MemberSalesPrice;
                        dblDiscRate = boItem.DiscRateMember;
                        dblIncenRate = boItem.IncenRateMember;
                        dblCommRate = boItem.CommRateMember;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.RetailSalesPrice:     //4
                        dblPrice = boItem.RetailSalesPrice;
                        dblDiscRate = boItem.DiscRateRetail;
                        dblIncenRate = boItem.IncenRateRetail;
                        dblCommRate = boItem.CommRateRetail;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.MaxRetailPrice:       //3
                        dblPrice = boItem.MaxRetailPrice;
                        dblDiscRate = boItem.DiscRateMaxPrice;
                        dblIncenRate = boItem.IncenRateMaxPrice;
                        dblCommRate = boItem.CommRateMaxPrice;
                        break;
                    default:
                        dblPrice = boItem.RetailSalesPrice;
                        dblDiscRate = boItem.DiscRateRetail;
                        dblIncenRate = boItem.IncenRateRetail;
                        dblCommRate = boItem.CommRateRetail;
                        break;
                }
                boPriceRates.UnitPrice = dblPrice;
                // Only transaction types 102 and 113 take the discount rate, and only 102 also
                // takes the incentive and commission rates.
                if (TransTypeNumber == 102 || TransTypeNumber == 113)
                {
                    boPriceRates.DiscRate = dblDiscRate;
                    if (TransTypeNumber == 102)
                    {
                        boPriceRates.IncenRate = dblIncenRate;
                        boPriceRates.CommRate = dblCommRate;
                    }
                }
                return dblPrice;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SelectPriceTypePrice", exError.Message);
                return 0;
            }
        }

        /// <summary>
        /// Makes the same choice as the item-master overload, but reads the prices already copied
        /// onto the detail row, which lets PriceTypeChanged reprice rows from the row alone. This
        /// overload has no default branch, so a price type outside the eight listed returns 0. For
        /// item cost it reads ItemCostAmount, which CalculateCostAmount recomputes on type 107
        /// transactions.
        /// </summary>
        public double SelectPriceTypePrice(Inventory.BOL.BOTransStockDetails boItmTrans)
        {
            byte intPriceType = 0;
            double dblUnitPrice = 0;

            try
            {
                intPriceType = boItmTrans.PriceTypeNumber;
                if (intPriceType == 0)
                {
                    intPriceType = TransPriceType;
                }
                switch (intPriceType)
                {
                    case (byte)TransTools.BOL.eSalesPriceType.PurchasePrice:
                        dblUnitPrice = boItmTrans.PurchasePrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.ItemCost:
                        dblUnitPrice = boItmTrans.ItemCostAmount;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.MinOperatingPrice:
                        dblUnitPrice = boItmTrans.MinOperatingPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.BranchSalesPrice:
                        dblUnitPrice = boItmTrans.BranchSalesPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.DealerSalesPrice:
                        dblUnitPrice = boItmTrans.DealerSalesPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.MemberSalesPrice:
                        dblUnitPrice = boItmTrans.MemberSalesPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.RetailSalesPrice:
                        dblUnitPrice = boItmTrans.RetailSalesPrice;
                        break;
                    case (byte)TransTools.BOL.eSalesPriceType.MaxRetailPrice:
                        dblUnitPrice = boItmTrans.MaxRetailPrice;
                        break;
                }
                return dblUnitPrice;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SelectPriceTypePrice", exError.Message);
                return 0;
            }
        }

        #region Search

        /// <summary>
        /// Checks a typed cell value by column and returns whether it was accepted. Column 1 looks
        /// up the item code and, when it is found, refreshes current stock with FindCurrentStock.
        /// Column 4 looks up the batch code. Every other column is accepted as typed.
        /// </summary>
        public bool CellValidating(Inventory.BOL.BOTransStockDetails boMain, int intColumn, string strNewString)
        {
            bool blnLastRow = false;

            try
            {
                switch (intColumn)
                {
                    case 1:                //Item Code
                        blnLastRow = SearchItemCode(boMain, strNewString);
                        if (blnLastRow == true)
                        {
                            boMain.CurrentStock = (new BLMstrItemDetails()).FindCurrentStock(boMain.ItemNumber, 0, 0, 0);
                        }
                        // Runs even when the code is not found, so the row's net price and gross
                        // amount are recalculated from whatever values it still holds.
                        this.CalculateUnitPrice(boMain);
                        break;
                    case 2:
                        blnLastRow = true;
                        break;
                    case 4:               //Batch Code
                        blnLastRow = this.SearchBatchCode(boMain, strNewString);
                        if (blnLastRow == true)
                        {
                            // Only a found batch triggers repricing, because a failed lookup
                            // leaves the row's price fields as they were.
                            this.CalculateUnitPrice(boMain);
                        }
                        break;
                    default:
                        blnLastRow = true;
                        break;
                }
                return blnLastRow;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CellValidating", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Reacts to a finished edit by column. Column 2 reloads the row's item data by ItemNumber,
        /// refreshes stock and reprices. Column 10 turns physical stock into an adjustment
        /// quantity. Columns 11 and 12 recompute the net price and amounts, and columns 14 and 15
        /// recompute only the cost amount. Columns 1, 13 and all others do nothing here.
        /// </summary>
        public void CellEditCompleted(
            Inventory.BOL.BOTransStockDetails boMain,
            int intColumn
            )
        {
            long lngItemNumber = 0;

            try
            {
                switch (intColumn)
                {
                    case 2:
                        // The item number is read before the lookup, because
                        // SearchItemPriceDetails then overwrites boMain.ItemNumber with the item
                        // it found.
                        lngItemNumber = boMain.ItemNumber;
                        this.SearchItemBatchUnitPrice(boMain, lngItemNumber);
                        // Stock is read after the lookup so that it belongs to the item number now
                        // on the row.
                        boMain.CurrentStock = (new Inventory.BLL.BLMstrItemDetails()).FindCurrentStock(boMain.ItemNumber, 0, 0, 0);
                        CalculateUnitPrice(boMain);
                        break;
                    case 10:           //Physical Stock
                        this.CalculateAdjustQuantity(boMain);
                        break;
                    case 11:
                    case 12:
                        this.CalculateUnitPrice(boMain);
                        break;
                    case 14:
                    case 15:
                        this.CalculateCostAmount(boMain);
                        break;
                    case 1:
                        break;
                    case 13:
                        break;
                }
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CellEditCompleted", exError.Message);
            }
        }

        /// <summary>
        /// Looks up an item by its code and, when it is found, loads the rest of its master details
        /// and its prices into the row. An unknown code returns false and leaves the row unchanged.
        /// </summary>
        public bool SearchItemCode(Inventory.BOL.BOTransStockDetails boMain, string strItemCode)
        {
            bool blnIsFound = false;
            Inventory.DAL.DAMstrItems daItmBasic = new Inventory.DAL.DAMstrItems();
            Inventory.BOL.BOMstrItems boItmBasic = new Inventory.BOL.BOMstrItems();

            try
            {
                boItmBasic.ItemCode = strItemCode;
                blnIsFound = (new Inventory.BLL.BLMstrItems()).FindDetails_Code(boItmBasic);
                if (blnIsFound == true)
                {
                    blnIsFound = true;
                    // The code lookup fills boItmBasic first, and DAMstrItems.FindDetails then
                    // works on that same object before it is copied into the row.
                    daItmBasic.FindDetails(boItmBasic);
                    this.SearchItemPriceDetails(boMain, boItmBasic);
                }
                return blnIsFound;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SearchItemCode", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up a batch of the row's current item by batch code. The search object is seeded
        /// with the row's item number, name and unit so that the batch is resolved for that item.
        /// When it is found, the row is refilled from the batch's item details and prices, and the
        /// batch's price group is carried onto the row.
        /// </summary>
        public bool SearchBatchCode(Inventory.BOL.BOTransStockDetails boMain, string strBatchCode)
        {
            bool blnIsFound = false;
            int intGroupNumber = 0;
            Inventory.BOL.BOMstrItems boItmBasic = new Inventory.BOL.BOMstrItems();
            Inventory.DAL.DAMstrItems daItmBasic = new Inventory.DAL.DAMstrItems();

            try
            {
                boItmBasic.BatchCode = strBatchCode;
                boItmBasic.ItemNumber = boMain.ItemNumber;
                boItmBasic.ItemName = boMain.ItemName;
                boItmBasic.UnitNumber = boMain.UnitNumber;
                boItmBasic.UnitCode = boMain.UnitCode;
                blnIsFound = (new Inventory.BLL.BLMstrItems()).FindItemDetails_BatchCode(boItmBasic);
                if (blnIsFound == true)
                {
                    // The price group is captured right after the batch lookup and written back
                    // after the later lookups, so those lookups on the same object cannot replace
                    // it. A group of 0 leaves both objects' groups as they are.
                    intGroupNumber = ((Inventory.BOL.BOMstrItemBatch)boItmBasic).PriceGroupNumber;
                    daItmBasic.FindDetails(boItmBasic);
                    this.SearchItemPriceDetails(boMain, boItmBasic);
                    if (intGroupNumber != 0)
                    {
                        boItmBasic.PriceGroupNumber = intGroupNumber;
                        boMain.PriceGroupNumber = intGroupNumber;
                    }
                }
                return blnIsFound;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SearchBatchCode", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Resolves an HSN code to its number, where 0 means not found. The number is written to
        /// the row in both cases, so an unknown code clears any HSN number the row already had.
        /// </summary>
        public bool SearchHSNCode(Inventory.BOL.BOTransStockDetails boMain, string strHSNCode)
        {
            bool blnIsFound = false;
            long lngHsnCodeNumber = 0;
            GeneralTools.DAL.DAMstrHSNCode daHSNCode = new GeneralTools.DAL.DAMstrHSNCode();

            try
            {
                lngHsnCodeNumber = daHSNCode.FindHSNNumber(strHSNCode);
                if (lngHsnCodeNumber != 0)
                {
                    blnIsFound = true;
                }
                boMain.HSNNumber = lngHsnCodeNumber;
                return blnIsFound;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SearchHSNCode", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds the batch of the row's item that matches the typed maximum retail price and, when
        /// it is found, loads that batch's details and prices into the row.
        /// </summary>
        public bool SearchMRPBatch(Inventory.BOL.BOTransStockDetails boMain, string strMRPrice)
        {
            bool blnIsFound = false;
            Inventory.BOL.BOMstrItems boItmBasic = new Inventory.BOL.BOMstrItems();
            Inventory.DAL.DAMstrItems daItmBasic = new Inventory.DAL.DAMstrItems();

            try
            {
                boItmBasic.MaxRetailPrice = System.Convert.ToDouble(strMRPrice);
                boItmBasic.ItemNumber = boMain.ItemNumber;
                boItmBasic.ItemName = boMain.ItemName;
                boItmBasic.UnitNumber = boMain.UnitNumber;
                boItmBasic.UnitCode = boMain.UnitCode;
                blnIsFound = (new Inventory.BLL.BLMstrItems()).FindItemDetails_MRPBatch(boItmBasic);
                if (blnIsFound == true)
                {
                    daItmBasic.FindDetails(boItmBasic);
                    this.SearchItemPriceDetails(boMain, boItmBasic);
                }
                return blnIsFound;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SearchMRPBatch", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches batch and unit data for the item number through FindItemBatchUnit. The returned
        /// object's EditMode flag signals a hit, and only then are the row's item and price fields
        /// refilled.
        /// </summary>
        public bool SearchItemBatchUnitPrice(Inventory.BOL.BOTransStockDetails boMain, long lngItemNumber)
        {
            bool blnIsFound = false;
            Inventory.BOL.BOMstrItems boItmBasic = new Inventory.BOL.BOMstrItems();

            try
            {
                boItmBasic = (new Inventory.BLL.BLMstrItems()).FindItemBatchUnit(lngItemNumber);
                if (boItmBasic.EditMode == true)
                {
                    blnIsFound = true;
                    this.SearchItemPriceDetails(boMain, boItmBasic);
                }
                return blnIsFound;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SearchItemBatchUnitPrice", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies a looked-up item into the detail row and derives its starting price. Tax rates go
        /// into both the working fields and the cache fields. SeriesTypeSalesTaxRate then resets
        /// the working rates from the caches and zeroes them for tax-free series or schemes. Only
        /// after that does CalculateItemUnitPrice split tax out of the chosen price. Swapping those
        /// two calls would split tax at rates that are later zeroed.
        /// </summary>
        public void SearchItemPriceDetails(Inventory.BOL.BOTransStockDetails boMain, Inventory.BOL.BOMstrItems boItmBasic)
        {
            double dblUnitPrice = 0;
            Inventory.BOL.BOMstrItemDetails boItmPrice = new Inventory.BOL.BOMstrItemDetails();

            try
            {
                boMain.ItemNumber = boItmBasic.ItemNumber;
                boMain.UnitNumber = boItmBasic.UnitNumber;
                boMain.BatchNumber = boItmBasic.BatchNumber;
                boMain.HSNNumber = boItmBasic.HSNNumber;
                boMain.ItemName = boItmBasic.ItemName;
                boMain.ItemCode = boItmBasic.ItemCode;
                boMain.BatchCode = boItmBasic.BatchCode;
                boMain.ExpiryDateInfo = boItmBasic.ExpiryDateInfo;
                boMain.ItemExpiryDate = boItmBasic.ItemExpiryDate;
                boMain.HSNCode = boItmBasic.HSNCode;
                boMain.UnitCode = boItmBasic.UnitCode;
                boMain.AvoidFraction = boItmBasic.AvoidFraction;
                boMain.BasicQuantity = boItmBasic.BasicQuantity;
                boMain.VolumeQuantity = boItmBasic.VolumeQuantity;
                boMain.UnitTypeNumber = boItmBasic.UnitTypeNumber;
                boMain.ItemGroupNumber = boItmBasic.ItemGroupNumber;
                boMain.SalesTaxRate = boItmBasic.GSTRate;
                boMain.ItemCessRate = boItmBasic.CessRate;
                boMain.AddCessRate = boItmBasic.AddCess;
                boMain.ItemKFCRate = boItmBasic.KFCRate;
                // The caches keep the master rates so that SeriesTypeSalesTaxRate can restore them
                // after a series change has zeroed the working rates.
                boMain.TaxRateCache = boItmBasic.GSTRate;
                boMain.CessRateCache = boItmBasic.CessRate;
                boMain.AddCessCache = boItmBasic.AddCess;
                boMain.KFCRateCache = boItmBasic.KFCRate;
                // The price lookup falls back to the basic unit's price when the row's unit has
                // none. FindItemRates then reads the rate fields onto the same object.
                boItmPrice = (this.FindItemMasterPrice(boItmBasic));
                (new Inventory.DAL.DAMstrItemPrice()).FindItemRates(boItmPrice);
                boMain.PurchasePrice = boItmPrice.PurchasePrice;
                boMain.ItemCostAmount = boItmPrice.ItemCostPrice;
                boMain.MaxRetailPrice = boItmPrice.MaxRetailPrice;
                boMain.MinOperatingPrice = boItmPrice.MinOperatingPrice;
                boMain.BranchSalesPrice = boItmPrice.BranchSalesPrice;
                boMain.DealerSalesPrice = boItmPrice.DealerSalesPrice;
                boMain.MemberSalesPrice = boItmPrice.MemberSalesPrice;
                boMain.RetailSalesPrice = boItmPrice.RetailSalesPrice;
                boMain.DiscRateMaxPrice = boItmPrice.DiscRateMaxPrice;
                boMain.DiscRateRetail = boItmPrice.DiscRateRetail;
                boMain.DiscRateMember = boItmPrice.DiscRateMember;
                boMain.DiscRateDealer = boItmPrice.DiscRateDealer;
                boMain.DiscRateBranch = boItmPrice.DiscRateBranch;
                boMain.DiscRateMinPrice = boItmPrice.DiscRateMinPrice;
                boMain.IncenRateMaxPrice = boItmPrice.IncenRateMaxPrice;
                boMain.IncenRateRetail = boItmPrice.IncenRateRetail;
                boMain.IncenRateMember = boItmPrice.IncenRateMember;
                boMain.IncenRateDealer = boItmPrice.IncenRateDealer;
                boMain.IncenRateBranch = boItmPrice.IncenRateBranch;
                boMain.IncenRateMinPrice = boItmPrice.IncenRateMinPrice;
                boMain.CommRateMaxPrice = boItmPrice.CommRateMaxPrice;
                boMain.CommRateRetail = boItmPrice.CommRateRetail;
                boMain.CommRateMember = boItmPrice.CommRateMember;
                boMain.CommRateDealer = boItmPrice.CommRateDealer;
                boMain.CommRateBranch = boItmPrice.CommRateBranch;
                boMain.CommRateMinPrice = boItmPrice.CommRateMinPrice;
                // The chosen master price is kept as ItemDefaultPrice, while ItemUnitPrice later
                // receives the tax-exclusive figure derived from it.
                dblUnitPrice = this.SelectPriceTypePrice(boItmPrice);
                boMain.ItemDefaultPrice = dblUnitPrice;
                this.SeriesTypeSalesTaxRate(boMain);
                this.CalculateItemUnitPrice(boMain, dblUnitPrice);
                // A quantity already on the row is kept, and only 0 is replaced by the configured
                // default.
                if (boMain.ItemQuantity == 0)
                {
                    boMain.ItemQuantity = this.TransOptions.DefaultQuanty;
                }
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SearchItemPriceDetails", exError.Message);
            }
        }

        #endregion

        #region Calculates

        /// <summary>
        /// Splits a master price into a tax-exclusive unit price and a tax-inclusive net price.
        /// With TaxInclusive set, add cess is subtracted as a flat amount and the rest is divided
        /// by 1 plus the combined percentage. For example, 118 at 18% GST with no cess gives a unit
        /// price of 100 and a net price of 118. Otherwise tax is added on top, so 100 at 18% gives
        /// a net price of 118 and a unit price of 100.
        /// </summary>
        public void CalculateItemUnitPrice(Inventory.BOL.BOTransStockDetails boMain, double dblUnitPrice)
        {
            double dblTaxRate = 0, dblCessRate = 0, dblAddCessRate = 0, dblKFCRate = 0;
            double dblNetPrice = 0, dblPriceExclude = 0;

            try
            {
                //Amount Calculations
                dblNetPrice = dblUnitPrice;
                dblPriceExclude = dblUnitPrice;
                dblTaxRate = boMain.SalesTaxRate;
                dblCessRate = boMain.ItemCessRate;
                dblAddCessRate = boMain.AddCessRate;
                dblKFCRate = boMain.ItemKFCRate;
                // KFC is dropped entirely when the transaction does not enable it, whatever the
                // item's rate.
                if (this.TransKFCEnabled == false)
                {
                    dblKFCRate = 0;
                }

                // GST and cess are summed into one percentage, so 12% GST with 1% cess divides by
                // 1.13.
                dblTaxRate = dblTaxRate + dblCessRate;
                if (this.TransOptions.TaxInclusive == true)
                {
                    // Add cess is subtracted only when the price exceeds it. A price of 5 with add
                    // cess 10 stays 5 and never reaches zero or below.
                    if (dblUnitPrice > dblAddCessRate)
                    {
                        dblUnitPrice = dblUnitPrice - dblAddCessRate;
                    }
                    // KFC joins the percentage only when KFCInclusive is set. In the exclusive
                    // branch the same flag decides whether KFC is added on top.
                    if (this.TransOptions.KFCInclusive == true)
                    {
                        dblTaxRate = dblTaxRate + dblKFCRate;
                    }
                    dblPriceExclude = dblUnitPrice / (1 + dblTaxRate / 100);
                }
                else
                {
                    if (this.TransOptions.KFCInclusive == true)
                    {
                        dblTaxRate = dblTaxRate + dblKFCRate;
                    }
                    dblNetPrice = dblUnitPrice + dblUnitPrice * dblTaxRate / 100;
                }
                // Both results are rounded to DecimalUnitPrice places. That field stays 0 until
                // SetAmountDecimalPoints has run, so until then 117.6 becomes 118.
                dblNetPrice = this.AmountFormatPrice(dblNetPrice);
                dblPriceExclude = this.AmountFormatPrice(dblPriceExclude);
                boMain.ItemNetPrice = dblNetPrice;
                boMain.ItemUnitPrice = dblPriceExclude;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculateItemUnitPrice", exError.Message);
            }
        }

        /// <summary>
        /// Resets the row's working GST, cess and KFC rates from the caches filled by
        /// SearchItemPriceDetails. It then zeroes them when the transaction series is Nill, or when
        /// the presumptive retailer scheme applies to a sales-invoice row. Add cess is neither
        /// restored nor zeroed here.
        /// </summary>
        public void SeriesTypeSalesTaxRate(Inventory.BOL.BOTransStockDetails boMain)
        {
            try
            {
                boMain.SalesTaxRate = boMain.TaxRateCache;
                boMain.ItemCessRate = boMain.CessRateCache;
                boMain.ItemKFCRate = boMain.KFCRateCache;
                if (this.TransSeriesType == (byte)TransTools.BOL.eSeriesType.Nill)      //2
                {
                    boMain.SalesTaxRate = 0;
                    boMain.ItemCessRate = 0;
                    boMain.ItemKFCRate = 0;
                }
                else if (Inventory.BOL.BOGeneralOption.PresumptiveScheme == (byte)Inventory.BOL.ePresumptiveScheme.Retailer &&
                    boMain.GetType() == typeof(Inventory.BOL.BOTransSalesGroupDetails)) //1,Only on Sales Invoice
                {
                    // The type test compares exact runtime types, so a class derived from
                    // BOTransSalesGroupDetails does not count as a sales-invoice row.
                    boMain.SalesTaxRate = 0;
                    boMain.ItemCessRate = 0;
                    boMain.ItemKFCRate = 0;
                }
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SeriesTypeSalesTaxRate", exError.Message);
            }
        }

        /// <summary>
        /// Turns a tax-including price into the tax-exclusive unit price. It uses GST plus cess
        /// when TaxInclusive is set and adds KFC when KFCInclusive is set, so 112 at 12% gives 100.
        /// With neither option, or a combined rate of 0, the price is only rounded. Unlike
        /// CalculateItemUnitPrice, it ignores add cess and TransKFCEnabled and rounds with
        /// AmountRound.
        /// </summary>
        public void CalculatePriceExclusive(Inventory.BOL.BOTransStockDetails boMain, double dblPriceInclude)
        {
            double dblAmount = 0;
            double dblTaxRate = 0, dblCessRate = 0, dblKFCRate = 0;

            try
            {
                dblAmount = dblPriceInclude;
                if (this.TransOptions.TaxInclusive == true || this.TransOptions.KFCInclusive == true)
                {
                    if (this.TransOptions.TaxInclusive == true)
                    {
                        dblTaxRate = boMain.SalesTaxRate;
                        dblCessRate = boMain.ItemCessRate;
                        dblTaxRate = dblTaxRate + dblCessRate;
                    }
                    if (this.TransOptions.KFCInclusive == true)
                    {
                        dblKFCRate = boMain.ItemKFCRate;
                        dblTaxRate = dblTaxRate + dblKFCRate;
                    }
                    if (dblTaxRate != 0)
                    {
                        dblAmount = dblPriceInclude / (1 + dblTaxRate / 100);
                    }
                }
                dblAmount = BasicTools.BLL.BLCommon.AmountRound(dblAmount);
                boMain.ItemUnitPrice = dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculatePriceExclusive", exError.Message);
            }
        }

        /// <summary>
        /// Sets the row quantity to counted stock minus recorded stock, so a physical count of 8
        /// against a current stock of 10 gives -2. The amounts are then recomputed from that
        /// quantity.
        /// </summary>
        public void CalculateAdjustQuantity(Inventory.BOL.BOTransStockDetails boMain)
        {
            try
            {
                //Amount Calculations
                boMain.ItemQuantity = boMain.PhysicalStock - boMain.CurrentStock;
                this.CalculateGrossAmount(boMain);
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculateAdjustQuantity", exError.Message);
            }
        }

        /// <summary>
        /// Adds the extra price to the tax-exclusive unit price, so 100 plus 5 gives a net unit
        /// price of 105. Gross, stock and cost figures are then recomputed from it.
        /// </summary>
        public void CalculateUnitPrice(Inventory.BOL.BOTransStockDetails boMain)
        {
            try
            {
                //Amount Calculations
                boMain.NetUnitPrice = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemUnitPrice + boMain.ExtraPrice);
                CalculateGrossAmount(boMain);
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculateUnitPrice", exError.Message);
            }
        }

        /// <summary>
        /// Computes stock quantity, gross amount and cost for a row. With volume-based pricing the
        /// gross is quantity times net unit price times volume, so 3 × 105 × 2 gives 630. A volume
        /// of 0 counts as 1, and so does the whole factor when the option is off. A row without an
        /// item number gets a gross of 0.
        /// </summary>
        public void CalculateGrossAmount(Inventory.BOL.BOTransStockDetails boMain)
        {
            double dblVolume = 1;

            try
            {
                //Amount Calculations
                if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice == true)
                {
                    dblVolume = boMain.VolumeQuantity;
                    if (dblVolume == 0)
                    {
                        dblVolume = 1;
                    }
                }
                // Stock quantity is updated first, which also turns a zero BasicQuantity on the
                // row into 1.
                this.CalculateStockQuantity(boMain);
                if (boMain.ItemNumber != 0)
                {
                    boMain.GrossAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemQuantity * boMain.NetUnitPrice * dblVolume);
                }
                else
                {
                    boMain.GrossAmount = 0;
                }
                // Cost is recomputed after gross on every call, though it changes only for
                // transaction type 107.
                CalculateCostAmount(boMain);
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculateGrossAmount", exError.Message);
            }
        }

        /// <summary>
        /// Converts the entered quantity into base stock units, so 3 packs with a BasicQuantity of
        /// 12 give 36. A BasicQuantity of 0 is written back to the row as 1, so stock then equals
        /// the entered quantity.
        /// </summary>
        public void CalculateStockQuantity(Inventory.BOL.BOTransStockDetails boMain)
        {
            try
            {
                if (boMain.BasicQuantity == 0)       //PkngQty == 0
                {
                    boMain.BasicQuantity = 1;
                }
                boMain.StockQuantity = boMain.ItemQuantity * boMain.BasicQuantity;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculateStockQuantity", exError.Message);
            }
        }

        /// <summary>
        /// For transaction type 107 only, sets the per-unit cost to the net unit price plus GST and
        /// cess on it. For example, 100 with 18% GST and 1% cess gives 119. Other types leave
        /// ItemCostAmount unchanged. KFC and add cess are not part of this cost.
        /// </summary>
        public void CalculateCostAmount(Inventory.BOL.BOTransStockDetails boMain)
        {
            double dblUnitCost = 0, dblAmount = 0, dblSalesTaxRate = 0, dblCessRate = 0, dblGSTRate = 0;

            try
            {
                //Amount Calculations
                if (this.TransTypeNumber == 107)
                {
                    dblUnitCost = boMain.NetUnitPrice;
                    dblSalesTaxRate = (dblUnitCost * boMain.SalesTaxRate) / 100;
                    dblCessRate = (dblUnitCost * boMain.ItemCessRate) / 100;
                    dblGSTRate = dblSalesTaxRate + dblCessRate;
                    dblAmount = dblUnitCost + dblGSTRate;
                    boMain.ItemCostAmount = BasicTools.BLL.BLCommon.AmountRound(dblAmount);
                }
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : CalculateCostAmount", exError.Message);
            }
        }

        /// <summary>
        /// Dispatches a header-level change to the matching bulk recalculation over all rows. An
        /// inter-state change runs no per-row work here.
        /// </summary>
        public bool ReCalculateColumnValues(
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain,
            eReCalcTypeItem eCalcType
            )
        {
            bool blnSaveSuccess = false;

            try
            {
                switch (eCalcType)
                {
                    case eReCalcTypeItem.SeriesType:
                        this.SeriesTypeChanged(lboMain);
                        break;
                    case eReCalcTypeItem.PriceType:
                        this.PriceTypeChanged(lboMain);
                        break;
                    case eReCalcTypeItem.InterState:
                        break;
                }
                return blnSaveSuccess;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : ReCalculateColumnValues", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Recomputes stock quantity, gross amount and cost for each row in list order, using each
        /// row's current rates and prices. An empty list does nothing.
        /// </summary>
        public bool SeriesTypeChanged(System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain)
        {
            int intLoop = 0;
            bool blnSaveSuccess = false;

            try
            {
                for (intLoop = 0; intLoop < lboMain.Count; intLoop++)
                {
                    this.CalculateGrossAmount(lboMain[intLoop]);
                }
                return blnSaveSuccess;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SeriesTypeChanged", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// Reprices every row after the transaction price type changes. The price comes from the
        /// row's own stored master prices and is kept as the default price. It is then rounded with
        /// AmountRound into ItemUnitPrice, and the row's net price and amounts follow. A row with
        /// its own nonzero PriceTypeNumber keeps that type.
        /// </summary>
        public bool PriceTypeChanged(System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain)
        {
            bool blnSaveSuccess = false;
            double dblPrice = 0;

            try
            {
                foreach (Inventory.BOL.BOTransStockDetails boMain in lboMain)
                {
                    dblPrice = this.SelectPriceTypePrice(boMain);
                    boMain.ItemDefaultPrice = dblPrice;
                    boMain.ItemUnitPrice = BasicTools.BLL.BLCommon.AmountRound(dblPrice);
                    this.CalculateUnitPrice(boMain);
                }
                return blnSaveSuccess;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : PriceTypeChanged", exError.Message);
                return false;
            }
        }

        #endregion

        #region Columnswise Amount Format

        /// <summary>
        /// Reads eight per-column decimal places from TransOptions.AmountDecimalPoints, one
        /// character per column. The order is unit price, gross, discount rate, discount amount,
        /// net amount, tax rate, tax amount and total. Missing positions are filled with the
        /// currency-decimals digit, so a setting of "3" with currency decimals 2 becomes
        /// "32222222".
        /// </summary>
        public void SetAmountDecimalPoints()
        {
            char chrDigit = '2';
            string strFormat = "";
            char[] chrFormat = null;

            try
            {
                strFormat = this.TransOptions.AmountDecimalPoints;
                // Convert.ToChar needs a string of exactly one character, so a currency-decimals
                // value of 10 or more throws. The catch records the error and leaves every decimal
                // field as it was.
                chrDigit = System.Convert.ToChar(BasicTools.BOL.BOGeneralOption.CurrencyDecimals.ToString());
                // Padding with eight copies and then cutting to eight characters gives exactly
                // eight positions whatever the setting's length, including an empty or null
                // setting.
                strFormat = strFormat + new string(chrDigit, 8);
                strFormat = strFormat.Substring(0, 8);
                chrFormat = strFormat.ToCharArray();
                for (int intFormat = 0; intFormat <= chrFormat.GetUpperBound(0); intFormat++)
                {
                    switch (intFormat + 1)
                    {
                        case 1:
                            DecimalUnitPrice = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 2:
                            DecimalGrossAmount = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 3:
                            DecimalDiscRate = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 4:
                            DecimalDiscAmount = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 5:
                            DecimalNetAmount = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 6:
                            DecimalTaxRate = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 7:
                            DecimalTaxAmount = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                        case 8:
                            DecimalTotalAmount = BasicTools.BLL.BLCommon.UnboxByte(chrFormat[intFormat]);
                            break;
                    }
                }
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : SetAmountDecimalPoints", exError.Message);
            }
        }

        /// <summary>
        /// Rounds a price to the unit-price decimal places. Math.Round rounds midpoints to even by
        /// default, so at 0 places 2.5 gives 2 and 3.5 gives 4. More than 15 places makes
        /// Math.Round throw, and the catch then returns the amount unrounded.
        /// </summary>
        public double AmountFormatPrice(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalUnitPrice;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatPrice", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way as AmountFormatPrice, using the gross-amount decimal places.
        /// </summary>
        public double AmountFormatGross(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalGrossAmount;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatGross", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way, using the discount-rate decimal places.
        /// </summary>
        public double AmountFormatDiscRate(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalDiscRate;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatGross", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way, using the discount-amount decimal places.
        /// </summary>
        public double AmountFormatDiscAmount(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalDiscAmount;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatDiscAmount", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way, using the net-amount decimal places.
        /// </summary>
        public double AmountFormatNetAmount(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalNetAmount;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatNetAmount", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way, using the tax-rate decimal places.
        /// </summary>
        public double AmountFormatTaxRate(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalTaxRate;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatTaxRate", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way, using the tax-amount decimal places.
        /// </summary>
        public double AmountFormatTaxAmount(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalTaxAmount;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatTaxAmount", exError.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Rounds the same way, using the total-amount decimal places.
        /// </summary>
        public double AmountFormatTotalAmount(double dblAmount)
        {
            int intDecimalPlaces = 0;
            try
            {
                intDecimalPlaces = this.DecimalTotalAmount;
                dblAmount = System.Math.Round(dblAmount, intDecimalPlaces);
                return dblAmount;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : AmountFormatTotalAmount", exError.Message);
                return dblAmount;
            }
        }

        #endregion

        #region Import From Group

        /// <summary>
        /// Reads the detail rows of the purchase-group transaction given by import type and key
        /// number, and converts them into stock detail rows. Returns null when the read or the
        /// conversion throws, including when the read yields no list.
        /// </summary>
        public System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> ImportFromPurchaseGroup(
            int /*IN*/         intServerNumber,
            int intTransTypeNumber,
            int /*IN*/         intTransTypeImport,
            long /*IN*/           lngKeyNumber)
        {
            System.Collections.Generic.List<Inventory.BOL.BOTransPurchGroupDetails> lboImport;
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain = new System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails>();
            Inventory.DAL.DATransPurchaseDetails daMain = new Inventory.DAL.DATransPurchaseDetails();

            try
            {
                lboImport = (daMain.FindDetails(intTransTypeImport, lngKeyNumber));
                // The error state is taken from the stock-details data layer right after the read.
                this.objErr = Inventory.DAL.DATransStockDetails.objErr;
                lboMain = (this.ConvertPurchaseToStockDetails(lboImport, intTransTypeNumber));
                return lboMain;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : ImportFromPurchaseGroup", exError.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads the detail rows of the sales-group transaction given by import type and key
        /// number, and converts them into stock detail rows. Returns null on any failure.
        /// </summary>
        public System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> ImportFromSalesGroup(
            int /*IN*/         intServerNumber,
            int /*IN*/         intTransTypeNumber,
            int /*IN*/         intTransTypeImport,
            long /*IN*/           lngKeyNumber)
        {
            System.Collections.Generic.List<Inventory.BOL.BOTransSalesGroupDetails> lboImport;
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain = new System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails>();
            Inventory.DAL.DATransSalesDetails daMain = new Inventory.DAL.DATransSalesDetails();

            try
            {
                lboImport = (daMain.FindDetails(intTransTypeImport, lngKeyNumber));
                this.objErr = Inventory.DAL.DATransStockDetails.objErr;
                lboMain = (this.ConvertSalesToStockDetails(lboImport, intTransTypeNumber));
                return lboMain;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : ImportFromSalesGroup", exError.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds one stock row per purchase row by reflection. Every readable, writable,
        /// non-static source property is copied to the target property with the same name and exact
        /// same type. A name match with a different type is skipped. Serial numbers are renumbered
        /// from 1 in list order, replacing any copied value. An empty source list gives an empty
        /// result.
        /// </summary>
        public System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> ConvertPurchaseToStockDetails(System.Collections.Generic.List<Inventory.BOL.BOTransPurchGroupDetails> lboImport, int TransTypeNumber)
        {
            Inventory.BOL.BOTransStockDetails boMain;
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain = new System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails>();
            int intTransIndex;

            try
            {
                for (intTransIndex = 0; intTransIndex < lboImport.Count; intTransIndex++)
                {
                    boMain = new Inventory.BOL.BOTransStockDetails();
                    foreach (System.Reflection.PropertyInfo propOwn in lboImport[intTransIndex].GetType().GetProperties())
                    {
                        if (propOwn.CanRead && propOwn.CanWrite && !propOwn.GetSetMethod().IsStatic)
                        {
                            foreach (System.Reflection.PropertyInfo propImp in boMain.GetType().GetProperties())
                            {
                                if (propOwn.Name == propImp.Name && propOwn.PropertyType == propImp.PropertyType)
                                {
                                    propImp.SetValue(boMain, propOwn.GetValue(lboImport[intTransIndex], null), null);
                                    // The first matching target property ends the inner search, so
                                    // each source property is copied at most once.
                                    break;
                                }
                            }
                        }
                    }
                    boMain.SerialNumber = intTransIndex + 1;
                    lboMain.Add(boMain);
                }
                return lboMain;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : ConvertPurchaseToStockDetails", exError.Message);
                return null;
            }
        }

        /// <summary>
        /// Performs the same property-by-property copy as ConvertPurchaseToStockDetails, for
        /// sales-group rows, with serial numbers renumbered from 1.
        /// </summary>
        public System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> ConvertSalesToStockDetails(System.Collections.Generic.List<Inventory.BOL.BOTransSalesGroupDetails> lboImport, int TransTypeNumber)
        {
            Inventory.BOL.BOTransStockDetails boMain;
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboMain = new System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails>();
            int intTransIndex;

            try
            {
                for (intTransIndex = 0; intTransIndex < lboImport.Count; intTransIndex++)
                {
                    boMain = new Inventory.BOL.BOTransStockDetails();
                    foreach (System.Reflection.PropertyInfo propOwn in lboImport[intTransIndex].GetType().GetProperties())
                    {
                        if (propOwn.CanRead && propOwn.CanWrite && !propOwn.GetSetMethod().IsStatic)
                        {
                            foreach (System.Reflection.PropertyInfo propImp in boMain.GetType().GetProperties())
                            {
                                if (propOwn.Name == propImp.Name && propOwn.PropertyType == propImp.PropertyType)
                                {
                                    propImp.SetValue(boMain, propOwn.GetValue(lboImport[intTransIndex], null), null);
                                    break;
                                }
                            }
                        }
                    }
                    boMain.SerialNumber = intTransIndex + 1;
                    lboMain.Add(boMain);
                }
                return lboMain;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : ConvertSalesToStockDetails", exError.Message);
                return null;
            }
        }

        /// <summary>
        /// Fetches the item's price record for its own unit and batch. When no price exists for
        /// that unit and multiple units are enabled, it looks up the basic unit's price for the
        /// same item and batch. When boMain reports a price, the eight prices are multiplied by the
        /// unit's BasicQuantity, so a basic price of 10 with BasicQuantity 12 gives 120.
        /// </summary>
        public Inventory.BOL.BOMstrItemDetails FindItemMasterPrice(Inventory.BOL.BOMstrItems boItmBasic)
        {
            Inventory.BOL.BOMstrItemDetails boMain;
            Inventory.DAL.DAMstrItemPrice daMain = new Inventory.DAL.DAMstrItemPrice();
            Inventory.BOL.BOMstrItemDetails boResult = new Inventory.BOL.BOMstrItemDetails();

            try
            {
                // PriceExists starts false, so it stays false unless the lookup sets it, and a
                // false value leads to the basic-unit fallback.
                boResult.PriceExists = false;
                boResult.ItemNumber = boItmBasic.ItemNumber;
                boResult.UnitNumber = boItmBasic.UnitNumber;
                boResult.BatchNumber = boItmBasic.BatchNumber;
                boResult = (Inventory.BOL.BOMstrItemDetails)(daMain.FindDetails(boResult));
                if (boResult.PriceExists == false && Inventory.BOL.BOGeneralOption.MultipleUnits == true)       // For an item with multiple units, derive the rate from the basic unit price even when no rate is set for this unit
                {
                    boMain = new Inventory.BOL.BOMstrItemDetails();
                    boMain.ItemNumber = boItmBasic.ItemNumber;
                    boMain.BatchNumber = boItmBasic.BatchNumber;
                    boMain.UnitNumber = boItmBasic.UnitNumberBasic;
                    boResult = (Inventory.BOL.BOMstrItemDetails)(daMain.FindDetails(boMain));
                    if (boMain.PriceExists == true)
                    {
                        boResult.PurchasePrice = boMain.PurchasePrice * boItmBasic.BasicQuantity;
                        boResult.ItemCostPrice = boMain.ItemCostPrice * boItmBasic.BasicQuantity;
                        boResult.MinOperatingPrice = boMain.MinOperatingPrice * boItmBasic.BasicQuantity;
                        boResult.BranchSalesPrice = boMain.BranchSalesPrice * boItmBasic.BasicQuantity;
                        boResult.DealerSalesPrice = boMain.DealerSalesPrice * boItmBasic.BasicQuantity;
                        boResult.MemberSalesPrice = boMain.MemberSalesPrice * boItmBasic.BasicQuantity;
                        boResult.RetailSalesPrice = boMain.RetailSalesPrice * boItmBasic.BasicQuantity;
                        boResult.MaxRetailPrice = boMain.MaxRetailPrice * boItmBasic.BasicQuantity;
                    }
                }
                return boResult;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : FindItemMasterPrice", exError.Message);
                return null;
            }
        }
        #endregion
    }
}
