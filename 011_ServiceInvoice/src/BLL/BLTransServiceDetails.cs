/*
 * Computes and stores the service lines of an invoice. The save, search, find, seek, tax-summary
 * and delete methods pass work to DATransServiceDetails and copy its objErr back. The cell
 * functions recompute a line when a grid column is edited. Line amounts flow in one chain of
 * gross, discount, net, tax, cess, KFC and total, where each step calls the next, so starting at
 * any step refreshes everything after it. The chain reads the series type, tax mode, inter-state,
 * KFC and price-inclusive settings held in this object's properties, so a caller sets those before
 * editing or recalculating lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BasicTools.BLL;
using MasterTools.BOL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;
using TransTools.BLL;
using TransTools.BOL;

namespace ServiceInvoice.BLL
{
    /// <summary>
    /// Derives from BLTransDetails, whose objErr field carries error state back to callers and
    /// whose SearchDetails this class overrides.
    /// </summary>
    public class BLTransServiceDetails : BLTransDetails
    {
        /// <summary>
        /// Tax calculation mode; when it is 2, CalculateTaxAmount puts the whole tax rate into IGST
        /// whatever TransInterState says.
        /// </summary>
        public byte TaxCalculation { get; set; }
        /// <summary>
        /// Read only by SearchServiceDetails: when true the master service amount is taken as the
        /// tax-inclusive net rate, otherwise as the unit rate.
        /// </summary>
        public bool PriceInclusive { get; set; }
        /// <summary>
        /// Series type 2 zeroes the tax and cess rates of each recalculated line; KFC is applied
        /// only when this is 1 and TransKFCEnabled is set.
        /// </summary>
        public byte TransSeriesType { get; set; }
        /// <summary>
        /// When TaxCalculation is not 2, true sends the tax rate to IGST and false splits it into
        /// CGST and SGST halves.
        /// </summary>
        public bool TransInterState { get; set; }
        public bool TransKFCEnabled { get; set; }
        public bool TransGSTEntered { get; set; }
        public int TransSeriesNumber { get; set; }
        // Table Functions

        public bool SaveDetails(List<BOTransServiceDetails> boMain)
        {
            var isSaved = false;
            var boHead = new BOTransBasic();
            var daMain = new DATransServiceDetails();

            try
            {
                // Validation runs before anything is written; a false result stops the save with
                // nothing sent to the data layer.
                if (!SaveValidation(boMain)) return false;

                // The first line doubles as the header record passed to the data layer; an empty
                // list throws here and the catch returns false with the error set.
                boHead = boMain[0];
                isSaved = daMain.SaveDetails(boMain, boHead);
                // Carries the data layer's error state so the caller can read from this object why
                // a save failed.
                objErr = daMain.objErr;
                return isSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            var dtbDisplay = new DataTable();
            var daMain = new DATransServiceDetails();
            try
            {
                dtbDisplay = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;
                return dtbDisplay;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : SearchDetails", ex.Message);
                // Null on any exception, with objErr describing it, so callers check for null
                // before using the table.
                return null;
            }
        }

        public List<BOTransServiceDetails> FindDetails(int intTransTypeNumber, long lngTransHeadNumber)
        {
            List<BOTransServiceDetails> lboFind;
            var daMain = new DATransServiceDetails();
            try
            {
                // Loads the detail lines stored for the given transaction type and head number.
                lboFind = daMain.FindDetails(intTransTypeNumber, lngTransHeadNumber);
                objErr = daMain.objErr;
                return lboFind;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : FindDetails", ex.Message);
                return null;
            }
        }

        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            var dtbFind = new DataTable();
            var daMain = new DATransServiceDetails();
            try
            {
                dtbFind = daMain.SeekDetails(boHeadBasic);
                objErr = daMain.objErr;
                return dtbFind;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : SeekDetails", ex.Message);
                return null;
            }
        }

        public DataTable FindTaxSummary(BOTransBasic boHeadBasic)
        {
            var dtbFind = new DataTable();
            var daMain = new DATransServiceDetails();
            try
            {
                // Asks the data layer for the tax summary of the transaction identified by the
                // header.
                dtbFind = daMain.FindTaxSummary(boHeadBasic);
                objErr = daMain.objErr;
                return dtbFind;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : FindDetails", ex.Message);
                return null;
            }
        }

        // Validation Functions

        private bool SaveValidation(List<BOTransServiceDetails> boMain)
        {
            var isValid = true;
            try
            {
                return isValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOTransServiceDetails boMain)
        {
            var isDeleted = true;
            var daMain = new DATransServiceDetails();
            var valMain = new BLTransValidation();
            try
            {

                // Deletion goes through the shared transaction validation, and the data layer is
                // called only when it passes.
                if (valMain.DeleteValidation(boMain))
                {
                    isDeleted = daMain.DeleteDetails(boMain);
                    // Error state comes from the static BLTransValidation.objErr on both branches,
                    // not from daMain.
                    objErr = BLTransValidation.objErr;

                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    isDeleted = false;
                }
                return isDeleted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceDetails : DeleteDetails", ex.Message);
                return false;
            }
        }

        // Row & Cell Functions

        public void CellEditCompleted(BOTransServiceDetails boMain, int intColumn)
        {
            var lngSericeCode = (long)0;
            try
            {
                // Each column number picks the point in the amount chain where recalculation
                // starts, so entered values in earlier steps are kept and later ones are
                // recomputed.
                switch (intColumn)
                {
                    case 2:// Description
                        // Reloads the line from the service master by number, which also resets
                        // rates, quantity to 1 and all amounts.
                        lngSericeCode = boMain.ServiceNumber;
                        SearchServiceCode(boMain, lngSericeCode);
                        break;

                    case 5:// Qty
                        // Gross is recomputed from unit rate and quantity, then the full chain
                        // runs; unit 125 and quantity 2 give gross 250.
                        CalculateGrossAmount(boMain);
                        break;

                    case 6:// Rate
                        // The edited value here is the tax-inclusive rate, so the exclusive unit
                        // rate is back-computed before gross; with 18 percent tax, 1 percent cess
                        // and no KFC, 119 becomes 100.
                        boMain.ItemUnitRate = CalculatePriceExclusive(boMain, boMain.ItemNetRate);
                        CalculateGrossAmount(boMain);
                        break;

                    case 7:// Rate
                        // The edited value here is the exclusive unit rate, and the inclusive rate
                        // is rebuilt from it before gross is recomputed.
                        boMain.ItemNetRate = CalculatePriceInclusive(boMain, boMain.ItemUnitRate);
                        CalculateGrossAmount(boMain);
                        break;

                    case 8:// Gros Amount
                        // The unit rate is derived from the entered gross amount and quantity, and
                        // the chain continues from the discount so the entered gross is kept.
                        if (boMain.ItemQuantity != 0) boMain.ItemUnitRate = boMain.GrossAmount / boMain.ItemQuantity;
                        // Quantity zero skips the division and keeps the old unit rate; gross 250
                        // and quantity 2 give unit rate 125, from which the inclusive rate is
                        // rebuilt.
                        boMain.ItemNetRate = CalculatePriceInclusive(boMain, boMain.ItemUnitRate);
                        CalculateDiscAmount(boMain);
                        break;

                    case 9:// Disc Rate
                        CalculateDiscAmount(boMain);
                        break;

                    case 10: //  Disc Amount
                        // Starts after the discount step, so the entered discount amount stays and
                        // only net, taxes and total change.
                        CalculateNetAmount(boMain);
                        break;

                    case 11://  Tax Rate
                        // CalculateTaxAmount reloads the tax rate from TaxRateCache, so the line's
                        // rate is reset to the cached master rate before amounts are derived.
                        CalculateTaxAmount(boMain);
                        break;

                    case 12://  Tax Amount
                        // Tax amount is recomputed from the net amount and rates, replacing the
                        // figure in the cell.
                        CalculateTaxAmount(boMain);
                        break;

                    case 13://  Cess Rate 
                        // Cess rate is reloaded from CessRateCache, or set to zero for series type
                        // 2, and cess, KFC and total follow.
                        CalculateCessAmount(boMain);
                        break;

                    case 14: //  Cess Amount
                        CalculateCessAmount(boMain);
                        break;

                    case 15:
                        // Only the total is refreshed, from the current net, tax, cess and KFC
                        // amounts.
                        CalculateTotalAmount(boMain);
                        break;
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {

            }
        }

        public bool CellValidating(BOTransServiceDetails boMain, int intColumn, string strNewString)
        {
            var isValid = false;
            try
            {
                // Column 1 must match a service code in the master; every other column is accepted
                // as is.
                switch (intColumn)
                {
                    case 1:// Description
                        // Passes number 0 and the typed text, so the lookup goes by code; a match
                        // also fills the line.
                        isValid = SearchServiceCode(boMain, 0, strNewString);
                        break;

                    case 2:// Column for delete
                        isValid = true;
                        break;

                    case 6:// Rate
                        isValid = true;

                        break;

                    case 8:// Gros Amount
                        isValid = true;
                        break;

                    default:
                        isValid = true;
                        break;
                }
                return isValid;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool SearchServiceCode(BOTransServiceDetails boMain, long lngServiceNumber, string strServiceCode = "")
        {
            var isValid = false;
            var BOService = new BOServiceMaster();
            var DAService = new DAMstrServices();
            try
            {
                // Looks up by number or code; the returned object's EditMode flag marks a found
                // record, and only then is the line filled and true returned.
                BOService = DAService.FindDetails(lngServiceNumber, strServiceCode);
                if (BOService.EditMode)
                {
                    isValid = true;
                    SearchServiceDetails(boMain, BOService);

                }
                return isValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void SearchServiceDetails(BOTransServiceDetails boMain, BOServiceMaster boService)
        {
            double dblFloodRate = 0;
            double dblTaxRate = 0;
            double dblActualPrice = 0;
            double dblNettPrice = 0;
            double dblRate = 0;
            try
            {
                boMain.ServiceNumber = boService.Number;
                boMain.ServiceName = boService.Name;
                boMain.ServiceCode = boService.Code;
                boMain.HSNCode = boService.HSNCode;
                boMain.HSNCode = boService.HSNCode;
                boMain.ItemDiscRate = boService.DiscountRate;
                boMain.ItemTaxRate = boService.GSTRate;
                boMain.ItemCessRate = boService.CessRate;
                boMain.ItemKFCRate = boService.KFCRate;
                // The Cache fields keep the master rates so the calculation steps can restore a
                // live rate after series type 2 has zeroed it.
                boMain.TaxRateCache = boService.GSTRate;
                boMain.CessRateCache = boService.CessRate;
                boMain.KFCRateCache = boService.KFCRate;
                boMain.MasterCessRate = boService.CessRate;

                // A zero master amount leaves the line's existing rates unchanged, and only
                // quantity and amounts are reset.
                if (boService.ServiceAmount != 0)
                {
                    dblRate = boMain.ItemTaxRate;
                    dblFloodRate = boMain.ItemKFCRate;
                    // Only tax and KFC rates make up the combined rate here; cess is left out of
                    // this conversion.
                    dblRate = dblRate + dblFloodRate;
                    
                    dblActualPrice  = boService.ServiceAmount;
                    // Inclusive: 118 at 18 percent gives unit rate 118 / 1.18 = 100 and net rate
                    // 118; exclusive: 100 gives unit rate 100 and net rate 118.
                    if (PriceInclusive)
                    {
                        dblNettPrice = dblActualPrice;
                        dblTaxRate = dblActualPrice / ((100 + dblRate) / 100);
                    }
                    else
                    {
                        dblTaxRate = dblActualPrice;
                        dblNettPrice = dblActualPrice + ((dblActualPrice * dblRate) / 100);
                    }
                    boMain.ItemNetRate = dblNettPrice;
                    boMain.ItemUnitRate = dblTaxRate;
                }
                // Quantity starts at 1, so gross equals the unit rate before the chain runs.
                boMain.ItemQuantity = 1;
                CalculateGrossAmount(boMain);

            }
            catch (Exception Ex)
            {

            }
        }

        public double CalculatePriceExclusive(BOTransServiceDetails boItem, double dblPriceInclude)
        {
            double dblPriceExcluded = 0, dblTaxRate = 0, dblFloodRate = 0, dblCessRate = 0;
            try
            {
                dblPriceExcluded = dblPriceInclude;
                dblTaxRate = boItem.ItemTaxRate;
                dblCessRate = boItem.ItemCessRate;
                dblFloodRate = boItem.ItemKFCRate;
                // Tax, cess and KFC rates are summed; for 18, 1 and 0 the divisor is 1.19, so 119
                // returns 100, and a zero sum returns the input apart from rounding.
                dblTaxRate = dblTaxRate + dblCessRate + dblFloodRate;
                if (dblTaxRate != 0)
                {
                    dblPriceExcluded = dblPriceInclude / ((100 + dblTaxRate) / 100);
                }
                dblPriceExcluded = BLCommon.AmountRound(dblPriceExcluded);
                return dblPriceExcluded;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        public double CalculatePriceInclusive(BOTransServiceDetails boItem, double dblPriceExclude)
        {
            double dblPriceExcluded = 0, dblTaxRate = 0, dblFloodRate = 0, dblCessRate=0;
            try
            {
                dblPriceExcluded = dblPriceExclude;
                dblTaxRate = boItem.ItemTaxRate;
                dblCessRate = boItem.ItemCessRate;
                dblFloodRate = boItem.ItemKFCRate;

                dblTaxRate = dblTaxRate + dblCessRate + dblFloodRate;
                if (dblTaxRate != 0)
                {
                    // Adds the combined percentage, so 100 at 19 percent becomes 119 before
                    // BLCommon.AmountRound is applied.
                    dblPriceExcluded = dblPriceExclude + (dblPriceExclude * dblTaxRate / 100);
                }
                dblPriceExcluded = BLCommon.AmountRound(dblPriceExcluded);
                return dblPriceExcluded;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        private void CalculateGrossAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // Rounded to two decimals before the discount step, so each later amount builds on
                // the rounded gross.
                boMain.GrossAmount = Math.Round(boMain.ItemUnitRate * boMain.ItemQuantity, 2);
                CalculateDiscAmount(boMain);
            }
            catch (Exception ex)
            {

            }
        }

        private void CalculateDiscAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // Discount is a percentage of gross: gross 250 at 10 percent gives 25.
                boMain.ItemDiscAmount = Math.Round(boMain.GrossAmount * boMain.ItemDiscRate / 100, 2);
                CalculateNetAmount(boMain);
            }
            catch (Exception ex)
            {

            }
        }

        private void CalculateNetAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // Net is the base for tax, cess and KFC: 250 less 25 gives 225.
                boMain.ItemNetAmount = Math.Round(boMain.GrossAmount - boMain.ItemDiscAmount, 2);
                CalculateTaxAmount(boMain);
            }
            catch (Exception ex)
            {

            }
        }

        public void CalculateTaxAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // All three split rates are cleared first, so a line switching between inter-state
                // and intra-state keeps no stale rate.
                boMain.IGSTRate = 0;
                boMain.CGSTRate = 0;
                boMain.SGSTRate = 0;

                if (TransSeriesType == 2)
                {
                    // Series type 2 carries no tax, so the rate and then every tax amount become
                    // zero.
                    boMain.ItemTaxRate = 0;

                }
                else
                {
                    // The live rate is restored from the cache on each pass, which lets a line
                    // regain its tax after leaving series type 2.
                    boMain.ItemTaxRate = boMain.TaxRateCache;

                    if (TaxCalculation == 2)
                    {
                        boMain.IGSTRate = boMain.ItemTaxRate;

                    }
                    else
                    {
                        if (TransInterState)
                        {
                            boMain.IGSTRate = boMain.ItemTaxRate;

                        }
                        else
                        {
                            // Each half is rounded separately: 18 gives 9 and 9, and net 225 then
                            // gives 20.25 CGST plus 20.25 SGST.
                            boMain.CGSTRate = Math.Round(boMain.ItemTaxRate / 2, 2);
                            boMain.SGSTRate = Math.Round(boMain.ItemTaxRate / 2, 2);

                        }
                    }

                }

                boMain.IGSTAmount = Math.Round(boMain.ItemNetAmount * boMain.IGSTRate / 100, 2);
                boMain.CGSTAmount = Math.Round(boMain.ItemNetAmount * boMain.CGSTRate / 100, 2);
                boMain.SGSTAmount = Math.Round(boMain.ItemNetAmount * boMain.SGSTRate / 100, 2);
                // After the reset, either IGST or the CGST and SGST pair holds the rate, so the
                // sum is the tax for whichever split applies; 225 at 18 percent IGST gives 40.5.
                boMain.ItemTaxAmount = Math.Round(boMain.IGSTAmount + boMain.CGSTAmount + boMain.SGSTAmount, 2);
                CalculateCessAmount(boMain);

            }
            catch (Exception ex)
            {

            }
        }

        private void CalculateCessAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // Cess follows the same series type rule as tax: zero for type 2, otherwise the
                // cached master rate.
                if (TransSeriesType == 2)
                {
                    boMain.ItemCessRate = 0;
                }
                else
                {
                    boMain.ItemCessRate = boMain.CessRateCache;
                }
                boMain.ItemCessAmount = Math.Round(boMain.ItemNetAmount * boMain.ItemCessRate / 100, 2);

                CalculateFloodAmount(boMain);
            }

            catch (Exception ex)
            {

            }
        }

        private void CalculateFloodAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // Reset first so the KFC rate applies only for series type 1 with KFC enabled; any
                // other combination gives zero KFC.
                boMain.ItemKFCRate = 0;
                if (TransSeriesType == 1 && TransKFCEnabled)
                {
                    boMain.ItemKFCRate = boMain.KFCRateCache;

                }
                boMain.ItemKFCAmount = Math.Round(boMain.ItemNetAmount * boMain.ItemKFCRate / 100, 2);

                CalculateTotalAmount(boMain);
            }
            catch (Exception ex)
            {

            }
        }

        private void CalculateTotalAmount(BOTransServiceDetails boMain)
        {
            try
            {
                // Total sums net and the three levies: at 18 percent IGST and 1 percent KFC, 225 +
                // 40.5 + 0 + 2.25 gives 267.75.
                boMain.ItemTotalAmount = Math.Round(boMain.ItemNetAmount + boMain.ItemTaxAmount + boMain.ItemCessAmount + boMain.ItemKFCAmount, 2);
            }
            catch (Exception ex)
            {

            }
        }

        // Recalculation Function

        public bool ReCalculateColumnValues(List<BOTransServiceDetails> lboMain, eReCalcTypeService eCalcType)
        {
            var isValid = false;
            try
            {
                // Header changes to series type or inter-state are re-applied to every line; other
                // values of eCalcType change nothing.
                switch (eCalcType)
                {
                    case eReCalcTypeService.SeriesType:
                        SeriesTypeChanged(lboMain);
                        break;
                    case eReCalcTypeService.InterState:
                        StateCodeChanged(lboMain);
                        break;

                }
                return isValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool SeriesTypeChanged(List<BOTransServiceDetails> lboMain)
        {
            int intRecCount = 0;
            var isValid = false;
            try
            {
                for (intRecCount = 0; intRecCount < lboMain.Count; intRecCount++)
                {
                    // Starts at the tax step, so gross, discount and net stay as they are and only
                    // taxes, cess, KFC and total are refreshed.
                    CalculateTaxAmount(lboMain[intRecCount]);
                }
                return isValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool StateCodeChanged(List<BOTransServiceDetails> lboMain)
        {
            int intRecCount = 0;
            var isValid = false;
            try
            {
                for (intRecCount = 0; intRecCount < lboMain.Count; intRecCount++)
                {
                    // Same refresh as SeriesTypeChanged; the inter-state flag is read inside
                    // CalculateTaxAmount to choose IGST or the CGST and SGST halves.
                    CalculateTaxAmount(lboMain[intRecCount]);
                }
                return isValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }
}
