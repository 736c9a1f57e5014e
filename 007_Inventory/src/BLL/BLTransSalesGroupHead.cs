/*
 * Validates, saves, finds, cancels and deletes grouped sales invoices that carry both item rows
 * and service rows, and records card reconciliation against them. SaveDetails runs SaveValidation
 * and then, depending on account type, transaction type and options, opens a payment dialog that
 * fills CashTender or FinPayment. The results are copied back to the head and the base validation
 * is run again. Only then are head, items, services and accounts written, in that order, between
 * BLDataAccess.BeginTransaction and EndTransaction. Failures are not thrown to callers: methods
 * record them in objErr and return false, null or 0. TransOptions must be assigned before
 * SaveValidation or CustomerCreditValidation runs, because both read it directly.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.BLL;
using TransTools.BOL;
using TransTools.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// objErr, PrivilegeValidation, LastTransNumber, SaveAccounts, AccountAdvanceAmountPosting,
    /// ConvertPurchaseToSalesGroup, base.SaveValidation and base.DeleteDetails are not declared in
    /// this class and come through the BLTransInventoryHead chain.
    /// </summary>
    public class BLTransSalesGroupHead : BLTransInventoryHead
    {
        /// <summary>
        /// Series and transaction options read by SaveValidation and CustomerCreditValidation, and
        /// handed to the row validator. Assign them before either method is called.
        /// </summary>
        public BOL.BOInventoryOptions TransOptions { get; set; }

        /// <summary>
        /// Returns true only when validation, any payment dialog the case needs, and every write
        /// succeed. A dialog that is not confirmed returns false before any write, so nothing is
        /// saved in that case.
        /// </summary>
        public bool SaveDetails(BOL.BOTransSalesGroupHead boMain)
        {
            int intAccountType = 0;
            bool blnRetVal = false;
            bool blnMultiplePayment = false;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();
            DAL.DATransSalesDetails daSalesDetails = new DAL.DATransSalesDetails();
            DATransServiceDetails daServiceDetails = new DATransServiceDetails();

            try
            {
                // Carries this object's EnableRandomDate setting into the data-layer instance that
                // saves the head.
                daTransSalesGroupHead.EnableRandomDate = EnableRandomDate;

                // If this fails, blnRetVal stays false and every later step is skipped, including
                // the payment dialogs and the writes.
                blnRetVal = SaveValidation(boMain);

                if (blnRetVal)
                {
                    if (boMain.AccountTransaction)
                    {
                        if (BOL.BOGeneralOption.EnableMultiplePayment)
                        {
                            // Multiple payment applies only to transaction type 102 with account
                            // type 3. Any other combination falls through to the else-if branches
                            // below.
                            blnMultiplePayment = boMain.TransTypeNumber == 102 && boMain.AccountType == 3;
                        }

                        if (blnMultiplePayment)
                        {
                            // The dialog works on CashTender, so the head's amount, identifiers,
                            // advance, ledger, customer and edit state are copied into it first.
                            boMain.CashTender.TransactionAmount = boMain.TransactionAmount;
                            boMain.CashTender.TransTypeNumber = boMain.TransTypeNumber;
                            boMain.CashTender.TransHeadNumber = boMain.TransHeadNumber;
                            boMain.CashTender.AdvanceAmount = boMain.AdvanceAmount;
                            boMain.CashTender.LedgerNumber = boMain.LedgerNumber;
                            boMain.CashTender.CustomerName = boMain.CustomerName;
                            boMain.CashTender.CustomerPhone = boMain.CustomerPhone;
                            boMain.CashTender.EditMode = boMain.EditMode;

                            if (boMain.POSPayment)
                            {
                                // CashTender is passed by ref, so the dialog can replace the
                                // object. The head reads the tender again after the call.
                                blnRetVal = Inventory.EAL.EAInventory.ShowPOSMultiplePayment(ref boMain.CashTender);
                            }
                            else
                            {
                                blnRetVal = Inventory.EAL.EAInventory.ShowMultiplePayment(ref boMain.CashTender);
                            }

                            if (blnRetVal)
                            {
                                boMain.CashTender.AccountType = 3;

                                // With exactly one payment line, the card's account type decides
                                // the head type. A card whose FindCardAccountType is 1 switches
                                // both head and tender to type 1; any other card leaves them at 3.
                                // Two or more lines always stay type 3.
                                if (boMain.CashTender.PayMultiple.Count == 1)
                                {
                                    intAccountType = (int)new Accounts.BLL.BLMstrCreditCards().FindCardAccountType(boMain.CashTender.PayMultiple[0].CreditCardNumber);

                                    if (intAccountType == 1)
                                    {
                                        boMain.AccountType = 1;
                                        boMain.CashTender.AccountType = 1;
                                    }
                                }

                                // The tender's cash, balance and customer fields are copied back
                                // to the head. The base validation then runs again because payment
                                // fields have changed.
                                boMain.TenderCash = boMain.CashTender.TenderCash;
                                boMain.BalanceCash = boMain.CashTender.BalanceCash;
                                boMain.CustomerName = boMain.CashTender.CustomerName;
                                boMain.CustomerPhone = boMain.CashTender.CustomerPhone;

                                blnRetVal = base.SaveValidation(boMain);
                            }
                            else
                            {
                                // Leaving the dialog without confirming ends the save here, before
                                // BeginTransaction is reached.
                                objErr.SetError(1, "Payment", "Please enter the payment details");
                                return false;
                            }
                        }
                        else if (boMain.AccountType == 5)
                        {
                            // Account type 5 asks for finance payment details unless the data is
                            // imported. Imported data keeps its ledger and skips the dialog.
                            if (!boMain.DataImport)
                            {
                                blnRetVal = EAL.EAInventory.ShowFinancePayment(ref boMain.FinPayment);

                                if (blnRetVal)
                                {
                                    // The finance payment's ledger replaces the head's ledger.
                                    boMain.LedgerNumber = boMain.FinPayment.LedgerNumber;
                                }
                                else
                                {
                                    objErr.SetError(1, "Payment", "Please enter the finance payment details");
                                    return false;
                                }
                            }
                        }
                        else if (BOL.BOGeneralOption.EnablePeymentPopup)
                        {
                            // This branch is reached only when multiple payment did not apply and
                            // the account type is not 5. The popup receives the head's current
                            // account type, amount, ledger and card so it can show them and change
                            // them.
                            boMain.CashTender.AccountType = boMain.AccountType;
                            boMain.CashTender.TransactionAmount = boMain.TransactionAmount;
                            boMain.CashTender.LedgerNumber = boMain.LedgerNumber;
                            boMain.CashTender.LedgerCode = boMain.LedgerCode;
                            boMain.CashTender.LedgerName = boMain.LedgerName;
                            boMain.CashTender.CreditCardNumber = boMain.CreditCardNumber;
                            boMain.CashTender.CreditCardName = boMain.CreditCardName;

                            blnRetVal = Inventory.EAL.EAInventory.ShowPaymentPopup(ref boMain.CashTender);

                            if (blnRetVal)
                            {
                                // The chosen payment is copied back to the head, including a
                                // customer name taken from the tender's ledger name, before the
                                // base validation runs again.
                                RefreshPaymentObject(boMain);
                                blnRetVal = base.SaveValidation(boMain);
                            }
                            else
                            {
                                objErr.SetError(1, "Payment Popup", "Please enter the payment details");
                                return false;
                            }
                        }
                        else if (boMain.AccountType == 3 && !boMain.DataImport && boMain.TransTypeNumber != 119)
                        {
                            // Plain card payment is reached for account type 3 only when neither
                            // multiple payment nor the popup applied. It is skipped for imported
                            // data and for type 119. Only the amount is sent to the card dialog.
                            boMain.CashTender.TransactionAmount = boMain.TransactionAmount;

                            blnRetVal = Inventory.EAL.EAInventory.ShowCardPayment(ref boMain.CashTender);

                            // A confirmed card dialog leaves blnRetVal true from validation and
                            // does not run the base validation again.
                            if (!blnRetVal)
                            {
                                objErr.SetError(1, "Payment", "Please enter the card payment details");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Without account posting, payment is taken only for types 113 and 114
                        // with account type 3 and a non-zero advance. In that case the tender is
                        // sized to the advance amount, not the transaction amount. Every other
                        // non-account case saves with the validation result alone.
                        if (BOL.BOGeneralOption.EnableMultiplePayment)
                        {
                            if (boMain.TransTypeNumber == 113 || boMain.TransTypeNumber == 114)
                            {
                                if (boMain.AccountType == 3 && boMain.AdvanceAmount != 0)
                                {
                                    boMain.CashTender.TransactionAmount = boMain.AdvanceAmount;
                                    boMain.CashTender.TransTypeNumber = boMain.TransTypeNumber;
                                    boMain.CashTender.TransHeadNumber = boMain.TransHeadNumber;
                                    boMain.CashTender.LedgerNumber = boMain.LedgerNumber;

                                    blnRetVal = Inventory.EAL.EAInventory.ShowMultiplePayment(ref boMain.CashTender);

                                    if (blnRetVal)
                                    {
                                        boMain.CashTender.AccountType = 3;
                                        boMain.TenderCash = boMain.CashTender.TenderCash;
                                        boMain.BalanceCash = boMain.CashTender.BalanceCash;
                                        blnRetVal = base.SaveValidation(boMain);
                                    }
                                    else
                                    {
                                        objErr.SetError(1, "Payment", "Please enter the payment details");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                // update may delete and re-save the transaction

                if (blnRetVal && boMain.EditMode)
                {
                    // An edit first trashes the stored transaction with mode 3; CancelDetails uses
                    // 4 and DeleteDetails uses 5. This runs before BeginTransaction below, and a
                    // failure here skips the save.
                    blnRetVal = daTransSalesGroupHead.TrashTransaction(boMain, 3);
                    objErr = daTransSalesGroupHead.objErr;
                }

                //Save the datails  

                if (blnRetVal)
                {
                    // Head, item rows, service rows and then the accounts step are written in that
                    // order. Each step runs only if the previous one succeeded, and EndTransaction
                    // receives the final result.
                    BLDataAccess.BeginTransaction();

                    blnRetVal = daTransSalesGroupHead.SaveDetails(boMain);
                    objErr = daTransSalesGroupHead.objErr;

                    if (blnRetVal)
                    {
                        blnRetVal =  daSalesDetails.SaveDetails(boMain.TransDetails, boMain);
                        objErr = DAL.DATransStockDetails.objErr;

                        if (blnRetVal)
                        {
                            blnRetVal = daServiceDetails.SaveDetails(boMain.TransServices, boMain);
                            objErr = daServiceDetails.objErr;

                            if (blnRetVal)
                            {
                                if (boMain.AccountTransaction)
                                {
                                    // A failed accounts posting only adds a note to the error
                                    // message. blnRetVal stays true, so the invoice is still ended
                                    // with success.
                                    if (!SaveAccounts(boMain))
                                    {
                                        objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                                    }
                                }
                                else if (boMain.TransTypeNumber == 113 || boMain.TransTypeNumber == 114)
                                {
                                    // Types 113 and 114 without account posting post their advance
                                    // amount instead. That call's result is not checked and does
                                    // not change blnRetVal.
                                    AccountAdvanceAmountPosting(boMain);
                                }
                            }
                        }
                    }

                    BLDataAccess.EndTransaction(blnRetVal);
                }

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : SaveDetails", Ex.Message);
                // An exception also ends the transaction with false.
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable myResult = new DataTable();
            DAL.DATransSalesGroupHead daTransSalesHead = new DAL.DATransSalesGroupHead();

            try
            {
                // Hands the search to the data layer and takes its error object. Null means an
                // exception was caught here.
                myResult = daTransSalesHead.SearchDetails(boSearch);
                objErr = daTransSalesHead.objErr;
                return myResult;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : SearchDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads a head by transaction type and key. objErr is reassigned from the data layer even
        /// on success, so callers should read it right after the call.
        /// </summary>
        public BOL.BOTransSalesGroupHead FindDetails(int intTransType, long lngKeyNumber)
        {
            BOL.BOTransSalesGroupHead myResult;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                myResult = daTransSalesGroupHead.FindDetails(intTransType, lngKeyNumber);
                objErr = daTransSalesGroupHead.objErr;
                return myResult;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : FindDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Works like FindDetails, with the server number passed through to the data layer.
        /// </summary>
        public BOL.BOTransSalesGroupHead ImportDetails(int intServerNumber, int intTransType, long lngKeyNumber)
        {
            BOL.BOTransSalesGroupHead myResult;
            DAL.DATransSalesGroupHead daTransSalesHead = new DAL.DATransSalesGroupHead();

            try
            {
                myResult = daTransSalesHead.ImportDetails(intServerNumber, intTransType , lngKeyNumber);
                objErr = daTransSalesHead.objErr;
                return myResult;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : ImportDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads the purchase group transaction of type intTransTypeImport with the given key.
        /// ConvertPurchaseToSalesGroup then turns it into a sales group transaction of type
        /// intTransTypeNumber.
        /// </summary>
        public BOL.BOTransSalesGroupHead ImportFromPurchaseGroup(int intServerNumber, int intTransTypeNumber, int intTransTypeImport, long lngKeyNumber)
        {

            BOL.BOTransSalesGroupHead myResult;
            BOL.BOTransPurchaseGroupHead boPurchase;
            DAL.DATransPurchGroupHead daPurchase = new DAL.DATransPurchGroupHead();

            try
            {
                boPurchase = daPurchase.FindDetails(intTransTypeImport, lngKeyNumber);
                objErr = daPurchase.objErr;

                myResult = ConvertPurchaseToSalesGroup(boPurchase, intTransTypeNumber);
                return myResult;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesGroupHead : ImportSalesGroupDetails", Ex.Message);
                return null;
            }
        }

        public DataTable SeekDetails(BOL.BOTransSalesGroupHead boMain)
        {
            DataTable myResult = new DataTable();
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                // Returns the data layer's table for the head's values, or null after an
                // exception.
                myResult = daTransSalesGroupHead.SeekDetails(boMain);
                objErr = daTransSalesGroupHead.objErr;
                return myResult;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : SeekDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This overload hands an existing head object to the data layer and returns its success
        /// flag instead of a new object.
        /// </summary>
        public bool FindDetails(BOL.BOTransSalesGroupHead boMain)
        {
            bool blnRetVal = false;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                blnRetVal = daTransSalesGroupHead.FindDetails(boMain);
                objErr = daTransSalesGroupHead.objErr;
                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : FindDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Trashes the invoice with mode 3 and cancels its items, services and head. Any item,
        /// service or head failure stops the sequence.
        /// </summary>
        public bool CancelDetails(BOL.BOTransSalesGroupHead boMain)
        {
            bool blnRetVal = true;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();
            DAL.DATransSalesDetails daTransSalesDetails = new DAL.DATransSalesDetails();
            DATransServiceDetails daTransServiceDetails = new DATransServiceDetails();

            try
            {
                // Cancellation trashes with mode 4. The head itself is cancelled last, after its
                // item rows and services.
                blnRetVal = daTransSalesGroupHead.TrashTransaction(boMain, 4);

                if (blnRetVal)
                {
                    blnRetVal = daTransSalesDetails.CancelDetails(boMain.TransDetails, boMain);
                    objErr = DAL.DATransStockDetails.objErr;

                    if (blnRetVal)
                    {
                        blnRetVal = daTransServiceDetails.CancelDetails(boMain.TransServices, boMain);
                        objErr = daTransServiceDetails.objErr;
                    }

                    if (blnRetVal)
                    {
                        blnRetVal = daTransSalesGroupHead.CancelDetails(boMain);
                        objErr = daTransSalesGroupHead.objErr;
                    }
                }

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : CancelDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletion is allowed only for the last transaction number of its kind. It is trashed with
        /// mode 5 before the base delete, and the base delete's result is returned.
        /// </summary>
        public bool DeleteDetails(BOL.BOTransSalesGroupHead boMain)
        {
            bool blnRetVal = true;
            long lngLastTransNumber = 0;
            BLTransValidation blTransValidation = new BLTransValidation();
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {

                // DeleteValidation runs first, and its error object replaces objErr, so a
                // rejection there returns its own message.
                blnRetVal = blTransValidation.DeleteValidation(boMain);
                objErr = BLTransValidation.objErr;

                if (blnRetVal)
                {
                    // Example: if the last number is 57, deleting 57 proceeds and deleting 56 is
                    // refused with an error.
                    lngLastTransNumber = LastTransNumber(boMain);

                    if (lngLastTransNumber == boMain.TransactionNumber)
                    {
                        blnRetVal = daTransSalesGroupHead.TrashTransaction(boMain, 5);
                        objErr = daTransSalesGroupHead.objErr;
                        if (blnRetVal)
                        {
                            // base.DeleteDetails runs only after TrashTransaction with mode 5
                            // succeeded.
                            blnRetVal = base.DeleteDetails(boMain);
                        }
                    }
                    else
                    {
                        blnRetVal = false;
                        objErr.SetError(1, "DeleteDetails", "Only last transaction can be deleted"); 
                    }
                }

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : DeleteDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets each row's ExtraPrice to dblExtraRate percent of its ItemUnitPrice, rounded with
        /// BLCommon.AmountRound, then recalculates that row's unit price. Example: a unit price of
        /// 250 and a rate of 4 give 250 × 4 / 100 = 10. An exception stops the loop and leaves the
        /// earlier rows already changed.
        /// </summary>
        public void CalculateExtraPrice(System.Collections.Generic.List<BOL.BOTransSalesGroupDetails> lboDetails, double dblExtraRate)
        {
            double dblExtraPrice = 0;
            BLTransInventoryDetails boInventory = new BLTransInventoryDetails();

            try
            {
                foreach (BOL.BOTransSalesGroupDetails boRow in lboDetails)
                {
                    dblExtraPrice = boRow.ItemUnitPrice * dblExtraRate / 100;
                    boRow.ExtraPrice = BLCommon.AmountRound(dblExtraPrice);

                    boInventory.CalculateUnitPrice(boRow);
                }
            }
            catch (Exception Ex)
            {                
                objErr.SetError(-1, "BLTransSalesHead : CalculateExtraPrice", Ex.Message);
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure returns false with an error code. The
        /// order is privilege, credit, zero amount, item rows, GST number, salesman and agent,
        /// phone and name, payment method, service rows, empty invoice and invoice total, then the
        /// base validation.
        /// </summary>
        public bool SaveValidation(BOL.BOTransSalesGroupHead boMain)
        {
            bool blnRetVal = true;
            long lngRows = 0;
            double dblTotalItemAmount = 0;
            double dblTotalServiceAmount = 0;
            double dblCalculatedAmount = 0;
            double totalItem = 0;
            double calculatedItem = 0;
            string strRowValidation = "";
            BLTransSalesGroupDetails boRow = new BLTransSalesGroupDetails();

            try
            {
                // Privilege is checked before anything else, even for imported data.
                blnRetVal = PrivilegeValidation(boMain.PrivilegeValue, boMain.EditMode);
                if (!blnRetVal)
                {
                    return false;
                }


                // Imported new transactions skip every check below, including the base validation.
                // Imported edits are checked in full.
                if (boMain.DataImport && !boMain.EditMode)
                {
                    return true;
                }

                blnRetVal = CustomerCreditValidation(boMain);
                if (!blnRetVal)
                {
                    return false;
                }

                // A zero amount is rejected before any row is examined.
                if (boMain.TransactionAmount == 0)
                {
                    objErr.SetError(4, "SaveValidation", "Transaction amount is zero");
                    return false;
                }

                // Row validations

                boRow.TransTypeNumber = boMain.TransTypeNumber;
                // The row validator is set up with this invoice's type, series and options before
                // the loop.
                boRow.TransSeriesNumber = boMain.SeriesNumber;
                boRow.TransOptions = TransOptions;

                for (int intR = 0; intR < boMain.TransDetails.Count(); intR++)
                {
                    // lngRows sums the item numbers, so it stays 0 only when every row has item
                    // number 0. Services add to it further down.
                    lngRows += boMain.TransDetails[intR].ItemNumber;

                    // Only a row ValidationNumber of 3 stops the save. The flag returned here is
                    // overwritten by later steps.
                    blnRetVal = boRow.RowItemValidations(boMain.TransDetails[intR]);
                    if (boMain.TransDetails[intR].ValidationNumber == 3)
                    {
                        strRowValidation = "Item Name : " + boMain.TransDetails[intR].ItemName + ", Sl.No : " + (intR + 1) + "\n";
                        strRowValidation += boMain.TransDetails[intR].ValidationNote;
                        objErr.SetError(3, "SaveValidation", strRowValidation);
                        return false;
                    }

                    // When ItemLedgerVital is set, every row, blank ones included, needs a
                    // non-zero ledger.
                    if (TransOptions.ItemLedgerVital && boMain.TransDetails[intR].LedgerNumber == 0)
                    {
                        objErr.SetError(4, "SaveValidation", "Ledger in item not specified");
                        return false;
                    }

                    // validations for calculation mismatch

                    totalItem = Math.Round(boMain.TransDetails[intR].ItemTotalAmount, 2);
                    // The row total must equal gross amount minus item and special discounts, plus
                    // sales tax, cess, KFC and additional cess. Both sides are rounded to 2
                    // places.
                    calculatedItem = Math.Round(boMain.TransDetails[intR].GrossAmount -
                                                    boMain.TransDetails[intR].ItemDiscAmount -
                                                    boMain.TransDetails[intR].SpecialDiscAmount +
                                                    boMain.TransDetails[intR].SalesTaxAmount +
                                                    boMain.TransDetails[intR].ItemCessAmount +
                                                    boMain.TransDetails[intR].ItemKFCAmount +
                                                    boMain.TransDetails[intR].AddCessAmount, 2);

                    // The difference is rounded to a whole number with the default to-even
                    // rounding, so the check fails only at 1 or more. Example: 0.40 and 0.50 both
                    // round to 0 and pass, while 0.60 rounds to 1 and fails.
                    if (Math.Abs(Math.Round(totalItem - calculatedItem)) > 0.5)
                    {
                        objErr.SetError(5, "SaveValidation", "Item calculation mismatch in Sl.No. " + (intR + 1) + ".\nRefresh the calculation by editing any value in this item");
                        return false;
                    }

                    // total calculation

                    if (boMain.TransDetails[intR].ItemNumber != 0)
                    {
                        // Only rows with a non-zero item number count toward the invoice total,
                        // although every row goes through the mismatch check above.
                        dblTotalItemAmount = dblTotalItemAmount + boMain.TransDetails[intR].ItemTotalAmount;
                    }
                }

                // special taxable party validations

                if(string.IsNullOrEmpty(boMain.GSTNumber))
                {
                    // A blank GST number fails when the options mark it as either compulsory or
                    // required.
                    if (TransOptions.GSTINCompulsory || TransOptions.GSTINRequired)
                    {
                        objErr.SetError(7, "SaveValidation", "Customer GST number is compulsory in this transaction");
                        return false;
                    }
                }

                // Maintenance Validations

                if (TransOptions.SalesmanCompulsory && boMain.SalesmanNumber == 0)
                {
                    objErr.SetError(8, "SaveValidation", "Salesman is compulsory in this transaction");
                    return false;
                }

                if (TransOptions.AgentCompulsory && boMain.SalesmanNumber == 0)
                {
                    objErr.SetError(9, "SaveValidation", "Sales Agent is compulsory in this transaction");
                    return false;
                }

                // The phone is checked when either phone option is set.
                if (TransOptions.PhoneCompulsory || TransOptions.PhoneRequired)
                {
                    if (string.IsNullOrEmpty(boMain.CustomerPhone))
                    {
                        objErr.SetError(10, "SaveValidation", "Customer phone number is compulsory in this transaction");
                        return false;
                    }
                }

                // The name is demanded only by the required options, not by the compulsory ones.
                if (TransOptions.PhoneRequired || TransOptions.GSTINRequired)
                {
                    if (string.IsNullOrEmpty(boMain.CustomerName))
                    {
                        objErr.SetError(11, "SaveValidation", "Customer Name is required for the series in which Phone or GST number is compulsory");
                        return false;
                    }
                }

                // Payment validations

                if (boMain.AccountType == 0)
                {
                    // The error message treats account type 0 as no payment method chosen.
                    objErr.SetError(12, "SaveValidation", "Please select the payment method");
                    return false;
                }

                // Service Validations

                for (int intR = 0; intR < boMain.TransServices.Count(); intR++)
                {
                    // Service numbers add to the same lngRows count as the items.
                    lngRows += boMain.TransServices[intR].ServiceNumber;

                    // total calculation

                    if (boMain.TransServices[intR].ServiceNumber != 0)
                    {
                        dblTotalServiceAmount = dblTotalServiceAmount + boMain.TransServices[intR].ItemTotalAmount;
                    }

                    // validations for calculation mismatch

                    totalItem = Math.Round(boMain.TransServices[intR].ItemTotalAmount, 2);
                    // Service totals use gross amount minus discount, plus tax, cess and KFC.
                    // There is no special discount or additional cess term for services.
                    calculatedItem = Math.Round(boMain.TransServices[intR].GrossAmount
                                                        - boMain.TransServices[intR].ItemDiscAmount
                                                        + boMain.TransServices[intR].ItemTaxAmount
                                                        + boMain.TransServices[intR].ItemCessAmount
                                                        + boMain.TransServices[intR].ItemKFCAmount, 2);

                    if (Math.Abs(Math.Round(totalItem - calculatedItem)) > 0.5)
                    {
                        objErr.SetError(5, "SaveValidation", "Service calculation mismatch in Sl.No. " + (intR + 1) + ".\nRefresh the calculation by editing any value in this service");
                        return false;
                    }
                }

                // Example: one blank item row and no services leave lngRows at 0, and the save is
                // refused.
                if (lngRows == 0)
                {
                    objErr.SetError(11, "SaveValidation", "No items or services entered in this transaction");
                    return false;
                }

                // Invoice Validation

                dblCalculatedAmount = dblTotalItemAmount + dblTotalServiceAmount + boMain.InvoiceExpense + boMain.OtherCharges - boMain.DiscountAmount + boMain.RoundOffAmount;

                // The invoice total is the counted item and service totals plus invoice expense
                // and other charges, minus discount, plus round-off. Both sides are rounded to
                // whole units before comparing. Example: 1000.4 and 999.6 both round to 1000 and
                // pass, but 1000.6 against 1000.4 gives 1001 against 1000 and fails.
                if (Math.Round(dblCalculatedAmount, 0) != Math.Round(boMain.TransactionAmount, 0))
                {
                    objErr.SetError(12, "SaveValidation", "Invoice calculation mismatch.\nRefresh the calculation by editing any value");
                    return false;
                }

                // The base validation runs last, only after every check here has passed.
                blnRetVal = base.SaveValidation(boMain);

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : SaveValidation", Ex.Message);
                return false;
            }
        }

        public DataTable ShowSalesReconciliation(BOL.BOFilterReconcile boFilter)
        {
            DataTable myResult = new DataTable();
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                // Both dates are checked with BLCommon.CheckIsDate, and either one being invalid
                // returns null with the same message.
                if (!BLCommon.CheckIsDate(boFilter.StartDate))
                {
                    objErr.SetError(1, "Invalid Date", "Please select a valid date");
                    return null;
                }

                if (!BLCommon.CheckIsDate(boFilter.StopDate))
                {
                    objErr.SetError(1, "Invalid Date", "Please select a valid date");
                    return null;
                }

                myResult = daTransSalesGroupHead.ShowSalesReconciliation(boFilter);

                return myResult;

            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesGroupHead : ShowSalesReconciliation", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Saves the card reconciliation first, then posts the matching account entry for the same
        /// head number only if that save succeeded.
        /// </summary>
        public bool SaveSalesReconciliation(BOL.BOCardPayment boPayment)
        {
            bool blnRetVal = false;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                blnRetVal = daTransSalesGroupHead.SaveSalesReconciliation(boPayment);

                if (blnRetVal)
                {
                    blnRetVal = SaveAccountReconciliation(boPayment.TransHeadNumber);
                }

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1 , "BLTransSalesGroupHead : SaveSalesReconciliation", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds at most one account transaction of type 42 from the first row returned for the
        /// head, marks it as an edit of that head number, and saves it. No rows, or a zero amount,
        /// leave blnRetVal true without saving anything.
        /// </summary>
        private bool SaveAccountReconciliation(long lngHeadNumber)
        {
            bool blnRetVal = false;
            int intAccTransTypeNumber = 0;
            string strRemarks = "";
            DataTable dtbBank = new DataTable();
            Accounts.BOL.BOAccTransaction boTransaction;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();
            Accounts.BLL.BLAccTransaction blTransaction = new Accounts.BLL.BLAccTransaction();
            System.Collections.Generic.List<Accounts.BOL.BOAccTransaction> lstTransaction = new System.Collections.Generic.List<Accounts.BOL.BOAccTransaction>();

            try
            {
                blnRetVal = true;

                dtbBank = daTransSalesGroupHead.SaveAccountsReconciliation(lngHeadNumber);

                if (dtbBank.Rows.Count > 0)
                {
                    intAccTransTypeNumber = 42;
                    boTransaction = new Accounts.BOL.BOAccTransaction(intAccTransTypeNumber);

                    boTransaction.EditMode = true;
                    boTransaction.TransHeadNumber = lngHeadNumber;

                    // The reconcile date is used as both transaction date and reconcile date. The
                    // row's card ledger becomes the book ledger, and the head ledger is fixed at
                    // 11.
                    boTransaction.TransactionDate = BLCommon.DateDataBoxing(dtbBank.Rows[0]["ReconcileDate"]);
                    boTransaction.ReconcileDate = BLCommon.DateDataBoxing(dtbBank.Rows[0]["ReconcileDate"]);
                    boTransaction.LedgerNumberBook = BLCommon.UnboxInteger(dtbBank.Rows[0]["LedgerNumberCard"]);
                    boTransaction.LedgerNumberHead = 11;
                    boTransaction.TransactionAmount = BLCommon.UnboxDouble(dtbBank.Rows[0]["TransactionAmount"]);
                    strRemarks = "Reconcile Delivery";
                    boTransaction.TransactionRemarks = strRemarks;

                    if (boTransaction.TransactionAmount != 0)
                    {
                        lstTransaction.Add(boTransaction);
                    }
                    if (lstTransaction.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnRetVal = blTransaction.SaveDetails(lstTransaction);
                        objErr = blTransaction.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnRetVal);
                    }
                }

                return blnRetVal;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesGroupHead : SaveAccountReconciliation", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Marks the head as imported and not in edit mode, which makes SaveValidation return true
        /// right after the privilege check.
        /// </summary>
        public bool ObtainDetails(BOL.BOTransSalesGroupHead boMain)
        {
            DataTable dtbDetails = new DataTable();

            try
            {
                boMain.DataImport = true;
                boMain.EditMode = false;

                return true;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "DAMstrItems : ObtainDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the popup's payment choice back to the head, with CustomerName taken from the
        /// tender's LedgerName. An exception leaves the fields copied so far in place.
        /// </summary>
        private void RefreshPaymentObject(BOL.BOTransSalesGroupHead boHead)
        {
            try
            {
                boHead.AccountType = boHead.CashTender.AccountType;
                boHead.BalanceCash = boHead.CashTender.BalanceCash;
                boHead.CreditCardName = boHead.CashTender.CreditCardName;
                boHead.CreditCardNumber = boHead.CashTender.CreditCardNumber;
                boHead.LedgerCode = boHead.CashTender.LedgerCode;
                boHead.LedgerName = boHead.CashTender.LedgerName;
                boHead.CustomerName = boHead.CashTender.LedgerName;
                boHead.LedgerNumber = boHead.CashTender.LedgerNumber;
                boHead.PaymentReference = boHead.CashTender.PaymentReference;
                boHead.TenderCash = boHead.CashTender.TenderCash;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesGroupHead : RefreshPaymentObject", Ex.Message);
            }
        }

        /// <summary>
        /// Lists the invoices of a series between two numbers. Any exception returns null without
        /// recording an error.
        /// </summary>
        public DataTable SearchInvoices(int intSeries, long lngStartNumber, long lngStopNumber)
        {
            DataTable dtbInvoices = new DataTable();
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                dtbInvoices = daTransSalesGroupHead.SearchInvoices(intSeries, lngStartNumber, lngStopNumber);

                return dtbInvoices;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Applies only when the LedgerBalance option is on and CreditExceeds is not enabled.
        /// Example: credit limit 5000, balance 6000 and CreditExceeds.LetUser 1 refuse a user of
        /// type 2 but let a user of type 1 continue, and objErr gets the message in both cases. A
        /// limit of 0 skips the first check.
        /// </summary>
        public bool CustomerCreditValidation(BOL.BOTransSalesGroupHead boMain)
        {
            bool blnRetVal = true;

            try
            {
                if (TransOptions.LedgerBalance && !TransOptions.CreditExceeds.Enabled)
                {
                    if (boMain.CreditLimit > 0 && boMain.LedgerBalance > boMain.CreditLimit)
                    {
                        if (BasicTools.BOL.BOGlobal.UserTypeNumber > TransOptions.CreditExceeds.LetUser)
                        {
                            blnRetVal = false;
                        }

                        objErr.SetError(-1, "CreditLimit", "Ledger balance has exceeded the allowed credit limit.\nInvoice cannot be created for this customer.");
                    }

                    else if(boMain.CreditDays > 0 && boMain.CreditDayBalance > boMain.CreditLimit)
                    {
                        // The credit-days branch is reached only when the limit check did not
                        // fire, and it uses the same user-type rule.
                        if (BasicTools.BOL.BOGlobal.UserTypeNumber > TransOptions.CreditExceeds.LetUser)
                        {
                            blnRetVal = false;
                        }

                        objErr.SetError(-1, "CreditLimit", "Ledger balance has exceeded the allowed credit days.\nInvoice cannot be created for this customer.");
                    }
                }

                return blnRetVal;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's answer for the given type and head number. An exception gives
        /// false without recording an error.
        /// </summary>
        public bool CheckIRNExists(int intTypeNumber, long lngHeadNumber)
        {
            bool blnRetVal = true;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                blnRetVal = daTransSalesGroupHead.CheckIRNExists(intTypeNumber, lngHeadNumber);

                return blnRetVal;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the template number for an event. Event 0 records an error and returns 0, and
        /// so does any exception, so 0 means no template was found.
        /// </summary>
        public int WhatsAppMessageTemplate(int intEventNumber)
        {
            int intTemplateNumber = 0;
            DAL.DATransSalesGroupHead daTransSalesGroupHead = new DAL.DATransSalesGroupHead();

            try
            {
                if (intEventNumber != 0)
                {
                    intTemplateNumber = daTransSalesGroupHead.WhatsAppMessageTemplate(intEventNumber);
                    objErr = daTransSalesGroupHead.objErr;
                }
                else
                {
                    objErr.SetError(1, "WhatsAppMessageTemplate", "Event not specified, can not find the template.");
                }

                return intTemplateNumber; 
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLTransSalesGroupHead : WhatsAppMessageTemplate", Ex.Message);
                return 0;
            }
        }
    }
}
