/*
 * Business rules for price group master records, plus arithmetic on a BOPriceCalculation linking
 * purchase price, item cost, maximum retail price, margin, profit rate and sales price. Save,
 * find, search and delete validate first and then call a new DAMstrPriceGroup, reading errors from
 * static objErr members. The calculation methods change the passed object in place. Two of them
 * derive cost rate and item cost from each other and then compute the margin. PriceCalculation and
 * PriceReverseCalculation convert between profit rate and sales price in the mode held in
 * boPrice.PriceCalculation. Zero divisors are refused with code -1 before any division.
 */
#region  Using Directives

using System;
using System.Data;
using MastersDAL = MasterTools.DAL;
using MastersBLL = MasterTools.BLL;
using MastersBOL = MasterTools.BOL;
using BasicBLL = BasicTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
#endregion

namespace Inventory.BLL
{
    public class BLMstrPriceGroup
       : MastersBLL.BLMasterDetail
	{
        #region Save Details

        /// <summary>
        /// Save
        /// </summary>	
        /// <param name="boMain"></param>
        public bool SaveDetails(BOMstrPriceGroup boMain)
        {
            bool blnSave = false;
            DAMstrPriceGroup daMain = new DAMstrPriceGroup();
            try
            {
                // A failed validation leaves blnSave false with its error in objErr, so nothing
                // reaches DAMstrPriceGroup.
                if (SaveValidation(boMain) == true)
                {
                    blnSave = daMain.SaveDetails(boMain);
                    objErr = DAMstrPriceGroup.objErr;
                }
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : SaveDetails", err.Message);
                return false;
            }
        }

        #endregion

        #region SearchDetails

        /// <summary>
        /// Search Details
        /// </summary>
        /// <returns></returns>
        public DataTable SearchDetails()
        {
            DataTable dtSearch = new DataTable();
            DAMstrPriceGroup daMain = new DAMstrPriceGroup();
            try
            {
                // On an exception null is returned instead of the empty table made above.
                dtSearch = daMain.SearchDetails();
                objErr = DAMstrPriceGroup.objErr;
                return dtSearch;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : SearchDetails", err.Message);
                return null;
            }
        }

        #endregion

        #region FindDetails

        /// <summary>
        /// Find Details
        /// </summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public BOMstrPriceGroup FindDetails(long lngKeyNumber)
        {
            BOMstrPriceGroup boMain = new BOMstrPriceGroup();
            DAMstrPriceGroup daMain = new DAMstrPriceGroup();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = DAMstrPriceGroup.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : FindDetails", err.Message);
                return null;
            }
        }

        #endregion

        #region SaveValidation

        /// <summary>
        /// Save Validation
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        private bool SaveValidation(BOMstrPriceGroup boMain)
        {
            bool blnValidate = true;
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();

            try
            {
                // A null or empty Code is replaced by "0" on the caller's object before
                // validation, so the change stays even if validation then fails.
                if (string.IsNullOrEmpty(boMain.Code) == true)
                {
                    boMain.Code = "0";
                }

                // The cast hands the shared validator the BOMasterDetail view of the record, and
                // the validator's static objErr becomes this object's error.
                blnValidate = daMV.SaveValidate((MastersBOL.BOMasterDetail)boMain);
                objErr = MastersBLL.BLMasterValidation.objErr;
                return blnValidate;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : SaveValidation", err.Message);
                return false;
            }
        }

        #endregion

        #region DeleteDetails

        /// <summary>
        /// Delete Details
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool DeleteDetails(BOMstrPriceGroup boMain)
        {
            bool delete = true;
            DAMstrPriceGroup daMain = new DAMstrPriceGroup();
            MastersBLL.BLMasterValidation daMV = new MastersBLL.BLMasterValidation();
            try
            {
                if (daMV.DeleteValidation((MastersBOL.BOMasterBasic)boMain) == true)
                {
                    // Deletion is by Number only, after the shared delete validation passes; in
                    // both branches objErr is taken from the validator.
                    delete = daMain.DeleteDetails(boMain.Number);
                    objErr = MastersBLL.BLMasterValidation.objErr;
                }
                else
                {
                    objErr = MastersBLL.BLMasterValidation.objErr;
                    delete = false;
                }
                return delete;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : DeleteDetails", err.Message);
                return false;
            }
        }

        #endregion

        #region Cost And Sales Price Calculation

        /// <summary>
        /// Cost Rate Calculation
        /// </summary>
        /// <param name="boPrice"></param>
        /// <returns></returns>
        public  bool CostRateCalculation(BOPriceCalculation boPrice)
        {
            try
            {

                // PurchasePrice is the divisor below, and a zero ItemCostPrice would also fail the
                // margin step. Only an exact zero is refused; negative values pass through.
                if (boPrice.ItemCostPrice == 0 || boPrice.PurchasePrice == 0)
                {
                    objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Purchase Cost or Cost Rate is zero");
                    return false;
                }

                // Cost rate is the cost's increase over purchase price as a percentage of purchase
                // price: purchase 80 and cost 100 give (100 - 80) / 80 * 100 = 25.
                boPrice.CostRate = ((boPrice.ItemCostPrice - boPrice.PurchasePrice) / boPrice.PurchasePrice) * 100;

                // Rounding to four places means a round trip can drift: purchase 30 and cost 40
                // give 33.3333, which PriceCostCalculation turns back into 39.99999.
                boPrice.CostRate = Math.Round(boPrice.CostRate, 4);


                // The margin step's result is ignored, so this method still returns true when
                // MaxRetailPrice is zero, and objErr then holds the margin step's error.
                MarginAmountCalculation(boPrice);

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCostCalculation", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Price Cost Calculation
        /// </summary>
        /// <param name="boPrice"></param>
        /// <returns></returns>
        public  bool PriceCostCalculation(BOPriceCalculation boPrice)
        {
            try
            {
                // Both operands must be non-zero; a zero cost rate is refused even though the
                // formula would simply return the purchase price.
                if (boPrice.PurchasePrice == 0 || boPrice.CostRate == 0)
                {
                    objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Purchase Price or Cost Rate is zero");
                    return false;
                }

                // This is the inverse of the cost-rate formula: purchase 80 at cost rate 25 gives
                // 80 + 80 * 25 / 100 = 100, and the result is not rounded here.
                boPrice.ItemCostPrice = boPrice.PurchasePrice + (boPrice.PurchasePrice * boPrice.CostRate / 100);
                

                // As in CostRateCalculation, the margin step's outcome does not change the true
                // returned here.
                MarginAmountCalculation(boPrice);

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCostCalculation", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Margin Amount Calculation
        /// </summary>
        /// <param name="boPrice"></param>
        /// <returns></returns>
        public  bool MarginAmountCalculation(BOPriceCalculation boPrice)
        {
            try
            {
                // ItemCostPrice is the divisor for MarginRate. A zero MaxRetailPrice is also
                // refused, which leaves MarginAmount and MarginRate as they were.
                if (boPrice.ItemCostPrice == 0 || boPrice.MaxRetailPrice == 0)
                {
                    objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Purchase Cost or Max Retail Price is zero");
                    return false;
                }

                // Margin is measured against cost here: MRP 150 and cost 100 give MarginAmount 50
                // and MarginRate 50 / 100 * 100 = 50, unrounded. PriceCalculation measures it
                // against MRP instead.
                boPrice.MarginAmount = boPrice.MaxRetailPrice - boPrice.ItemCostPrice;
                boPrice.MarginRate = (boPrice.MarginAmount / boPrice.ItemCostPrice) * 100;


                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : MarginAmountCalculation", err.Message);
                return false;
            }
        }
        /// <summary>
        /// Price Calculation
        /// </summary>
        /// <param name="boPrice"></param>
        /// <returns></returns>
        public  bool PriceCalculation(BOPriceCalculation boPrice)
        {
            try
            {
                // Only the profit rate is checked; a zero ItemCostPrice or MaxRetailPrice still
                // yields a sales price from the formulas below.
                if (boPrice.ProfitRate == 0)
                {
                    objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Profit Rate is zero");
                    return false;
                }

                // MarginAmount is refreshed first because modes 3 and 4 use it.
                boPrice.MarginAmount = boPrice.MaxRetailPrice - boPrice.ItemCostPrice;
                // Mode 1 marks cost up by the profit rate: cost 100 at rate 10 gives 110.
                if (boPrice.PriceCalculation == 1)
                {
                    boPrice.ItemSalesPrice = boPrice.ItemCostPrice + ((boPrice.ItemCostPrice * boPrice.ProfitRate) / 100);
                }
                else if (boPrice.PriceCalculation == 2)
                {
                    // Mode 2 takes the profit rate off MRP: MRP 150 at rate 10 gives 150 - 15 =
                    // 135.
                    boPrice.ItemSalesPrice = boPrice.MaxRetailPrice - ((boPrice.MaxRetailPrice * boPrice.ProfitRate) / 100);
                }
                else if (boPrice.PriceCalculation == 3)
                {
                    // Mode 3 adds that share of the margin to cost: cost 100, margin 50 and rate
                    // 10 give 105.
                    boPrice.ItemSalesPrice = boPrice.ItemCostPrice + (boPrice.MarginAmount * boPrice.ProfitRate) / 100;
                }
                else if (boPrice.PriceCalculation == 4)
                {
                    // Mode 4 takes that share of the margin off MRP: MRP 150, margin 50 and rate
                    // 10 give 145. Any other mode value leaves ItemSalesPrice as it came in,
                    // though the rate updates and rounding below still run.
                    boPrice.ItemSalesPrice = boPrice.MaxRetailPrice - ((boPrice.MarginAmount * boPrice.ProfitRate) / 100);
                }

                // The cost rate is brought in line with the current cost only when PurchasePrice
                // can serve as a divisor.
                if (boPrice.PurchasePrice != 0)
                {
                    boPrice.CostRate = ((boPrice.ItemCostPrice - boPrice.PurchasePrice) / boPrice.PurchasePrice) * 100;

                    boPrice.CostRate = Math.Round(boPrice.CostRate, 4);
                }

                if (boPrice.MaxRetailPrice != 0)
                {
                    // Here MarginRate is relative to MRP, not cost: a margin of 50 on MRP 150
                    // gives 33.3333 after rounding to four places.
                    boPrice.MarginRate = (boPrice.MarginAmount / boPrice.MaxRetailPrice) * 100;
                    boPrice.MarginRate = Math.Round(boPrice.MarginRate, 4);
                }

                // The sales price is rounded last by the shared BLCommon.AmountRound, so the mode
                // formulas work on unrounded values.
                boPrice.ItemSalesPrice = BasicBLL.BLCommon.AmountRound(boPrice.ItemSalesPrice);


                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Price Reverse Calculation
        /// </summary>
        /// <param name="boPrice"></param>
        /// <returns></returns>
        public  bool PriceReverseCalculation(BOPriceCalculation boPrice)
        {
            try
            {
                // MarginAmount is recomputed from the current MRP and cost before modes 3 and 4
                // divide by it.
                boPrice.MarginAmount = boPrice.MaxRetailPrice - boPrice.ItemCostPrice;

                if (boPrice.PriceCalculation == 1)
                {
                    // Each mode checks its own divisor. The error text reads "Margin amount is
                    // zero" in all four cases, even where the divisor is cost or MRP.
                    if (boPrice.ItemCostPrice == 0)
                    {
                        objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Margin amount is zero");
                        return false;
                    }
                    // Mode 1 inverts the cost markup: sales 110 on cost 100 gives (110 - 100) /
                    // 100 * 100 = 10.
                    boPrice.ProfitRate = ((boPrice.ItemSalesPrice - boPrice.ItemCostPrice) / boPrice.ItemCostPrice) * 100;
                }
                else if (boPrice.PriceCalculation == 2)
                {
                    if (boPrice.MaxRetailPrice == 0)
                    {
                        objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Margin amount is zero");
                        return false;
                    }
                    // Mode 2 inverts the MRP discount: sales 135 on MRP 150 gives 15 / 150 * 100 =
                    // 10.
                    boPrice.ProfitRate = ((boPrice.MaxRetailPrice - boPrice.ItemSalesPrice) / boPrice.MaxRetailPrice) * 100;
                }
                else if (boPrice.PriceCalculation == 3)
                {
                    if (boPrice.MarginAmount == 0)
                    {
                        objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Margin amount is zero");
                        return false;
                    }
                    // Mode 3 gives the sales gain over cost as a share of the margin: sales 105,
                    // cost 100 and margin 50 give 10.
                    boPrice.ProfitRate = ((boPrice.ItemSalesPrice - boPrice.ItemCostPrice) / boPrice.MarginAmount) * 100;
                }
                else if (boPrice.PriceCalculation == 4)
                {
                    if (boPrice.MarginAmount == 0)
                    {
                        objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", "Margin amount is zero");
                        return false;
                    }
                    // Mode 4 gives the shortfall below MRP as a share of the margin: sales 145,
                    // MRP 150 and margin 50 give 10. Any other mode leaves ProfitRate unchanged.
                    boPrice.ProfitRate = ((boPrice.MaxRetailPrice - boPrice.ItemSalesPrice) / boPrice.MarginAmount) * 100;
                }

                if (boPrice.PurchasePrice != 0)
                {
                    boPrice.CostRate = ((boPrice.ItemCostPrice - boPrice.PurchasePrice) / boPrice.PurchasePrice) * 100;

                    boPrice.CostRate = Math.Round(boPrice.CostRate, 4);
                }

                if (boPrice.MaxRetailPrice != 0)
                {
                    boPrice.MarginRate = (boPrice.MarginAmount / boPrice.MaxRetailPrice) * 100;
                    boPrice.MarginRate = Math.Round(boPrice.MarginRate, 4);
                }

                

                // ProfitRate was computed from the unrounded sales price, so after this rounding
                // the two may no longer match exactly. ProfitRate itself is not rounded.
                boPrice.ItemSalesPrice = BasicBLL.BLCommon.AmountRound(boPrice.ItemSalesPrice);

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : PriceCalculation", err.Message);
                return false;
            }
        }
        #endregion

        #region MasterDataSynchronize

        /// <summary>
        /// Master Data Synchronize
        /// </summary>
        /// <returns></returns>
        public bool MasterDataSynchronize()
        {
            bool blnSave = false;
            DAMstrPriceGroup daMain = new DAMstrPriceGroup();
            try
            {
                // No objErr is copied from the data layer here; only exceptions are recorded.
                blnSave = daMain.MasterDataSynchronize();
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLMstrPriceGroup : MasterDataSynchronize", err.Message);
                return false;
            }
        }

        #endregion 
    }
}
