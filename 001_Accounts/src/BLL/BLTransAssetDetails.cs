/*
 * Validates and recalculates one asset transaction line as its grid cells are edited, and loads
 * the stored lines of a transaction. CellValidating dispatches on the column index. The item code
 * column looks up and fills the item fields. The quantity, unit price, net amount and tax rate
 * columns store the parsed value and then start a chain of calculations. The chain runs net amount
 * (or unit price), then tax split, then cess, then total, with each method calling the next, so
 * calling any step recomputes everything after it. The tax split reads the instance's series type,
 * tax calculation mode and interstate flag, so these must be set before cells are edited.
 */
using System;
using System.Collections.Generic;

namespace Accounts.BLL
{
    public class BLTransAssetDetails : TransTools.BLL.BLTransDetails
    {
        #region Properties
        /// <summary>
        /// Compared with TaxCalculation.Exclusive in CalculateTaxAmount; on a match, and when the
        /// series is not cash, the whole rate goes to IGST.
        /// </summary>
        public byte TaxCalculation { get; set; }
        /// <summary>
        /// When equal to SeriesTypeSale.Cash, the line's tax rate and cess rate are both forced to
        /// zero during recalculation.
        /// </summary>
        public byte TransSeriesType { get; set; }
        /// <summary>
        /// For non-cash, non-exclusive lines this chooses between the full rate as IGST and an even
        /// CGST/SGST split.
        /// </summary>
        public bool TransInterState { get; set; }
        public bool TransGSTEntered { get; set; }
        public int TransTypeNumber { get; set; }
        #endregion

        #region Method
        //----- Cell Validation

        public bool CellValidating(Accounts.BOL.BOTransAssetDetails boMain, int intColumn, string strNewString)
        {
            // Starts true so that columns 4 to 7 and any other column report success; only the
            // item code lookup can fail.
            bool blnReply = true;
            try
            {
                // Cleared on every call so that a note left by an earlier failed edit does not
                // linger.
                boMain.ValidationNote = "";

                // Columns 2, 3 and any index not listed change nothing and return true.
                switch (intColumn)
                {
                    case 1:     //Item code
                        blnReply = SearchItemCode(boMain, strNewString);
                        if (blnReply == false)
                        {
                            boMain.ValidationNote = "Item code not found";
                        }
                        break;
                    case 4:     //Quantity
                        // The parsed value is written to the line before the recalculation, so the
                        // chain works from the new value.
                        boMain.ItemQuantity = BasicTools.BLL.BLCommon.UnboxDouble(strNewString);
                        CalculateNetAmount(boMain);
                        break;
                    case 5:     //Unit Price
                        boMain.ItemUnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(strNewString);
                        CalculateNetAmount(boMain);
                        break;
                    case 6:     //Net Amount
                        boMain.ItemNetAmount = BasicTools.BLL.BLCommon.UnboxDouble(strNewString);
                        // Here the net amount drives the unit price, the reverse of the direction
                        // used for columns 4 and 5.
                        CalculateUnitAmount(boMain);
                        break;
                    case 7:     //Tax rate
                        boMain.SalesTaxRate = BasicTools.BLL.BLCommon.UnboxDouble(strNewString);
                        CalculateTaxAmount(boMain);
                        break;
                }
                return blnReply;
            }
            catch (Exception)
            {
                // Any exception marks the cell as invalid.
                return false;
            }
        }



        /// <summary>
        /// Column 1 is accepted without checks. Column 2 re-reads the asset item by the number
        /// already on the line and copies its code back, succeeding only when the returned item has
        /// EditMode set. Every other column returns false.
        /// </summary>
        public bool CellEditCompleted(Accounts.BOL.BOTransAssetDetails boMain, int intColumn)
        {
            long lngNumber = 0;
            bool blnReply = false;
            Accounts.BOL.BOMstrAssetItem boItem = new Accounts.BOL.BOMstrAssetItem();

            try
            {
                switch (intColumn)
                {
                    case 1:
                        blnReply = true;
                        break;
                    case 2:		//Item Name
                        lngNumber = boMain.AssetItemNumber;
                        boItem = new BLMstrAssetItem().FindDetails(lngNumber);
                        if (boItem.EditMode == true)
                        {
                            boMain.AssetItemCode = boItem.Code;
                            blnReply = true;
                        }
                        break;
                }

                return blnReply;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the data layer's error object, so callers should check objErr even when a list
        /// comes back. On an exception it records the error and returns null.
        /// </summary>
        public List<Accounts.BOL.BOTransAssetDetails> FindDetails(long lngKeyNumber)
        {
            List<Accounts.BOL.BOTransAssetDetails> boReply = new List<Accounts.BOL.BOTransAssetDetails>();
            Accounts.DAL.DATransAssetDetails daMain = new Accounts.DAL.DATransAssetDetails();
            try
            {
                boReply = daMain.FindDetails(lngKeyNumber);
                objErr = daMain.objErr;
                return boReply;
            }
            catch (System.Exception ErrorMsg)
            {
                objErr.SetError(-1, "BLTransAssetDetails : FindDetails", ErrorMsg.Message);
                return null;
            }
        }

        public bool ReCalculateColumnValues(List<Accounts.BOL.BOTransAssetDetails> lboDetails)
        {
            bool blnReply = false;
            try
            {
                foreach (Accounts.BOL.BOTransAssetDetails bo in lboDetails)
                {
                }
                return blnReply;
            }
            catch (Exception)
            {
                return false;
            }
        }


        //----- Master Validation
        public bool SearchItemCode(Accounts.BOL.BOTransAssetDetails boMain, string strItemCode)
        {
            bool blnReply = false;
            Accounts.DAL.DAMstrAssetItem daItem = new Accounts.DAL.DAMstrAssetItem();
            Accounts.BOL.BOMstrAssetItem boItem = new Accounts.BOL.BOMstrAssetItem();
            try
            {
                // The code is put on a fresh item object that FindDetails_Code fills in. On
                // success its number, code and name are copied to the line; on failure the line
                // keeps its previous item fields.
                boItem.Code = strItemCode;
                blnReply = new Accounts.BLL.BLMstrAssetItem().FindDetails_Code(boItem);
                if (blnReply == true)
                {
                    boMain.AssetItemNumber = boItem.Number;
                    boMain.AssetItemCode = boItem.Code;
                    boMain.AssetItemName = boItem.Name;
                }
                return blnReply;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //----- Calculation
        public void CalculateNetAmount(Accounts.BOL.BOTransAssetDetails boMain)
        {
            //Net Amount
            try
            {
                // Example: price 12.5 × quantity 4 gives 50 after AmountRound, and tax, cess and
                // total are then recomputed from 50.
                boMain.ItemNetAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemUnitPrice * boMain.ItemQuantity);
                CalculateTaxAmount(boMain);
            }
            catch (Exception)
            {
            }
        }
        public void CalculateUnitAmount(Accounts.BOL.BOTransAssetDetails boMain)
        {
            //Unit Amount
            try
            {
                // A zero quantity is replaced by 1 before dividing, so the line is left with
                // quantity 1 and a unit price equal to its net amount instead of a division by
                // zero.
                if (boMain.ItemQuantity == 0)
                {
                    boMain.ItemQuantity = 1;
                }
                boMain.ItemUnitPrice = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemNetAmount / boMain.ItemQuantity);
                CalculateTaxAmount(boMain);
            }
            catch (Exception)
            {
            }
        }
        public void CalculateTaxAmount(Accounts.BOL.BOTransAssetDetails boMain)
        {
            //Tax Amount
            try
            {
                // All three rates are reset first, so only the branch taken below leaves a
                // non-zero rate.
                boMain.IGSTRate = 0;
                boMain.CGSTRate = 0;
                boMain.SGSTRate = 0;
                if (this.TransSeriesType == (byte)BasicTools.BLL.SeriesTypeSale.Cash)
                {
                    boMain.SalesTaxRate = 0;
                }
                else if (this.TaxCalculation == (byte)BasicTools.BLL.TaxCalculation.Exclusive)      //for Exclusive, Tax Calculation will be shown inwards
                {
                    boMain.IGSTRate = boMain.SalesTaxRate;
                }
                else if (this.TransInterState == true)
                {
                    boMain.IGSTRate = boMain.SalesTaxRate;
                }
                else
                {
                    // Example: a rate of 18 becomes CGST 9 and SGST 9, with each half rounded
                    // separately.
                    boMain.CGSTRate = BasicTools.BLL.BLCommon.AmountRound(boMain.SalesTaxRate / 2);
                    boMain.SGSTRate = BasicTools.BLL.BLCommon.AmountRound(boMain.SalesTaxRate / 2);
                }
                // Example: a net amount of 1000 at CGST 9 and SGST 9 gives 90 each and an IGST
                // amount of 0.
                boMain.IGSTAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemNetAmount * boMain.IGSTRate / 100);
                boMain.CGSTAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemNetAmount * boMain.CGSTRate / 100);
                boMain.SGSTAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemNetAmount * boMain.SGSTRate / 100);
                // The sum of the already rounded parts, 180 in the example, and it is not rounded
                // again.
                boMain.SalesTaxAmount = boMain.IGSTAmount + boMain.CGSTAmount + boMain.SGSTAmount;
                CalculateCessAmount(boMain);
            }
            catch (Exception)
            {
            }
        }

        public void CalculateCessAmount(Accounts.BOL.BOTransAssetDetails boMain)
        {
            //Cess Amount
            try
            {
                // For a cash series the line's cess rate itself is cleared, not only the amount
                // derived from it.
                if (this.TransSeriesType == (byte)BasicTools.BLL.SeriesTypeSale.Cash)
                {
                    boMain.ItemCessRate = 0;
                }

                boMain.ItemCessAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemNetAmount * boMain.ItemCessRate / 100);
                CalculateTotalAmount(boMain);
            }
            catch (Exception)
            {
            }
        }
        public void CalculateTotalAmount(Accounts.BOL.BOTransAssetDetails boMain)
        {
            //Total Amount
            try
            {
                // Continuing the example: net 1000 + tax 180 + cess 0 gives a total of 1180.
                boMain.ItemTotalAmount = BasicTools.BLL.BLCommon.AmountRound(boMain.ItemNetAmount + boMain.SalesTaxAmount + boMain.ItemCessAmount);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
