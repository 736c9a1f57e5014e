/*
 * Business layer for purchase group transactions that carry both item lines and service lines,
 * built on BLTransInventoryHead. SaveDetails validates, trashes the old copy when editing, then
 * within one data-access transaction saves the head, the item lines and the service lines and
 * optionally posts accounts. CalculateCostAmount shares invoice-level charges across item lines to
 * give a cost per unit, and SaveValidation checks the recomputed total against the head amount.
 * Cancel and delete both call TrashTransaction, each with its own code, before their removal
 * steps.
 */
namespace Inventory.BLL
{
    using BasicTools.BLL;
    using DataAccess.BLL;
    using Inventory.BOL;
    using Inventory.DAL;
    using ServiceInvoice.BOL;
    using ServiceInvoice.DAL;
    using System;
    using System.Data;
    using System.Linq;
    using TransTools.BLL;
    using TransTools.BOL;
    using TransTools.DAL;
    using BOGeneralOption = Inventory.BOL.BOGeneralOption;

    public class BLTransPurchGroupHead : BLTransInventoryHead
    {
        public bool SaveDetails(BOTransPurchaseGroupHead boMain)
        {
            bool blnReturn = false;
            BOTransBasic boHeadBasic = new BOTransBasic();
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();
            DATransPurchaseDetails daDetails = new DATransPurchaseDetails();
            DATransServiceDetails daServices = new DATransServiceDetails();
            try
            {
                // EnableRandomDate is inherited state; copying it here makes the data object use
                // the same setting for this save.
                daMain.EnableRandomDate = this.EnableRandomDate;

                blnReturn = SaveValidation(boMain);
                if (blnReturn)
                {
                    // When editing, the existing transaction is trashed with code 3 before the new
                    // copy is written; this call comes before BeginTransaction below.
                    if (boMain.EditMode)
                    {
                        blnReturn = daMain.TrashTransaction(boMain, 3);
                        this.objErr = daMain.objErr;
                    }
                    if (blnReturn)
                    {
                        // Head, item lines, service lines and account posting all run between
                        // BeginTransaction and EndTransaction, and each step runs only if the one
                        // before it succeeded.
                        BLDataAccess.BeginTransaction();
                        blnReturn = daMain.SaveDetails(boMain);
                        this.objErr = daMain.objErr;
                        if (blnReturn)
                        {
                            // The head is handed to the line savers through its BOTransBasic base
                            // type.
                            boHeadBasic = boMain;
                            blnReturn = daDetails.SaveDetails(boMain.TransDetails, boHeadBasic);
                            this.objErr = DATransStockDetails.objErr;
                            if (blnReturn)
                            {
                                blnReturn = daServices.SaveDetails(boMain.TransServices, boHeadBasic);
                                this.objErr = daServices.objErr;
                                // Accounts are posted only when AccountTransaction is set and the
                                // lines saved. A posting failure leaves blnReturn true, so the
                                // save still succeeds and only a repost hint is appended to the
                                // error message.
                                if (blnReturn && boMain.AccountTransaction)
                                {
                                    if (!SaveAccounts(boMain))
                                    {
                                        this.objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                                    }
                                }
                            }
                        }
                        // The transaction is closed with the combined success flag of the steps
                        // above.
                        BLDataAccess.EndTransaction(blnReturn);
                    }
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchaseHead : SaveDetails", Ex.Message);
                // On an exception the transaction is also closed, passing false.
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbReturn = new DataTable();
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();

            try
            {
                dtbReturn = daMain.SearchDetails(boSearch);
                this.objErr = daMain.objErr;
                return dtbReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchaseHead : SearchDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads a head by transaction type and key; null on exception.
        /// </summary>
        public BOTransPurchaseGroupHead FindDetails(int intTransType, long lngKeyNumber)
        {
            BOTransPurchaseGroupHead boRetdata;
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();
            try
            {
                boRetdata = daMain.FindDetails(intTransType, lngKeyNumber);
                this.objErr = daMain.objErr;
                return boRetdata;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchaseHead : FindDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same as FindDetails but also passes a server number to the data layer; null on
        /// exception.
        /// </summary>
        public BOTransPurchaseGroupHead ImportDetails(int intServerNumber, int intTransType, long lngKeyNumber)
        {
            BOTransPurchaseGroupHead boMain;
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();
            try
            {
                boMain = daMain.ImportDetails(intServerNumber, intTransType, lngKeyNumber);
                this.objErr = daMain.objErr;
                return boMain;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchaseHead : ImportDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads a sales group of type intTransTypeImport and converts it into a purchase group of
        /// type intTransTypeNumber; objErr reflects the sales read, not the conversion.
        /// </summary>
        public BOTransPurchaseGroupHead ImportFromSalesGroup(int intServerNumber, int intTransTypeNumber, int intTransTypeImport, long lngKeyNumber)
        {
            BOTransSalesGroupHead boSalesMain;
            BOTransPurchaseGroupHead boPurchMain;
            DATransSalesGroupHead daMain = new DATransSalesGroupHead();
            try
            {
                boSalesMain = daMain.FindDetails(intTransTypeImport, lngKeyNumber);
                this.objErr = daMain.objErr;
                boPurchMain = ConvertSalesToPurchaseGroup(boSalesMain, intTransTypeNumber);
                return boPurchMain;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchaseHead : ImportSalesGroupDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Overload that hands the head object itself to the data layer and returns only its
        /// success flag.
        /// </summary>
        public bool FindDetails(BOTransPurchaseGroupHead boMain)
        {
            bool blnReturn = false;
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();

            try
            {
                blnReturn = daMain.FindDetails(boMain);
                this.objErr = daMain.objErr;
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchaseHead : FindDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills ItemCostRate and ItemCostAmount on each item line by sharing the invoice's extra
        /// charges across the lines in proportion to each line's amount.
        /// </summary>
        public void CalculateCostAmount(BOTransPurchaseGroupHead boMain)
        {
            double dblDetailsAmount = 0;
            double dblPurchaseAmount = 0;
            double dblInvoiceExpense = 0;
            double dblDetailsCostAmount = 0;
            double dblDetailsCostRate = 0;
            double dblPuchaseRate = 0;
            double dblExpenseShare = 0;
            double dblAmountDiff = 0;
            double dblOtherAmount = 0;
            double dblPurchaseItemAmount = 0;
            BLTransPurchGroupDetails blPriceCalc = new BLTransPurchGroupDetails();

            try
            {
                // Only tnRetailPurchase, tnHOPurchase and tnRetailNakedPurchase are costed.
                // Exceptions are swallowed, so lines processed before a failure keep their new
                // costs and later lines keep their old ones.
                if ((boMain.TransTypeNumber == TransType.clsTransactionTypes.tnRetailPurchase) ||
                    (boMain.TransTypeNumber == TransType.clsTransactionTypes.tnHOPurchase) ||
                    (boMain.TransTypeNumber == TransType.clsTransactionTypes.tnRetailNakedPurchase))
                {
                    // dblInvoiceExpense is the item total plus all invoice charges, so
                    // dblAmountDiff below is just the commission, incentive, expense, other
                    // charges, TCS and KFC amounts to be shared.
                    dblInvoiceExpense = boMain.ItemTotalAmount + boMain.CommissionAmount + boMain.IncentiveAmount;
                    dblInvoiceExpense += boMain.InvoiceExpense + boMain.OtherCharges;
                    dblInvoiceExpense += boMain.InvoiceTCSAmount + boMain.InvoiceKFCAmount;
                    dblPurchaseAmount = boMain.ItemTotalAmount;
                    dblAmountDiff = dblInvoiceExpense - dblPurchaseAmount;

                    foreach (BOTransInventoryDetails boDetails in boMain.TransDetails)
                    {
                        dblDetailsCostRate = 0;
                        dblDetailsCostAmount = 0;
                        dblDetailsAmount = boDetails.ItemQuantity + boDetails.DiscQuantity - boDetails.WastageQuantity;
                        dblPurchaseItemAmount = boDetails.ItemTotalAmount;
                        // With CostTaxExclusive the line's sales tax and cess come out of its
                        // amount, while dblPurchaseAmount stays the head's ItemTotalAmount.
                        if (BOGeneralOption.CostTaxExclusive)
                        {
                            dblPurchaseItemAmount = dblPurchaseItemAmount - (boDetails.SalesTaxAmount + boDetails.ItemCessAmount);
                        }
                        dblOtherAmount = boDetails.PackingExpAmount + boDetails.OtherExpAmount;
                        // Example: invoice item total 1000 with 100 of charges, line amount 400,
                        // quantity 10, no packing or other expense: share 40, added 40, cost
                        // amount 440, rate (440−400)/400·100=10, unit cost 44. If any of the three
                        // is zero, the line gets rate 0 and cost 0.
                        if ((dblPurchaseItemAmount != 0) && (dblPurchaseAmount != 0) && (dblDetailsAmount != 0))
                        {
                            dblExpenseShare = (dblPurchaseItemAmount / dblPurchaseAmount) * 100;
                            dblPuchaseRate = (dblAmountDiff * dblExpenseShare / 100);
                            dblDetailsCostAmount = (dblPurchaseItemAmount + dblPuchaseRate) + dblOtherAmount;
                            dblDetailsCostRate = (dblDetailsCostAmount - dblPurchaseItemAmount) / dblPurchaseItemAmount * 100;
                            dblDetailsCostAmount = dblDetailsCostAmount / dblDetailsAmount;
                        }

                        // A non-zero VolumeQuantity divides the unit cost further, so 44 over a
                        // volume of 4 gives 11; the rate is unchanged.
                        if (boDetails.VolumeQuantity == 0)
                        {
                            boDetails.ItemCostRate = BLCommon.AmountRound(dblDetailsCostRate);
                            boDetails.ItemCostAmount = BLCommon.AmountRound(dblDetailsCostAmount);
                        }
                        else
                        {
                            dblDetailsCostAmount = dblDetailsCostAmount / boDetails.VolumeQuantity;
                            boDetails.ItemCostRate = BLCommon.AmountRound(dblDetailsCostRate);
                            boDetails.ItemCostAmount = BLCommon.AmountRound(dblDetailsCostAmount);
                        }
                        // Type 120 with batch type 4 also runs the price-group price calculation
                        // on the line once its cost is set.
                        if (boMain.TransTypeNumber == 120 && BOGeneralOption.ItemBatchType == 4)
                        {
                            blPriceCalc.CalculatePriceGroupPrice(boDetails);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks run in order and the first failure returns false: privileges, document amount for
        /// tnRetailPurchase and tnHOPurchase, at least one item or service, the recomputed total
        /// against TransactionAmount, document checks, then the base class rules.
        /// </summary>
        public bool SaveValidation(BOTransPurchaseGroupHead boMain)
        {
            bool blnReturn = true;
            Int64 lngNetNo = 0;
            double dblPurchaseAmount = 0;
            double dblServiceAmount = 0;
            double dblAmountNetTotal = 0;

            try
            {
                blnReturn = PrivilegeValidation(boMain.PrivilegeValue, boMain.EditMode);
                if (!blnReturn)
                {
                    return false;
                }

                if ((boMain.TransTypeNumber == TransType.clsTransactionTypes.tnRetailPurchase) ||
                    (boMain.TransTypeNumber == TransType.clsTransactionTypes.tnHOPurchase))
                {
                    if (boMain.DocumentAmount == 0)
                    {
                        this.objErr.SetError(BasicTools.BOL.BOError.IsUserError, "SaveValidation", "Document Amount not specified");
                        return false;
                    }
                }

                // lngNetNo adds up item and service numbers; with non-negative numbers it is 0
                // only when every line number is 0. Only lines with a non-zero number add to the
                // amounts.
                for (int i = 0; i < boMain.TransDetails.Count(); i++)
                {
                    lngNetNo += boMain.TransDetails[i].ItemNumber;
                    if (boMain.TransDetails[i].ItemNumber != 0)
                    {
                        dblPurchaseAmount += boMain.TransDetails[i].ItemTotalAmount;
                    }
                }

                for (int i = 0; i < boMain.TransServices.Count(); i++)
                {
                    lngNetNo += boMain.TransServices[i].ServiceNumber;
                    if (boMain.TransServices[i].ServiceNumber != 0)
                    {
                        dblServiceAmount += boMain.TransServices[i].ItemTotalAmount;
                    }
                }

                if (lngNetNo == 0)
                {
                    this.objErr.SetError(3, "SaveValidation", "No items or services entered in this transaction");
                    return false;
                }

                // Net total is item and service amounts plus invoice charges and round-off, minus
                // discount. Both sides are rounded to whole units (Math.Round, midpoint to even)
                // and may differ by at most 1: 1000.4 against 1001.6 gives 1000 against 1002 and
                // fails.
                dblAmountNetTotal = dblPurchaseAmount + dblServiceAmount + boMain.InvoiceExpense + boMain.OtherCharges + boMain.InvoiceTCSAmount + boMain.InvoiceKFCAmount;
                dblAmountNetTotal += boMain.RoundOffAmount - boMain.DiscountAmount;
                if (Math.Abs(Math.Round(dblAmountNetTotal, 0) - Math.Round(boMain.TransactionAmount, 0)) > 1)
                {
                    this.objErr.SetError(3, "SaveValidation", "Invoice calculation mismatch.\nRefresh the calculation by editing any value");
                    return false;
                }

                // CheckDocumentValidation and base.SaveValidation run only after the totals check
                // passes.
                blnReturn = CheckDocumentValidation(boMain);
                if (!blnReturn)
                {
                    return false;
                }

                blnReturn = base.SaveValidation(boMain);
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchGroupHead : SaveValidation", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes straight to the data layer; false on exception, with objErr left as it was.
        /// </summary>
        public bool UpdateItemMaster(TransTools.BOL.BOTransBasic boHeadBasic, BOInventoryOptions boOption)
        {
            bool blnReturn = false;
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();

            try
            {
                blnReturn = daMain.UpdateItemMaster(boHeadBasic, boOption);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same pattern as UpdateItemMaster for the sales price update; false on exception.
        /// </summary>
        public bool UpdateItemSalesPrice_New(TransTools.BOL.BOTransBasic boHeadBasic, BOInventoryOptions boOption)
        {
            bool blnReturn = false;
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();

            try
            {
                blnReturn = daMain.UpdateItemSalesPrice_New(boHeadBasic, boOption);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Trashes with code 4, then cancels item lines, service lines and the head in that order,
        /// each only if the step before succeeded. No data-access transaction is started in this
        /// method.
        /// </summary>
        public bool CancelDetails(BOTransPurchaseGroupHead boMain)
        {
            bool blnReturn = true;
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();
            DATransPurchaseDetails daDetails = new DATransPurchaseDetails();
            DATransServiceDetails daServices = new DATransServiceDetails();

            try
            {
                blnReturn = daMain.TrashTransaction(boMain, 4);
                if (blnReturn)
                {
                    blnReturn = daDetails.CancelDetails(boMain.TransDetails, boMain);
                    this.objErr = DATransStockDetails.objErr;
                    if (blnReturn)
                    {
                        blnReturn = daServices.CancelDetails(boMain.TransServices, boMain);
                        this.objErr = daServices.objErr;
                    }
                    if (blnReturn)
                    {
                        blnReturn = daMain.CancelDetails(boMain);
                        this.objErr = daMain.objErr;
                    }
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransPurchGroupHead : CancelDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only the most recent transaction, as given by LastTransNumber, can be deleted; it is
        /// trashed with code 5 and then removed by the base class. The returned flag reflects the
        /// validation and trash steps.
        /// </summary>
        public bool DeleteDetails(BOTransPurchaseGroupHead boMain)
        {
            bool blnReturn = true;
            Int64 lngLastTransNumber = 0;
            BLTransValidation blTransValidation = new BLTransValidation();
            DATransPurchGroupHead daMain = new DATransPurchGroupHead();

            try
            {
                blnReturn = blTransValidation.DeleteValidation(boMain);
                // objErr is taken from BLTransValidation's static error object.
                this.objErr = BLTransValidation.objErr;
                if (blnReturn)
                {
                    lngLastTransNumber = LastTransNumber(boMain);
                    if (lngLastTransNumber == boMain.TransactionNumber)
                    {
                        blnReturn = daMain.TrashTransaction(boMain, 5);
                        if (blnReturn)
                        {
                            base.DeleteDetails(boMain);
                        }
                    }
                    else
                    {
                        blnReturn = false;
                        this.objErr.SetError(BasicTools.BOL.BOError.IsUserError, "DeleteDetails", "Only last transaction can be deleted");
                    }
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLTransSalesHead : CancelDetails", Ex.Message);
                return false;
            }
        }

    }
}
