/*
 * Handles the business side of inventory transactions: purchase, sales, returns, damage stock and
 * related types. It validates and deletes transaction heads, and turns the saved totals of a
 * transaction into accounting rows that BLAccTransaction posts in one call. It also offers
 * searches, party and vehicle lookups, and reflection-based conversion between purchase-group and
 * sales-group heads. Most methods create a fresh data-access or helper object for each call and
 * delegate to it. They then copy that object's error into the objErr this class gets from its
 * base. On an exception they return a sentinel (false, null or 0) instead of throwing. The posting
 * methods read totals back through DATransSalesGroupHead, so they see only what is already stored,
 * and SaveAccounts takes its fallback ledgers from InventoryLedgers for the transaction type.
 */
using BasicTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TransTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using Accounts.BLL;
using Accounts.BOL;
using System.Reflection;
using ServiceInvoice.BLL;
using ServiceInvoice.DAL;
using BasicTools.UIL;
using Member.BOL;
using MasterTools.BOL;
using Accounts.DAL;
using System.Windows.Forms;
using System.Globalization;
using BLTransValidation = TransTools.BLL.BLTransValidation;

namespace Inventory.BLL
{
    public class BLTransInventoryHead : BLTransStockHead
    {
        public bool EnableRandomDate { get; set; }
        #region Common Validations

        /// <summary>
        /// Runs the shared TransTools save checks first and adds this class's checks only when
        /// those pass, so objErr holds the first check that failed. Account type 2 must carry a
        /// ledger, and the transaction date must pass BLCommon.CheckIsDate. The method returns
        /// false on the first failed rule or on any exception, and otherwise returns whatever
        /// SaveValidate returned.
        /// </summary>
        public bool SaveValidation(BOTransInventoryHead boMain)
        {
            bool blnRecordExists = true;
            BLTransValidation objValidate = new BLTransValidation();
            try
            {

                blnRecordExists = objValidate.SaveValidate(boMain);
                // BLTransValidation keeps its error in a static field; copying it here lets
                // callers read the cause from this object even when SaveValidate itself returned
                // false.
                objErr = BLTransValidation.objErr;
                if (blnRecordExists)
                {
                    // Error code 1: a transaction with account type 2 is rejected when no ledger
                    // was chosen, that is when LedgerNumber is 0.
                    if (boMain.AccountType == 2)
                    {
                        if (boMain.LedgerNumber == 0)
                        {
                            objErr.SetError(1, "SaveValidation", "Please select a debtor for credit transaction");
                            return false;
                        }
                    }
                    // Error code 2 is checked only after the ledger rule, so a record that breaks
                    // both rules reports code 1.
                    if (!BLCommon.CheckIsDate(boMain.TransactionDate))
                    {
                        objErr.SetError(2, "SaveValidation", "Please enter a valid date");
                        return false;
                    }
                }
                return blnRecordExists;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; callers see only false, with code -1 and the
                // exception message in objErr.
                objErr.SetError(-1, "BLTransSalesHead : SaveValidation", ex.Message);
                return false;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Deletes in child-to-parent order: stock lines, then service lines, then the head. The
        /// head is removed only when the stock and service deletes report success, so a head is never
        /// deleted while its stock or service lines remain after a failed delete.
        /// </summary>
        public bool DeleteDetails(BOTransInventoryHead boMain)
        {
            bool blnRecordExists = true;
            DATransInventoryHead objInventoryHead = new DATransInventoryHead();
            DATransStockDetails objProductDetails = new DATransStockDetails();
            DATransServiceDetails objService = new DATransServiceDetails();

            BLTransValidation objValidation = new BLTransValidation();

            try
            {
                // DeleteValidation guards all three deletes. When it fails, no row is touched and
                // the validation's static error is what the caller sees.
                if (objValidation.DeleteValidation(boMain))
                {
                    blnRecordExists = objProductDetails.DeleteDetails(boMain);
                    objErr = DATransStockDetails.objErr;

                    // The && short-circuits, so the service delete is not attempted when the stock
                    // delete already reported failure.
                    blnRecordExists = blnRecordExists && objService.DeleteDetails(boMain);
                    objErr = DATransStockDetails.objErr;
                    if (blnRecordExists)
                    {
                        blnRecordExists = objInventoryHead.DeleteDetails(boMain);
                        objErr = BLTransValidation.objErr;
                    }
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnRecordExists = false;
                }
                return blnRecordExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransSalesHead : DeleteDetails", ex.Message);
                return false;
            }
            finally
            {
            }
        }

        #endregion

        #region Account Rows

        /// <summary>
        /// Builds one accounting row for each non-zero amount of a saved transaction and posts the
        /// whole list with a single BLAccTransaction.SaveDetails call. Amounts come from three
        /// reads: head totals, per-ledger stock detail totals and per-ledger service totals. A
        /// ledger number comes from the row data when it is non-zero and otherwise from the
        /// InventoryLedgers default for the transaction type. The method returns true also when the
        /// head read finds nothing or every amount is zero, because no save is attempted then.
        /// </summary>
        public bool SaveAccounts(BOTransBasic boHeadBasic)
        {
            bool blnFlag = false;
            int intTransType = 0;
            string strAccNarration = "";
            string strTransNumber = "", strAccRemarks = "";

            System.Data.DataTable dtHead = new System.Data.DataTable();
            System.Data.DataTable dtDetail = new System.Data.DataTable();
            System.Data.DataTable dtService = new System.Data.DataTable();
            System.Data.DataTable dtMultiplePayment = new System.Data.DataTable();
            AccountPosting objAcc = new AccountPosting();
            DATransSalesGroupHead objData = new DATransSalesGroupHead();
            BLAccTransaction objBlAcc = new BLAccTransaction();


            BOAccTransaction objAccTrans;
            List<BOAccTransaction> objAccRows = new List<BOAccTransaction>();
            byte bytAccountType = 0;
            byte bytSeriesTypeNumber;

            long lngBookNumber = 0;
            long lngAccountNumber = 0;

            string strNarration = "";
            int intCostCentreNumber = 0;

            bool blnMultiplePayment = false;
            // This is only a fallback date. It is replaced by the head's TransactionDate whenever
            // the head row exists, which is the only path that builds and posts rows.
            string strTransDate = DateTime.Now.ToString();
            try
            {
                blnFlag = true;
                intTransType = boHeadBasic.TransTypeNumber;

                // For a type outside 101–106 only CashCounter is set in the returned object, so
                // every other default ledger used below keeps whatever value AccountPosting starts
                // with.
                objAcc = InventoryLedgers(intTransType);

                // Without a head row the whole posting is skipped; see the else branch at the end
                // of the method.
                dtHead = objData.AccountTransaction(boHeadBasic);
                if (dtHead.Rows.Count > 0)
                {
                    bytAccountType = BLCommon.UnboxByte(dtHead.Rows[0]["AccountType"]);
                    // Multiple payment rows are used only when the global option is on, the type
                    // is 102 and the head's account type is 3. In every other case the single
                    // settlement row further down is used.
                    if (BOGeneralOption.EnableMultiplePayment)
                    {
                        blnMultiplePayment = false;
                        if (boHeadBasic.TransTypeNumber == 102 && bytAccountType == 3)
                        {
                            blnMultiplePayment = true;
                        }
                    }
                    // SeriesTypeNumber 0 posts the head's whole TransactionAmount to the taxable
                    // ledger. Any other value breaks the taxable and tax amounts out per ledger
                    // from the detail totals.
                    bytSeriesTypeNumber = BLCommon.UnboxByte(dtHead.Rows[0]["SeriesTypeNumber"]);
                    strTransNumber = BLCommon.UnboxString(dtHead.Rows[0]["TransactionNumber"], 250);
                    // A cost centre of 0 means no cost-centre detail is attached to the settlement
                    // rows below.
                    intCostCentreNumber = BLCommon.UnboxInteger(dtHead.Rows[0]["CostCentreNumber"]);
                    if (boHeadBasic.TransTypeNumber == 101)
                    {
                        strTransNumber = BLCommon.UnboxString(dtHead.Rows[0]["TransactionNumber"], 250);
                    }
                    strTransDate = BLCommon.DateDataBoxing(dtHead.Rows[0]["TransactionDate"]);
                    // This is the default narration for every row that has no remarks of its own.
                    // For example, name "Sales" and number 45 give "Sales, No:45".
                    strAccNarration = boHeadBasic.TransactionName + ", No:" + strTransNumber;
                    strAccRemarks = BLCommon.UnboxString(dtHead.Rows[0]["TransactionRemarks"], 250);

                    //  TCS Amount
                    objAccTrans = new BOAccTransaction(intTransType);
                    // Each head-level charge below follows the same pattern. A new row is made on
                    // the type's default ledger for that charge and is kept only when the amount
                    // read from the head is non-zero, so blank charges leave no zero rows in the
                    // books.
                    objAccTrans.LedgerNumberHead = objAcc.TCSAmount;
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["TCSAmount"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    //  KFC Amount
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberHead = objAcc.KFCAmount;
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["KFCAmount"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    //  Expenses
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberHead = objAcc.Expenses;
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["InvoiceExpense"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    // Others
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberHead = objAcc.Others;
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["OtherCharges"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    // Round off
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberHead = objAcc.RoundOff;
                    // The round-off amount is posted with the sign it is read with. A downward
                    // adjustment such as -0.4 from RoundTransactionAmount becomes a negative row
                    // amount.
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["RoundOffAmount"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    // Taxable Amount
                    if (bytSeriesTypeNumber == 0)
                    {
                        objAccTrans = new BOAccTransaction(intTransType);
                        objAccTrans.LedgerNumberHead = objAcc.Taxable;
                        // For series type 0 there is one row for the head's whole amount. No stock
                        // tax, cess or additional-cess rows are built from the detail table on
                        // this path.
                        objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["TransactionAmount"]);
                        if (objAccTrans.TransactionAmount != 0)
                        {
                            objAccRows.Add(objAccTrans);
                        }
                    }
                    else
                    {
                        // Each detail row carries the totals of one ledger group. A missing ledger
                        // (0) falls back to the type's default; for example, a purchase detail row
                        // with LedgerNumber 0 posts its SumOfNetAmount to 1180.
                        dtDetail = objData.AccountTransDetails(boHeadBasic);
                        if (dtDetail.Rows.Count > 0)
                        {
                            for (int intRow = 0; intRow <= dtDetail.Rows.Count - 1; intRow++)
                            {
                                objAccTrans = new BOAccTransaction(intTransType);
                                objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumber"]);
                                // lngAccountNumber is a scratch holder here for the fallback
                                // ledger. The method reuses it later for settlement, salesman,
                                // agent and swap values.
                                lngAccountNumber = objAcc.Taxable;
                                if (objAccTrans.LedgerNumberHead == 0)
                                {
                                    objAccTrans.LedgerNumberHead = lngAccountNumber;
                                }
                                objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfNetAmount"]);
                                if (objAccTrans.TransactionAmount != 0)
                                {
                                    objAccRows.Add(objAccTrans);
                                }

                                // With TaxCalculation 1, the row's tax is posted as three separate
                                // IGST, CGST and SGST amounts, each with its own ledger column and
                                // default. With any other setting, the single SumOfTaxAmount goes
                                // to the LedgerNumberInter ledger, which defaults to IGSTAmount.
                                if (BOGeneralOption.TaxCalculation == 1)
                                {

                                    objAccTrans = new BOAccTransaction(intTransType);
                                    objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberInter"]);
                                    lngAccountNumber = objAcc.IGSTAmount;
                                    if (objAccTrans.LedgerNumberHead == 0)
                                    {
                                        objAccTrans.LedgerNumberHead = lngAccountNumber;
                                    }
                                    // Each of the three split rows is kept only when its own
                                    // amount is non-zero. A detail row with only CGST and SGST
                                    // adds two tax rows, not three.
                                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfIGSTAmount"]);
                                    if (objAccTrans.TransactionAmount != 0)
                                    {
                                        objAccRows.Add(objAccTrans);
                                    }

                                    objAccTrans = new BOAccTransaction(intTransType);
                                    objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberCentre"]);
                                    lngAccountNumber = objAcc.CGSTAmount;
                                    if (objAccTrans.LedgerNumberHead == 0)
                                    {
                                        objAccTrans.LedgerNumberHead = lngAccountNumber;
                                    }
                                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfCGSTAmount"]);
                                    if (objAccTrans.TransactionAmount != 0)
                                    {
                                        objAccRows.Add(objAccTrans);
                                    }

                                    objAccTrans = new BOAccTransaction(intTransType);
                                    objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberState"]);
                                    lngAccountNumber = objAcc.SGSTAmount;
                                    if (objAccTrans.LedgerNumberHead == 0)
                                    {
                                        objAccTrans.LedgerNumberHead = lngAccountNumber;
                                    }
                                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfSGSTAmount"]);
                                    if (objAccTrans.TransactionAmount != 0)
                                    {
                                        objAccRows.Add(objAccTrans);
                                    }
                                }
                                else
                                {
                                    objAccTrans = new BOAccTransaction(intTransType);
                                    objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberInter"]);
                                    lngAccountNumber = objAcc.IGSTAmount;
                                    if (objAccTrans.LedgerNumberHead == 0)
                                    {
                                        objAccTrans.LedgerNumberHead = lngAccountNumber;
                                    }
                                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfTaxAmount"]);
                                    if (objAccTrans.TransactionAmount != 0)
                                    {
                                        objAccRows.Add(objAccTrans);
                                    }
                                }
                            }

                            // Cess, additional cess and KFC are summed over all detail rows with
                            // DataTable.Compute. Each is posted as one row on the type's default
                            // ledger, not per ledger group, and only after the loop has finished.
                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = objAcc.CessAmount;
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Compute("SUM(SumOfCessAmount)", ""));
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }

                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = objAcc.AddCessAmount;
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Compute("SUM(SumOfAddCessAmount)", ""));
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }

                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = objAcc.KFCAmount;
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Compute("SUM(SumOfKFCAmount)", ""));
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }
                        }
                    }
                    // Service totals are read whatever the series type. Their tax is always split
                    // into IGST, CGST and SGST rows, whatever the TaxCalculation option says.
                    dtDetail = objData.AccountTransService(boHeadBasic);
                    if (dtDetail.Rows.Count > 0)
                    {
                        for (int intRow = 0; intRow <= dtDetail.Rows.Count - 1; intRow++)
                        {
                            objAccTrans = new BOAccTransaction(intTransType);
                            // Service net amounts use the same fallback as stock lines: ledger 0
                            // falls back to the type's Taxable ledger.
                            objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumber"]);
                            lngAccountNumber = objAcc.Taxable;
                            if (objAccTrans.LedgerNumberHead == 0)
                            {
                                objAccTrans.LedgerNumberHead = lngAccountNumber;
                            }
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfNetAmount"]);
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }

                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberInter"]);
                            lngAccountNumber = objAcc.IGSTAmount;
                            if (objAccTrans.LedgerNumberHead == 0)
                            {
                                objAccTrans.LedgerNumberHead = lngAccountNumber;
                            }
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfIGSTAmount"]);
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }

                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberCentre"]);
                            lngAccountNumber = objAcc.CGSTAmount;
                            if (objAccTrans.LedgerNumberHead == 0)
                            {
                                objAccTrans.LedgerNumberHead = lngAccountNumber;
                            }
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfCGSTAmount"]);
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }

                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtDetail.Rows[intRow]["LedgerNumberState"]);
                            lngAccountNumber = objAcc.SGSTAmount;
                            if (objAccTrans.LedgerNumberHead == 0)
                            {
                                objAccTrans.LedgerNumberHead = lngAccountNumber;
                            }
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfSGSTAmount"]);
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }
                        }
                        // The service table's cess and KFC totals become rows of their own. There
                        // is no additional-cess row for services.
                        objAccTrans = new BOAccTransaction(intTransType);
                        objAccTrans.LedgerNumberHead = objAcc.CessAmount;
                        objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Compute("SUM(SumOfCessAmount)", ""));
                        if (objAccTrans.TransactionAmount != 0)
                        {
                            objAccRows.Add(objAccTrans);
                        }

                        objAccTrans = new BOAccTransaction(intTransType);
                        objAccTrans.LedgerNumberHead = objAcc.KFCAmount;
                        objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Compute("SUM(SumOfKFCAmount)", ""));
                        if (objAccTrans.TransactionAmount != 0)
                        {
                            objAccRows.Add(objAccTrans);
                        }

                    }

                    // This sets the book side for every row built so far: 1 when the account type
                    // is 1, and 2 otherwise. For example, account type 3 gives 2.
                    lngBookNumber = 1;
                    if (bytAccountType != 1)
                    {
                        lngBookNumber = 2;
                    }
                    // This must run here: after the charge, taxable and service rows, which set
                    // only their head, and before the discount and settlement rows, which set
                    // their own book and head and must not be overwritten.
                    objAccRows.ForEach(c => c.LedgerNumberBook = lngBookNumber);

                    //  Discount
                    objAccTrans = new BOAccTransaction(intTransType);
                    // The discount row has its sides reversed from the charge rows: the discount
                    // ledger is the book, and the 1 or 2 chosen above is the head.
                    objAccTrans.LedgerNumberBook = objAcc.Discount;
                    objAccTrans.LedgerNumberHead = lngBookNumber;
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["DiscountAmount"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    if (blnMultiplePayment)
                    {
                        // Multiple payment posts one settlement row for each payment record, on
                        // that record's LedgerNumberCard. It replaces the single party row below;
                        // records with a zero amount are dropped.
                        dtMultiplePayment = objData.AccountMultiplePayment(boHeadBasic);
                        for (int intR = 0; intR < dtMultiplePayment.Rows.Count; intR++)
                        {
                            objAccTrans = new BOAccTransaction(intTransType);
                            objAccTrans.LedgerNumberHead = lngBookNumber;
                            objAccTrans.LedgerNumberBook = BLCommon.UnboxInteger(dtMultiplePayment.Rows[intR]["LedgerNumberCard"]);
                            // Cost-centre detail is attached only when the head has a cost centre.
                            // Its credit amount equals the row amount, and it becomes a debit if
                            // the sides are swapped further down.
                            if (intCostCentreNumber != 0)
                            {
                                objAccTrans.TransDetails = new BOAccTransDetails();
                                objAccTrans.TransDetails.CostCentreNumber = intCostCentreNumber;
                                objAccTrans.TransDetails.CreditAmount = BLCommon.UnboxDouble(dtMultiplePayment.Rows[intR]["TransactionAmount"]);
                            }
                            objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtMultiplePayment.Rows[intR]["TransactionAmount"]);
                            if (objAccTrans.TransactionAmount != 0)
                            {
                                objAccRows.Add(objAccTrans);
                            }
                        }
                    }
                    else if (bytAccountType != 1)
                    {
                        // Account type 1 gets no settlement row at all. Types 2 and 5 settle
                        // against the head's own ledger, type 4 uses CashCounter, and every other
                        // type uses the transaction type's CreditCard ledger.
                        if (bytAccountType == 2 || bytAccountType == 5)
                        {
                            lngAccountNumber = BLCommon.UnboxLongInt(dtHead.Rows[0]["LedgerNumber"]);
                            // This row alone gets remarks before the general fill-in below. The
                            // party ledger therefore sees the narration plus the head remarks, cut
                            // to 150 characters, while other rows get only the name and number.
                            strNarration = BLCommon.UnboxString((strAccNarration + " " + strAccRemarks), 150);
                        }
                        else
                        {
                            if (bytAccountType == 4)
                            {
                                lngAccountNumber = objAcc.CashCounter;
                            }
                            else
                            {
                                lngAccountNumber = objAcc.CreditCard;
                            }
                        }

                        objAccTrans = new BOAccTransaction(intTransType);
                        // The settlement row has the same orientation as the discount row: book or
                        // account type side as the head, party or payment ledger as the book.
                        objAccTrans.LedgerNumberHead = lngBookNumber;
                        objAccTrans.LedgerNumberBook = lngAccountNumber;
                        if (intCostCentreNumber != 0)
                        {
                            objAccTrans.TransDetails = new BOAccTransDetails();
                            objAccTrans.TransDetails.CostCentreNumber = intCostCentreNumber;
                            objAccTrans.TransDetails.CreditAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["TransactionAmount"]);
                        }
                        objAccTrans.TransactionRemarks = strNarration;
                        objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["TransactionAmount"]);
                        if (objAccTrans.TransactionAmount != 0)
                        {
                            objAccRows.Add(objAccTrans);
                        }
                    }

                    // Incentive is posted on the transaction ledger. It goes against the
                    // salesman's ledger when the head names one, and otherwise against the type's
                    // default Incentive ledger.
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberBook = objAcc.Transaction;
                    objAccTrans.LedgerNumberHead = objAcc.Incentive;
                    lngAccountNumber = BLCommon.UnboxLongInt(dtHead.Rows[0]["LedgerNumberSalesman"]);
                    if (lngAccountNumber != 0)
                    {
                        objAccTrans.LedgerNumberHead = lngAccountNumber;
                    }
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["IncentiveAmount"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }
                    // Commission follows the same rule, using the agent's ledger and the default
                    // Commission ledger.
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberBook = objAcc.Transaction;
                    objAccTrans.LedgerNumberHead = objAcc.Commission;
                    lngAccountNumber = BLCommon.UnboxLongInt(dtHead.Rows[0]["LedgerNumberAgent"]);
                    if (lngAccountNumber != 0)
                    {
                        objAccTrans.LedgerNumberHead = lngAccountNumber;
                    }
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["CommissionAmount"]);
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    // This is the advance amount row. For account type 2 its head side takes the
                    // transaction type number instead of the 1 or 2 book value.
                    objAccTrans = new BOAccTransaction(intTransType);
                    objAccTrans.LedgerNumberHead = lngBookNumber;
                    objAccTrans.LedgerNumberBook = 137;
                    objAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["AdvanceAmount"]);
                    if (bytAccountType == 2)
                    {
                        objAccTrans.LedgerNumberHead = intTransType;
                    }
                    if (objAccTrans.TransactionAmount != 0)
                    {
                        objAccRows.Add(objAccTrans);
                    }

                    // The common fields are set on every row only now, after all rows exist, so no
                    // earlier step needs to set them. Remarks are filled in only where they are
                    // still empty.
                    objAccRows.ForEach(c => c.EditMode = boHeadBasic.EditMode);
                    objAccRows.ForEach(c => c.ReconcileDate = strTransDate);
                    objAccRows.ForEach(c => c.TransactionDate = strTransDate);
                    objAccRows.ForEach(c => c.TransHeadNumber = boHeadBasic.TransHeadNumber);
                    objAccRows.Where(c => string.IsNullOrEmpty(c.TransactionRemarks)).ToList().ForEach(c => c.TransactionRemarks = strAccNarration);
                    // For types 101, 103 and 105, every row's book and head are swapped and any
                    // cost-centre credit moves to debit. For example, a purchase taxable row built
                    // as head 1180, book 1 is posted as book 1180, head 1.
                    if (boHeadBasic.TransTypeNumber == 101 || boHeadBasic.TransTypeNumber == 103 || boHeadBasic.TransTypeNumber == 105)
                    {
                        for (int intRow = 0; intRow < objAccRows.Count; intRow++)
                        {
                            lngAccountNumber = objAccRows[intRow].LedgerNumberBook;
                            objAccRows[intRow].LedgerNumberBook = objAccRows[intRow].LedgerNumberHead;
                            objAccRows[intRow].LedgerNumberHead = lngAccountNumber;
                            if (objAccRows[intRow].TransDetails != null)
                            {
                                // CreditAmount is cleared after being copied, so the detail never
                                // carries the amount on both sides.
                                objAccRows[intRow].TransDetails.DebitAmount = objAccRows[intRow].TransDetails.CreditAmount;
                                objAccRows[intRow].TransDetails.CreditAmount = 0;
                            }
                        }
                    }

                    // An empty list skips SaveDetails and leaves blnFlag true, so a transaction
                    // whose amounts are all zero still reports success.
                    if (objAccRows.Count > 0)
                    {
                        // The full list goes to SaveDetails in one call. Its error object is
                        // copied so that a failed save is reported from here.
                        blnFlag = objBlAcc.SaveDetails(objAccRows);
                        objErr = objBlAcc.objErr;
                    }
                }
                else
                {
                    // With no head row, nothing is posted, objErr takes the data layer's error,
                    // and blnFlag stays at the true set at the start.
                    objErr = objData.objErr;
                }

                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveAccounts", ex.Message);
                return false;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Posts a single advance-amount row read through AccountQuotationOrderAdvance. The row's
        /// head is 137. Its book is 1, or 1712 (the value InventoryLedgers gives CreditCard for
        /// type 102) when the account type is 3. The row is built only for types 113 and 114 and
        /// saved only for account types 1 and 3, so every other case posts nothing. The method
        /// returns true unless an exception is thrown, whether or not anything was saved.
        /// </summary>
        public bool AccountAdvanceAmountPosting(BOTransBasic boHeadBasic)
        {
            byte bytAccountType = 0;
            long lngAccNumber = 0;
            int intTransType = 0;
            string strAccRemark = "";
            string strTransNumber = "";
            double dblAdvanceAmount = 0;
            BOAccTransaction objAccObj;

            System.Data.DataTable dtHead = new System.Data.DataTable();
            System.Data.DataTable dtDetails = new System.Data.DataTable();
            string strTransDate = DateTime.Now.ToString();
            DATransSalesGroupHead objData = new DATransSalesGroupHead();
            BLAccTransaction objBlAcc = new BLAccTransaction();
            List<BOAccTransaction> objAccRows = new List<BOAccTransaction>();

            try
            {

                intTransType = boHeadBasic.TransTypeNumber;

                dtHead = objData.AccountQuotationOrderAdvance(boHeadBasic);
                if (dtHead.Rows.Count > 0)
                {
                    bytAccountType = BLCommon.UnboxByte(dtHead.Rows[0]["AccountType"]);
                    strTransNumber = BLCommon.UnboxString(dtHead.Rows[0]["TransactionNumber"], 250);
                    BLCommon.UnboxInteger(dtHead.Rows[0]["LedgerNumber"]);
                    strTransDate = BLCommon.DateDataBoxing(dtHead.Rows[0]["TransactionDate"]);
                    dblAdvanceAmount = BLCommon.UnboxDouble(dtHead.Rows[0]["AdvanceAmount"]);
                    // Remarks are title-cased with en-US rules that ignore user overrides. For
                    // example, "SALES ORDER" becomes "sales order" and then "Sales Order",
                    // followed by ", No:" and the number.
                    strAccRemark = boHeadBasic.TransactionName.ToLower();
                    strAccRemark = new CultureInfo("en-US", false).TextInfo.ToTitleCase(strAccRemark);
                    strAccRemark = strAccRemark + ", No:" + strTransNumber;


                    objAccRows = new List<BOAccTransaction>();
                    objAccObj = new BOAccTransaction(intTransType);
                    objAccObj.EditMode = boHeadBasic.EditMode;
                    objAccObj.ReconcileDate = strTransDate;
                    objAccObj.TransactionDate = strTransDate;
                    objAccObj.TransactionRemarks = strAccRemark;
                    objAccObj.TransactionAmount = dblAdvanceAmount;
                    objAccObj.TransHeadNumber = boHeadBasic.TransHeadNumber;
                    // The head ledger is the same in every case; only the book side depends on the
                    // account type.
                    objAccObj.LedgerNumberHead = 137;


                    lngAccNumber = 1;
                    if (bytAccountType == 3)
                    {
                        lngAccNumber = 1712;
                    }
                    if (boHeadBasic.TransTypeNumber == 113 || boHeadBasic.TransTypeNumber == 114)
                    {
                        objAccObj.LedgerNumberBook = lngAccNumber;
                        if (objAccObj.TransactionAmount != 0)
                        {
                            objAccRows.Add(objAccObj);
                        }

                        // Even for types 113 and 114, account types other than 1 and 3 build the
                        // row but never save it.
                        if (bytAccountType == 1 || bytAccountType == 3)
                        {
                            if (objAccRows.Count != 0)
                            {
                                objBlAcc.SaveDetails(objAccRows);
                                objErr = objBlAcc.objErr;
                            }
                        }
                    }
                }



                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Posts the accounting rows of a delivery head under transaction type 119. It makes one
        /// row for the delivery's total, then, for each ledger, a cost row and a service row. All
        /// rows come from one SaveAccountsOrderDelivery read in which row 0 also carries the head
        /// values. The save runs inside a data-access transaction, and the method returns true when
        /// there is nothing to post.
        /// </summary>
        public bool SaveAccountsOrderDelivery(long lngHeadNumber, bool blnEditMode)
        {

            bool blnFlag = false;
            int intTransTypeNumber = 0;
            long lngLedgerNumber = 0;
            string strTransRemarks = "";

            System.Data.DataTable dtDetail = new System.Data.DataTable();
            DATransSalesGroupHead objData = new DATransSalesGroupHead();

            BLAccTransaction objBlAcc = new BLAccTransaction();
            BOAccTransaction objAccRows;
            List<BOAccTransaction> objAccRow = new List<BOAccTransaction>();

            try
            {
                blnFlag = true;
                // Row 0 supplies the head fields (date, amount, remarks, number and customer).
                // Every row supplies a ledger with its cost and service sums.
                dtDetail = objData.SaveAccountsOrderDelivery(lngHeadNumber);
                if (dtDetail.Rows.Count > 0)
                {
                    // Every row here uses type 119, whatever transaction the delivery came from.
                    intTransTypeNumber = 119;
                    // Pending Order against sales accoount
                    objAccRows = new BOAccTransaction(intTransTypeNumber);
                    objAccRows.EditMode = blnEditMode;
                    objAccRows.TransHeadNumber = lngHeadNumber;
                    objAccRows.TransactionDate = BLCommon.DateDataBoxing(dtDetail.Rows[0]["TransactionDate"]);
                    objAccRows.ReconcileDate = BLCommon.DateDataBoxing(dtDetail.Rows[0]["TransactionDate"]);
                    // The total row has book 11, head 119 and the head's TransactionAmount. It is
                    // dropped when that amount is 0.
                    objAccRows.LedgerNumberBook = 11;
                    objAccRows.LedgerNumberHead = 119;
                    objAccRows.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[0]["TransactionAmount"]);
                    strTransRemarks = BLCommon.UnboxString(dtDetail.Rows[0]["TransactionRemarks"], 250);
                    // Empty remarks are built from the delivery number and the customer name. For
                    // example, number 25 gives "Delivery No. 25, " followed by the name.
                    if (string.IsNullOrEmpty(strTransRemarks))
                    {
                        strTransRemarks = "Delivery No. ";
                        strTransRemarks = strTransRemarks + BLCommon.UnboxDouble(dtDetail.Rows[0]["TransactionNumber"]);
                        strTransRemarks = strTransRemarks + ", " + BLCommon.UnboxString(dtDetail.Rows[0]["CustomerName"], 250);
                    }
                    objAccRows.TransactionRemarks = strTransRemarks;
                    if (objAccRows.TransactionAmount != 0)
                    {
                        objAccRow.Add(objAccRows);
                    }


                    // Rows with ledger 0 are skipped, so only rows tied to a ledger add cost and
                    // service postings.
                    for (int intRow = 0; intRow <= dtDetail.Rows.Count - 1; intRow++)
                    {
                        //  Get Remarks and Ledger Number
                        if (BLCommon.UnboxInteger(dtDetail.Rows[intRow]["LedgerNumber"]) != 0)
                        {
                            strTransRemarks = BLCommon.UnboxString(dtDetail.Rows[0]["TransactionRemarks"], 250);
                            if (string.IsNullOrEmpty(strTransRemarks))
                            {
                                strTransRemarks = "Delivery No. ";
                                strTransRemarks = strTransRemarks + BLCommon.UnboxDouble(dtDetail.Rows[0]["TransactionNumber"]);
                            }
                            lngLedgerNumber = BLCommon.UnboxInteger(dtDetail.Rows[intRow]["LedgerNumber"]);

                            // The cost row has the detail ledger as head and 101 as book, and its
                            // remarks end in ", Purchase".
                            if (BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfCostAmount"]) != 0)
                            {
                                objAccRows = new BOAccTransaction(intTransTypeNumber);
                                objAccRows.EditMode = blnEditMode;
                                objAccRows.TransHeadNumber = lngHeadNumber;
                                objAccRows.TransactionDate = BLCommon.DateDataBoxing(dtDetail.Rows[intRow]["TransactionDate"]);
                                objAccRows.ReconcileDate = BLCommon.DateDataBoxing(dtDetail.Rows[intRow]["TransactionDate"]);
                                objAccRows.LedgerNumberHead = lngLedgerNumber;
                                objAccRows.LedgerNumberBook = 101;
                                objAccRows.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfCostAmount"]);
                                objAccRows.TransactionRemarks = strTransRemarks + ", Purchase";
                                if (objAccRows.TransactionAmount != 0)
                                {
                                    objAccRow.Add(objAccRows);
                                }
                            }
                            // The service row is the other way round: the detail ledger is the
                            // book and 204 the head, and its remarks end in ", Commission". One
                            // detail row can produce both rows.
                            if (BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfServiceAmount"]) != 0)
                            {
                                objAccRows = new BOAccTransaction(intTransTypeNumber);
                                objAccRows.EditMode = blnEditMode;
                                objAccRows.TransHeadNumber = lngHeadNumber;
                                objAccRows.TransactionDate = BLCommon.DateDataBoxing(dtDetail.Rows[intRow]["TransactionDate"]);
                                objAccRows.ReconcileDate = BLCommon.DateDataBoxing(dtDetail.Rows[intRow]["TransactionDate"]);
                                objAccRows.LedgerNumberBook = lngLedgerNumber;
                                objAccRows.LedgerNumberHead = 204;
                                objAccRows.TransactionAmount = BLCommon.UnboxDouble(dtDetail.Rows[intRow]["SumOfServiceAmount"]);
                                objAccRows.TransactionRemarks = strTransRemarks + ", Commission";
                                if (objAccRows.TransactionAmount != 0)
                                {
                                    objAccRow.Add(objAccRows);
                                }
                            }
                        }
                    }
                    // Nothing is saved, and true is returned, when no row has a non-zero amount.
                    if (objAccRow.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnFlag = objBlAcc.SaveDetails(objAccRow);
                        objErr = objBlAcc.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnFlag);
                    }

                }

                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Posts nothing and always returns true.
        /// </summary>
        public bool SaveCardPoints(BOTransBasic boHeadBasic)
        {
            return true;
        }

        #endregion

        #region Search and Conversion of Purchase and Sales

        /// <summary>
        /// Looks up the table for the transaction type, fetches the importable rows from it, and
        /// numbers them 1, 2, 3 and so on in SlNumber, in the order Select() returns them. Returns
        /// null with objErr set on any exception, including a failed type lookup.
        /// </summary>
        public DataTable ImportDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtTranDetails;
            BOTransInventoryHead boMain;
            DATransInventoryHead objTrans = new DATransInventoryHead();
            int intSlNo = 1;

            try
            {
                boMain = new DATransInventoryHead().AssignTransTypeObject(boSearch.TransTypeNumber);
                // The data layer searches whichever table the type object names, so this must be
                // set before ImportDetails is called.
                boSearch.TransactionTableName = boMain.TransactionTableName;
                dtTranDetails = objTrans.ImportDetails(boSearch);

                // Select() returns a snapshot array, so writing SlNumber while iterating does not
                // disturb the loop. intSlNo++ yields the old value, so the first row gets 1.
                dtTranDetails.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                objErr = objTrans.objErr;
                return dtTranDetails;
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
        /// Maps a transaction type to its default posting ledgers. Types 101–106 each get a block
        /// in which Taxable is (type − 100) × 100 + 1080 and the next fields run +1 up to +14 for
        /// AddCessAmount. CreditCard is 1710 + (type − 100), and Transaction is the type itself.
        /// For example, 103 gives Taxable 1380, IGSTAmount 1390 and CreditCard 1713. Returns null
        /// on exception.
        /// </summary>
        public AccountPosting InventoryLedgers(int intTransType)
        {
            AccountPosting objAcc = new AccountPosting();

            try
            {
                // Set before the switch so that it holds for every type, including those the
                // switch does not list.
                objAcc.CashCounter = 1721;

                switch (intTransType)
                {
                    case 101:     // Purchase
                        objAcc.Transaction = 101;
                        objAcc.CreditCard = 1711;

                        objAcc.Taxable = 1180;
                        objAcc.Incentive = 1181;
                        objAcc.Commission = 1182;
                        objAcc.Expenses = 1183;
                        objAcc.Others = 1184;
                        objAcc.Discount = 1185;
                        objAcc.RoundOff = 1186;
                        objAcc.CessAmount = 1187;
                        objAcc.KFCAmount = 1188;
                        objAcc.DiscAfterTax = 1189;
                        objAcc.IGSTAmount = 1190;
                        objAcc.CGSTAmount = 1191;
                        objAcc.SGSTAmount = 1192;
                        objAcc.TCSAmount = 1193;
                        objAcc.AddCessAmount = 1194;
                        break;
                    case 102:     //  Sales
                        objAcc.Transaction = 102;
                        objAcc.CreditCard = 1712;

                        objAcc.Taxable = 1280;
                        objAcc.Incentive = 1281;
                        objAcc.Commission = 1282;
                        objAcc.Expenses = 1283;
                        objAcc.Others = 1284;
                        objAcc.Discount = 1285;
                        objAcc.RoundOff = 1286;
                        objAcc.CessAmount = 1287;
                        objAcc.KFCAmount = 1288;
                        objAcc.DiscAfterTax = 1289;
                        objAcc.IGSTAmount = 1290;
                        objAcc.CGSTAmount = 1291;
                        objAcc.SGSTAmount = 1292;
                        objAcc.TCSAmount = 1293;
                        objAcc.AddCessAmount = 1294;
                        break;
                    case 103:     //  Purchase Return
                        objAcc.Transaction = 103;
                        objAcc.CreditCard = 1713;

                        objAcc.Taxable = 1380;
                        objAcc.Incentive = 1381;
                        objAcc.Commission = 1382;
                        objAcc.Expenses = 1383;
                        objAcc.Others = 1384;
                        objAcc.Discount = 1385;
                        objAcc.RoundOff = 1386;
                        objAcc.CessAmount = 1387;
                        objAcc.KFCAmount = 1388;
                        objAcc.DiscAfterTax = 1389;
                        objAcc.IGSTAmount = 1390;
                        objAcc.CGSTAmount = 1391;
                        objAcc.SGSTAmount = 1392;
                        objAcc.TCSAmount = 1393;
                        objAcc.AddCessAmount = 1394;
                        break;
                    case 104:     //  Sales Return
                        objAcc.Transaction = 104;
                        objAcc.CreditCard = 1714;

                        objAcc.Taxable = 1480;
                        objAcc.Incentive = 1481;
                        objAcc.Commission = 1482;
                        objAcc.Expenses = 1483;
                        objAcc.Others = 1484;
                        objAcc.Discount = 1485;
                        objAcc.RoundOff = 1486;
                        objAcc.CessAmount = 1487;
                        objAcc.KFCAmount = 1488;
                        objAcc.DiscAfterTax = 1489;
                        objAcc.IGSTAmount = 1490;
                        objAcc.CGSTAmount = 1491;
                        objAcc.SGSTAmount = 1492;
                        objAcc.TCSAmount = 1493;
                        objAcc.AddCessAmount = 1494;
                        break;
                    case 105:     //  Damage Stock
                        objAcc.Transaction = 105;
                        objAcc.CreditCard = 1715;

                        objAcc.Taxable = 1580;
                        objAcc.Incentive = 1581;
                        objAcc.Commission = 1582;
                        objAcc.Expenses = 1583;
                        objAcc.Others = 1584;
                        objAcc.Discount = 1585;
                        objAcc.RoundOff = 1586;
                        objAcc.CessAmount = 1587;
                        objAcc.KFCAmount = 1588;
                        objAcc.DiscAfterTax = 1589;
                        objAcc.IGSTAmount = 1590;
                        objAcc.CGSTAmount = 1591;
                        objAcc.SGSTAmount = 1592;
                        objAcc.TCSAmount = 1593;
                        objAcc.AddCessAmount = 1594;
                        break;
                    case 106:     //  Purchase Cancel
                        objAcc.Transaction = 106;
                        objAcc.CreditCard = 1716;

                        objAcc.Taxable = 1680;
                        objAcc.Incentive = 1681;
                        objAcc.Commission = 1682;
                        objAcc.Expenses = 1683;
                        objAcc.Others = 1684;
                        objAcc.Discount = 1685;
                        objAcc.RoundOff = 1686;
                        objAcc.CessAmount = 1687;
                        objAcc.KFCAmount = 1688;
                        objAcc.DiscAfterTax = 1689;
                        objAcc.IGSTAmount = 1690;
                        objAcc.CGSTAmount = 1691;
                        objAcc.SGSTAmount = 1692;
                        objAcc.TCSAmount = 1693;
                        objAcc.AddCessAmount = 1694;
                        break;
                }

                return objAcc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Important Business Functions

        /// <summary>
        /// Rounds dblTotalAmount in place to a whole number and returns the adjustment, the new
        /// total minus the old. Mode 3 rounds down, 2 rounds up and 1 rounds to nearest; any other
        /// value leaves the total alone and returns 0. For example, 10.4 gives 10 and -0.4 with
        /// mode 3 or 1, and 11 and about 0.6 with mode 2.
        /// </summary>
        public double RoundTransactionAmount(ref double dblTotalAmount, byte bytRound)
        {
            double dblRoundOff = 0;
            try
            {
                if (bytRound == 3)
                {
                    // The adjustment is computed before the total is overwritten, because it needs
                    // the old value.
                    dblRoundOff = (Math.Floor(dblTotalAmount) - dblTotalAmount);
                    dblTotalAmount = Math.Floor(dblTotalAmount);
                }
                else if (bytRound == 2)
                {
                    // As a double, the adjustment can carry binary error: 11 - 10.4 gives
                    // 0.5999999999999996, not exactly 0.6.
                    dblRoundOff = (Math.Ceiling(dblTotalAmount) - dblTotalAmount);
                    dblTotalAmount = Math.Ceiling(dblTotalAmount);
                }
                else if (bytRound == 1)
                {
                    // Math.Round with no mode rounds halves to even. 10.5 becomes 10 (adjustment
                    // -0.5), while 11.5 becomes 12 (+0.5).
                    dblRoundOff = (Math.Round(dblTotalAmount, 0) - dblTotalAmount);
                    dblTotalAmount = Math.Round(dblTotalAmount, 0);
                }
                else
                {
                    dblRoundOff = 0;
                }
                return dblRoundOff;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Delegates to BLGeneralTools.ValidateGSTNumber and copies its static error, so the caller
        /// reads the reason from this object.
        /// </summary>
        public bool CheckGSTNumberValidity(BOGSTNumber boGSTInfo)
        {
            bool blnFlag = true;
            BLGeneralTools objBL = new BLGeneralTools();

            try
            {
                blnFlag = objBL.ValidateGSTNumber(boGSTInfo);
                objErr = BLGeneralTools.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ChechGSTNumberValidity", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// The data layer performs the date check; its result and its error are passed through
        /// unchanged.
        /// </summary>
        public bool DateValidation(BOTransInventoryHead boMain)
        {
            bool blnFlag = true;
            DATransInventoryHead objData = new DATransInventoryHead();

            try
            {
                blnFlag = objData.DateValidation(boMain);
                objErr = objData.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ChechGSTNumberValidity", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Only types 101 and 105 are checked, and every other type returns true. For those two, an
        /// empty or null document number fails with code 1 before the database is asked. The
        /// data-layer check runs only when LedgerNumber is non-zero; with 0, the result is true.
        /// </summary>
        public bool CheckDocumentValidation(BOTransInventoryHead boInventory)
        {
            bool blnFlag = true;
            DATransInventoryHead objData = new DATransInventoryHead();
            try
            {
                if (boInventory.TransTypeNumber == 101 || boInventory.TransTypeNumber == 105)       //'Purchase/Damage
                {
                    if (string.IsNullOrEmpty(boInventory.DocumentNumber))
                    {
                        objErr.SetError(1, "BLTransPurchGroupHead : CheckDocumentValidation", "Document Number not specified");
                        return false;
                    }
                    if (boInventory.LedgerNumber != 0)
                    {
                        blnFlag = objData.CheckDocumentValidation(boInventory);
                        objErr = objData.objErr;
                    }
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransPurchGroupHead : CheckDocumentValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Resolves the table name for the type first, because the search runs against that table.
        /// If the lookup returns null, reading its table name throws, and the method returns null
        /// with objErr set.
        /// </summary>
        public DataTable SearchTransaction(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtTranDetails;
            BOTransInventoryHead boMain;
            DATransInventoryHead objTrans = new DATransInventoryHead();
            try
            {
                boMain = AssignTransTypeObject(boSearch.TransTypeNumber);
                boSearch.TransactionTableName = boMain.TransactionTableName;
                dtTranDetails = objTrans.SearchTransaction(boSearch);

                objErr = objTrans.objErr;
                return dtTranDetails;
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
        /// Finds the head number of one transaction in the type's table from its series and
        /// transaction number. Returns 0 when an exception occurs.
        /// </summary>
        public long SearchTransHeadNumber(int TransTypeNumber, int SeriesNumber, int TransactionNumber)
        {
            TransTools.BOL.BOTransSearch boSearch;
            long lngSearchKey = 0;

            BOTransInventoryHead boMain;
            DATransInventoryHead objData = new DATransInventoryHead();
            try
            {
                boSearch = new TransTools.BOL.BOTransSearch(TransTypeNumber);
                boSearch.SeriesNumber = (int)SeriesNumber;
                boSearch.StartNumber = (long)TransactionNumber;
                boMain = AssignTransTypeObject(TransTypeNumber);
                boSearch.TransactionTableName = (string)boMain.TransactionTableName;
                lngSearchKey = (long)objData.SearchTransHeadNumber(boSearch);
                objErr = objData.objErr;
                return lngSearchKey;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : SearchDetails", ex.Message);
                return 0;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Does the same head-number lookup keyed on a phone number, through
        /// SearchPhoneTransHeadNumber.
        /// </summary>
        public long SearchTransHeadNumber(int TransTypeNumber, string PhoneNumber)
        {
            TransTools.BOL.BOTransSearch boSearch;
            long lngSearchKey = 0;

            BOTransInventoryHead boMain;
            DATransInventoryHead objData = new DATransInventoryHead();
            try
            {
                boSearch = new TransTools.BOL.BOTransSearch(TransTypeNumber);
                boSearch.FilterPhone = PhoneNumber;
                boMain = AssignTransTypeObject(TransTypeNumber);
                boSearch.TransactionTableName = boMain.TransactionTableName;
                lngSearchKey = objData.SearchPhoneTransHeadNumber(boSearch);
                objErr = objData.objErr;
                return lngSearchKey;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : SearchDetails", ex.Message);
                return 0;
            }
            finally
            {
            }
        }
        /// <summary>
        /// A thin wrapper over the data layer's factory. It returns null and sets objErr on
        /// exception, so callers that read TransactionTableName from the result fall into their own
        /// catch in that case.
        /// </summary>
        public BOTransInventoryHead AssignTransTypeObject(int intTransTypeNumber)
        {
            BOTransInventoryHead objMain;
            DATransInventoryHead objInv = new DATransInventoryHead();
            try
            {
                objMain = objInv.AssignTransTypeObject(intTransTypeNumber);
                return objMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransStockHead : AssignTransTypeObject", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Returns true when the data layer's SearchHeadNumberSynchronize gives a non-null result.
        /// The type's object is cast to BOTransSalesGroupHead, so a type whose object is another
        /// class throws on the cast and the method returns false without setting objErr.
        /// </summary>
        public bool TransDataSynchronize(int intTransTypeNumber)
        {
            bool blnFlag = false;
            System.Data.DataTable dtSearch = new System.Data.DataTable();
            DATransInventoryHead objData = new DATransInventoryHead();

            try
            {
                BOTransSalesGroupHead boMain = (BOTransSalesGroupHead)AssignTransTypeObject(intTransTypeNumber);
                blnFlag = objData.SearchHeadNumberSynchronize(boMain) != null;
                objErr = objData.objErr;

                return blnFlag;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Looks up a party by find text and find type, first in the ledger master. Only when that
        /// finds nothing (Number 0) does it search earlier transactions of type intTypeNumber,
        /// which is 102 unless given. A null from the master becomes an empty object so the Number
        /// test can run. The fallback result is filled only when exactly one transaction row
        /// matches.
        /// </summary>
        public Accounts.BOL.BOMstrLedgerDetails SearchCustomerPhoneTax(string strFindText, byte bytFindType, int intTypeNumber = 102)
        {
            System.Data.DataTable dtSearch = new System.Data.DataTable();
            Accounts.BOL.BOMstrLedgerDetails boLedger = new Accounts.BOL.BOMstrLedgerDetails();
            DATransInventoryHead objTrans = new DATransInventoryHead();
            Accounts.BLL.BLMstrLedgerDetails objMaster = new Accounts.BLL.BLMstrLedgerDetails();
            try
            {
                boLedger = objMaster.SearchLedgerPhoneTax(strFindText, bytFindType);
                if (boLedger == null)
                {
                    boLedger = new BOMstrLedgerDetails();
                }
                if (boLedger.Number == 0)
                {
                    dtSearch = objTrans.SearchCustomerPhoneTax(strFindText, bytFindType, intTypeNumber);
                    boLedger = ConvertLedgerObject(dtSearch);
                }
                return boLedger;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SearchCustomerPhoneTax", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// One match returns its NameColumn. Several matches are numbered 1, 2 and so on in
        /// NumberColumn and shown in a modal popup, and the popup's strMstrString is returned. No
        /// match returns the input unchanged.
        /// </summary>
        public string SearchVehicleNumber(string strVehNumber)
        {
            DataTable dtSearch = new DataTable();
            DATransInventoryHead objData = new DATransInventoryHead();
            int intSlNo = 1;
            frmSearchPopup frmView = new frmSearchPopup();

            try
            {
                dtSearch = objData.SearchVehicleNumber(strVehNumber);
                if (dtSearch.Rows.Count == 1)
                {
                    strVehNumber = BLCommon.UnboxString(dtSearch.Rows[0]["NameColumn"], 250);
                }
                else if (dtSearch.Rows.Count > 1)
                {
                    // Uses the same snapshot and post-increment numbering as ImportDetails, so the
                    // popup lists its rows starting at 1.
                    dtSearch.Select().ToList<DataRow>().ForEach(rw => rw["NumberColumn"] = intSlNo++);

                    frmView.dtDataSearch = dtSearch;
                    // ShowDialog blocks until the popup closes, so strMstrString is read only
                    // after the user has chosen.
                    frmView.ShowDialog();
                    strVehNumber = frmView.strMstrString;
                    frmView.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                return strVehNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SearchVehicleNumber", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Copies the single matching row into a ledger object. Zero or several rows leave a blank
        /// object, which callers see as Number 0. On exception, the partly filled object is
        /// returned with objErr set, not null.
        /// </summary>
        private Accounts.BOL.BOMstrLedgerDetails ConvertLedgerObject(System.Data.DataTable dtSearch)
        {
            Accounts.BOL.BOMstrLedgerDetails boMain = new Accounts.BOL.BOMstrLedgerDetails();
            try
            {
                if (dtSearch.Rows.Count == 1)
                {
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["CustomerName"], 250);
                    boMain.Number = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumber"]);
                    boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["TransactionRemarks"], 250);

                    // The nested boLedger gets the same name, number and remarks, so code that
                    // reads either level sees the same values.
                    boMain.boLedger.Name = BLCommon.UnboxString(dtSearch.Rows[0]["CustomerName"], 250);
                    boMain.boLedger.Number = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumber"]);
                    boMain.boLedger.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["TransactionRemarks"], 250);
                    boMain.HouseName = BLCommon.UnboxString(dtSearch.Rows[0]["CustomerAddress"], 250);
                    boMain.LedgerPlace = BLCommon.UnboxString(dtSearch.Rows[0]["CustomerPlace"], 250);
                    boMain.PhoneNumber = BLCommon.UnboxString(dtSearch.Rows[0]["CustomerPhone"], 250);
                    boMain.GSTNumber = BLCommon.UnboxString(dtSearch.Rows[0]["GSTNumber"], 250);
                    boMain.StateNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["StateNumber"]);
                    boMain.PriceTypeNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["PriceTypeNumber"]);
                    boMain.AreaCodeNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["AreaCodeNumber"]);
                    boMain.LedgerNumberAgent = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumberAgent"]);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ConvertToObject", ex.Message);
                return boMain;
            }
        }
        /// <summary>
        /// Returns whatever the member layer's phone search returns, or null with objErr set on
        /// exception.
        /// </summary>
        public BOMstrMember SearchMemberPhone(string strFindText)
        {

            BOMstrMember boMain = new BOMstrMember();

            Member.BLL.BLMstrMember objBLMember = new Member.BLL.BLMstrMember();
            try
            {

                boMain = objBLMember.SearchMemberPhone(strFindText);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SearchMemberPhone", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the data layer's default series for the type, or 0 with objErr set on exception.
        /// </summary>
        public int LocateDefaultSeries(int intTransType)
        {
            int intSeriesNumber = 0;
            DATransInventoryHead objData = new DATransInventoryHead();
            try
            {
                intSeriesNumber = objData.LocateDefaultSeries(intTransType);
                return intSeriesNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "LocateDefaultSeries", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Creates the sales-group object for the target type, then copies each public instance
        /// property of the purchase object that has a getter and setter onto the target property
        /// with the same name and type. Target properties without a match keep what
        /// AssignTransTypeObject set; matched ones take the source value. The copy is shallow, so
        /// reference values such as lists end up shared. Returns null on any exception, including
        /// the cast when the type's object is not a sales-group head.
        /// </summary>
        public BOTransSalesGroupHead ConvertPurchaseToSalesGroup(BOTransPurchaseGroupHead boImport, int TransTypeNumber)
        {
            BOTransSalesGroupHead boExport;
            DATransInventoryHead objData = new DATransInventoryHead();

            PropertyInfo[] arrPropImport;
            PropertyInfo[] arrPropExport;

            try
            {
                boExport = (BOTransSalesGroupHead)objData.AssignTransTypeObject(TransTypeNumber);

                arrPropImport = boImport.GetType().GetProperties();
                arrPropExport = boExport.GetType().GetProperties();

                foreach (PropertyInfo propImport in arrPropImport)
                {
                    // Read-only, write-only and static properties are skipped. Matching needs the
                    // exact name and an identical PropertyType, so an int and a long property with
                    // the same name are not copied.
                    if (propImport.CanRead && propImport.CanWrite && !propImport.GetSetMethod().IsStatic)
                    {
                        foreach (PropertyInfo propExport in arrPropExport)
                        {
                            if (propImport.Name == propExport.Name && propImport.PropertyType == propExport.PropertyType)
                            {
                                // GetValue and SetValue copy the value itself for value types and
                                // the reference for objects. break stops at the first matching
                                // target property.
                                propExport.SetValue(boExport, propImport.GetValue(boImport, null), null);
                                break;
                            }
                        }
                    }
                }

                return boExport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ConvertSalesToPurchaseGroup", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// The mirror of ConvertPurchaseToSalesGroup in the other direction. It uses the same
        /// matching rules and shallow copy, and it returns null on failure, including a target type
        /// whose object is not a purchase-group head.
        /// </summary>
        public BOTransPurchaseGroupHead ConvertSalesToPurchaseGroup(BOTransSalesGroupHead boImport, int TransTypeNumber)
        {
            BOTransPurchaseGroupHead boExport;
            DATransInventoryHead objData = new DATransInventoryHead();

            PropertyInfo[] arrPropImport;
            PropertyInfo[] arrPropExport;

            try
            {
                boExport = (BOTransPurchaseGroupHead)objData.AssignTransTypeObject(TransTypeNumber);

                arrPropImport = boImport.GetType().GetProperties();
                arrPropExport = boExport.GetType().GetProperties();

                foreach (PropertyInfo propImport in arrPropImport)
                {
                    if (propImport.CanRead && propImport.CanWrite && !propImport.GetSetMethod().IsStatic)
                    {
                        foreach (PropertyInfo propExport in arrPropExport)
                        {
                            if (propImport.Name == propExport.Name && propImport.PropertyType == propExport.PropertyType)
                            {
                                propExport.SetValue(boExport, propImport.GetValue(boImport, null), null);
                                break;
                            }
                        }
                    }
                }

                return boExport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ConvertSalesToPurchaseGroup", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Maps a price code to the item price column to read: 1 PurchasePrice, 2 ItemCostPrice, 3
        /// MaxRetailPrice, 5 MemberPrice, 6 DealerPrice, 7 BranchPrice and 8 MinOperatePrice. Codes
        /// 0 and 4, and any other unlisted code, fall back to RetailPrice.
        /// </summary>
        public string SalesPriceColumnName(byte bytPrice)
        {
            string strPriceColumn = "RetailPrice";

            try
            {
                switch (bytPrice)
                {
                    case 2:
                        strPriceColumn = "ItemCostPrice";
                        break;
                    case 1:
                        strPriceColumn = "PurchasePrice";
                        break;
                    case 3:
                        strPriceColumn = "MaxRetailPrice";
                        break;
                    case 8:
                        strPriceColumn = "MinOperatePrice";
                        break;
                    case 7:
                        strPriceColumn = "BranchPrice";
                        break;
                    case 6:
                        strPriceColumn = "DealerPrice";
                        break;
                    case 5:
                        strPriceColumn = "MemberPrice";
                        break;
                    default:
                        strPriceColumn = "RetailPrice";
                        break;
                }

                return strPriceColumn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SalesPriceName", ex.Message);
                // On exception, the default column name is returned, the same as for an unknown
                // code, with objErr set.
                return "RetailPrice";
            }
        }

        #endregion
    }
}
