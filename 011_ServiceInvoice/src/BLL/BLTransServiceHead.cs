/*
 * Coordinates saving, finding, searching, deleting and ledger posting for service invoices by
 * passing each call to the head and detail data classes. After each call it copies their objErr
 * into this class, so callers read one error object. A save runs validation first, then writes the
 * head and its lines inside one transaction. When the invoice carries an account transaction, the
 * save also posts ledger entries through SaveAccounts before the transaction ends. SaveAccounts
 * builds those entries from summary rows that the data layer returns for the saved invoice.
 * FindDataDetails adds the invoice amount in words to the row it returns.
 */
namespace ServiceInvoice.BLL
{
    using BasicTools.BLL;
    using BOL;
    using DAL;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class BLTransServiceHead : TransTools.BLL.BLTransHead
    {
        /// <summary>
        /// Value of AccountType that SaveValidation treats as a credit invoice, which must have a
        /// non-zero LedgerNumber.
        /// </summary>
        private const byte AccountTypeCredit = 2;

        /// <summary>
        /// Returns true only when validation, the head save and the detail save all succeed. A
        /// ledger-posting failure leaves the result true and adds a repost note to the error
        /// message. If validation fails, it returns false before any transaction is opened, and
        /// objErr holds the validation message.
        /// </summary>
        public bool SaveDetails(BOTransServiceHead boMain)
        {
            bool blnRights = false;

            DATransServiceHead daHead = new DATransServiceHead();
            DATransServiceDetails daDetails = new DATransServiceDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    // The head and its lines share one transaction, so an edit whose lines fail
                    // keeps the saved invoice as it was.
                    DataAccess.BLL.BLDataAccess.BeginTransaction();

                    blnRights = daHead.SaveDetails(boMain);
                    objErr = daHead.objErr;

                    if (blnRights)
                    {
                        // Lines are saved only after the head succeeds; a failed head save skips
                        // them and ends the transaction with false.
                        blnRights = daDetails.SaveDetails(boMain.TransDetails, boMain);
                        objErr = daDetails.objErr;

                        // Posting runs inside the same transaction, but its failure leaves
                        // blnRights true, so the transaction ends with true and the note asks the
                        // user to repost.
                        if (blnRights && (boMain.AccountTransaction) && (!SaveAccounts(boMain)))
                        {
                            objErr.ErrorMessage += "\n" + "Please repost accounts to update accounts statements";
                        }
                    }

                    DataAccess.BLL.BLDataAccess.EndTransaction(blnRights);
                }
                
                return blnRights;
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "BLTransServiceHead : SaveDetails", e.Message);
                // Ends the transaction with false so that a head written before the exception is
                // not kept.
                DataAccess.BLL.BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's table, or null when an exception occurs, so callers must handle
        /// null separately from an empty result.
        /// </summary>
        public override System.Data.DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtbSearch = new DataTable();
            DATransServiceHead daHead = new DATransServiceHead();

            try
            {
                dtbSearch = daHead.SearchDetails(boSearch);
                objErr = daHead.objErr;

                return dtbSearch;
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "BLTransServiceHead : SearchDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills boMain through the data layer and returns its result; an exception becomes false
        /// with a database error.
        /// </summary>
        public bool FindDetails(BOTransServiceHead boMain)
        {
            bool blnRights = false;

            DATransServiceHead daHead = new DATransServiceHead();

            try
            {
                blnRights = daHead.FindDetails(boMain);
                objErr = daHead.objErr;

                return blnRights;
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "BLTransServiceHead : FindDetails", e.Message);
                return false;
            }
        }


        /// <summary>
        /// Runs the shared transaction checks first, then the service-invoice rules in a fixed
        /// order. The first rule that fails sets a warning and returns false, so each attempt
        /// reports only one message.
        /// </summary>
        private bool SaveValidation(BOTransServiceHead boMain)
        {
            bool blnRights = true;

            TransTools.BLL.BLTransValidation blTransValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                blnRights = blTransValidation.SaveValidate(boMain);
                objErr = TransTools.BLL.BLTransValidation.objErr;

                if (blnRights)
                {
                    // Example: AccountType 2 with LedgerNumber 0 fails here, while AccountType 2
                    // with any non-zero ledger goes on to the next check.
                    if ((boMain.AccountType == AccountTypeCredit) && boMain.LedgerNumber == 0)
                    {
                        objErr.SetError((sbyte)CommonErrors.WarningError, "SaveValidation", "Customer can not be blank for a credit invoice");
                        return false;
                    }

                    if (string.IsNullOrEmpty(boMain.CustomerName))
                    {
                        objErr.SetError((sbyte)CommonErrors.WarningError, "SaveValidation", "Customer can not be blank for a service invoice");
                        return false;
                    }

                    // The GetType equality matches only objects whose runtime type is exactly
                    // BOTransServicePaymentHead, not subclasses of it.
                    if (string.IsNullOrEmpty(boMain.GSTNumber) && (boMain.GetType() == typeof(BOTransServicePaymentHead)))
                    {
                        objErr.SetError((sbyte)CommonErrors.WarningError, "SaveValidation", "Customer GSTIN can not be blank payment service invoice");
                        return false;
                    }

                    if (boMain.TransactionAmount == 0)
                    {
                        objErr.SetError((sbyte)CommonErrors.WarningError, "SaveValidation", "Transaction amount can not be zero");
                        return false;
                    }

                    if (boMain.TransDetails.Count == 0)
                    {
                        objErr.SetError((sbyte)CommonErrors.WarningError, "SaveValidation", "No services selected");
                        return false;
                    }
                }

                return blnRights;
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "BLTransServiceHead : SaveValidation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes the lines before the head, and deletes the head only when the line delete
        /// succeeds, so a failed line delete leaves the head in place. No transaction is opened
        /// here.
        /// </summary>
        public bool DeleteDetails(BOTransServiceHead boMain)
        {
            bool blnRights = true;

            DATransServiceHead daHead = new DATransServiceHead();
            DATransServiceDetails daDetails = new DATransServiceDetails();
            TransTools.BLL.BLTransValidation blTransValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                if(blTransValidation.DeleteValidation(boMain))
                {
                    blnRights = daDetails.DeleteDetails(boMain);
                    objErr = daDetails.objErr;

                    if(blnRights)
                    {
                        blnRights = daHead.DeleteDetails(boMain);
                        objErr = daHead.objErr;
                    }
                }
                else
                {
                    // On a validation failure, the error comes from the validator's static objErr.
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                    blnRights = false;
                }

                return blnRights;
            }
            catch(Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "BLTransServiceHead : DeleteDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds one ledger entry for each non-zero amount and saves them together as a list. Each
        /// summary row gives up to four entries (net, IGST, CGST and SGST) on that row's ledgers.
        /// Cess, KFC and round-off are added once for the whole invoice, and a non-credit invoice
        /// also gets a settlement entry. Returns true without saving when no row is found or when
        /// every amount is zero.
        /// </summary>
        public bool SaveAccounts(TransTools.BOL.BOTransBasic boHeadBasic)
        {
            bool blnRights = false;
            bool blnEditMode = false;

            byte bytTransType = 0;

            long lngHeadNumber = 0;
            long lngTransHeadNumber = 0;
            long lngLedgerNumber = 0;

            int intTransTypeNumber = 0;

            string strTransactionDate = "";
            string strAccTransNarration = "";

            DataTable dtbMain = new DataTable();
            Accounts.BOL.BOAccTransaction boMain;

            DATransServiceHead daTransHead = new DATransServiceHead();
            Accounts.BLL.BLAccTransaction blAccTrans = new Accounts.BLL.BLAccTransaction();

            List<Accounts.BOL.BOAccTransaction> lstMain = new List<Accounts.BOL.BOAccTransaction>();

            try
            {
                blnRights = true;
                blnEditMode = boHeadBasic.EditMode;

                intTransTypeNumber = boHeadBasic.TransTypeNumber;
                lngTransHeadNumber = boHeadBasic.TransHeadNumber;

                // Head-level columns such as AccountType, TransactionAmount, RoundOffAmount and
                // LedgerNumber are read from the first row only; the tax sums are read from every
                // row.
                dtbMain = daTransHead.AccountTransaction(intTransTypeNumber, lngTransHeadNumber);

                if (dtbMain.Rows.Count > 0)
                {
                    bytTransType = BLCommon.UnboxByte(dtbMain.Rows[0]["AccountType"]);

                    // Replaces the passed head number with the stored one, so every entry carries
                    // the value returned by the data layer.
                    lngTransHeadNumber = BLCommon.UnboxLongInt(dtbMain.Rows[0]["TransHeadNumber"]);

                    strTransactionDate = BLCommon.DateDataBoxing(dtbMain.Rows[0]["TransactionDate"]);
                    strAccTransNarration = boHeadBasic.TransactionName;
                    // Narration example: a name "Service Invoice" with number 15 gives "Service
                    // Invoice No.15, Dt." followed by the formatted transaction date.
                    strAccTransNarration += " No." + BLCommon.UnboxDouble(dtbMain.Rows[0]["TransactionNumber"]);
                    strAccTransNarration += ", Dt." + BLCommon.DateDataBoxing(dtbMain.Rows[0]["TransactionDate"]);

                    for (int intCounter = 0; intCounter <= dtbMain.Rows.Count - 1; intCounter++)
                    {
                        boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                        boMain.LedgerNumberHead = BLCommon.UnboxLongInt(dtbMain.Rows[intCounter]["LedgerNumberTaxable"]);
                        // A zero ledger falls back to the transaction type number as the ledger,
                        // so the amount is still posted.
                        if (boMain.LedgerNumberHead == 0)
                        {
                            boMain.LedgerNumberHead = intTransTypeNumber;
                        }
                        boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Rows[intCounter]["SumOfNetAmount"]);
                        // Zero amounts are skipped, so a row with no IGST, for example, adds no
                        // empty entry.
                        if(boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }

                        boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                        boMain.LedgerNumberHead = BLCommon.UnboxLongInt(dtbMain.Rows[intCounter]["LedgerNumberInter"]);
                        if (boMain.LedgerNumberHead == 0)
                        {
                            boMain.LedgerNumberHead = intTransTypeNumber;
                        }
                        boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Rows[intCounter]["SumOfIGSTAmount"]);
                        if (boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }

                        boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                        boMain.LedgerNumberHead = BLCommon.UnboxLongInt(dtbMain.Rows[intCounter]["LedgerNumberCentre"]);
                        if (boMain.LedgerNumberHead == 0)
                        {
                            boMain.LedgerNumberHead = intTransTypeNumber;
                        }
                        boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Rows[intCounter]["SumOfCGSTAmount"]);
                        if (boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }

                        boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                        boMain.LedgerNumberHead = BLCommon.UnboxLongInt(dtbMain.Rows[intCounter]["LedgerNumberState"]);
                        if (boMain.LedgerNumberHead == 0)
                        {
                            boMain.LedgerNumberHead = intTransTypeNumber;
                        }
                        boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Rows[intCounter]["SumOfSGSTAmount"]);
                        if (boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }
                    }

                    boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                    boMain.LedgerNumberHead = (long)eInvoiceLedger.CompensationCess;
                    // Compute sums the column over all rows, unlike RoundOffAmount below, which is
                    // read from the first row only.
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Compute("SUM(SumOfCessAmount)", ""));
                    if (boMain.TransactionAmount != 0)
                    {
                        lstMain.Add(boMain);
                    }

                    boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                    boMain.LedgerNumberHead = (long)eInvoiceLedger.KrishiKalyanCess;
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Compute("SUM(SumOfKFCAmount)", ""));
                    if (boMain.TransactionAmount != 0)
                    {
                        lstMain.Add(boMain);
                    }

                    boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                    boMain.LedgerNumberHead = (long)eInvoiceLedger.RoundOff;
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Rows[0]["RoundOffAmount"]);
                    if (boMain.TransactionAmount != 0)
                    {
                        lstMain.Add(boMain);
                    }

                    //SalesHead Ledger
                    lngHeadNumber = (long)eInvoiceLedger.ServiceSales;
                    // Credit invoices book against ServiceSales; any other account type books
                    // against ServiceSalesCash.
                    if (bytTransType != (sbyte)eSalesType.Credit)
                    {
                        lngHeadNumber = (long)eInvoiceLedger.ServiceSalesCash;
                    }

                    //Transaction head
                    lstMain.ForEach(item => item.LedgerNumberBook = lngHeadNumber);
                    // These shared values are set on the tax, cess and round-off entries before
                    // the settlement entry is added, because the settlement entry sets its own
                    // fields.
                    lstMain.ForEach(item => item.EditMode = blnEditMode);
                    lstMain.ForEach(item => item.ReconcileDate = strTransactionDate);
                    lstMain.ForEach(item => item.TransactionDate = strTransactionDate);
                    lstMain.ForEach(item => item.TransHeadNumber = lngTransHeadNumber);
                    lstMain.ForEach(item => item.TransactionRemarks = strAccTransNarration);

                    // The settlement entry has the sales ledger as head and, as book, the row's
                    // LedgerNumber (or CashToBank for cash invoices), for the full invoice amount.
                    // Example: net 1000, CGST 90, SGST 90 and amount 1180 give three entries
                    // booked to ServiceSalesCash, plus one entry of 1180 from ServiceSalesCash to
                    // the book ledger.
                    if (bytTransType != (sbyte)eSalesType.Credit)
                    {
                        boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                        boMain.EditMode = blnEditMode;
                        boMain.TransHeadNumber = lngTransHeadNumber;
                        boMain.LedgerNumberHead = lngHeadNumber;
                        boMain.TransactionDate = strTransactionDate;
                        boMain.ReconcileDate = strTransactionDate;
                        boMain.TransactionRemarks = strAccTransNarration;
                        boMain.LedgerNumberBook = BLCommon.UnboxLongInt(dtbMain.Rows[0]["LedgerNumber"]);
                        if (bytTransType == (sbyte)eSalesType.Cash)
                        {
                            boMain.LedgerNumberBook = (long)eInvoiceLedger.CashToBank;
                        }
                        boMain.TransactionAmount = BLCommon.UnboxDouble(dtbMain.Rows[0]["TransactionAmount"]);
                        if (boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }
                    }

                    // For type numbers 124 and 126, book and head are swapped on every entry,
                    // including the settlement entry just added.
                    if (intTransTypeNumber == 124 || intTransTypeNumber == 126)
                    {
                        for (int intCounter = 0; intCounter < lstMain.Count; intCounter++)
                        {
                            lngLedgerNumber = lstMain[intCounter].LedgerNumberBook;
                            lstMain[intCounter].LedgerNumberBook = lstMain[intCounter].LedgerNumberHead;
                            lstMain[intCounter].LedgerNumberHead = lngLedgerNumber;
                        }
                    }

                    // Nothing is saved when every amount was zero, and blnRights stays true.
                    if (lstMain.Count > 0)
                    {
                        blnRights = blAccTrans.SaveDetails(lstMain);
                        objErr = blAccTrans.objErr;
                    }
                }
                else
                {
                    objErr = daTransHead.objErr;
                }

                return blnRights;
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "", e.Message);
                return false;
            }
        }
    
        /// <summary>
        /// Loads the record's data table and, when a row exists, adds the amount in words to the
        /// first row only.
        /// </summary>
        public DataTable FindDataDetails(int intTypeNumber, long lngKeyNumber)
        {
            double dblAmount = 0;
            string strAmount = "";

            DataTable dtbMain = new DataTable();
            DATransServiceHead daHead = new DATransServiceHead();

            try
            {
                dtbMain = daHead.FindDataDetails(intTypeNumber, lngKeyNumber);
                if (dtbMain.Rows.Count > 0)
                {
                    dblAmount = BLCommon.UnboxDouble(dtbMain.Rows[0]["TransactionAmount"]);
                    // Math.Round with no mode rounds halves to even, so 1180.5 becomes 1180 and
                    // 1181.5 becomes 1182 before the amount is converted to words.
                    dblAmount = Math.Round(dblAmount, 0);
                    strAmount = BLGeneral.Number2Words(Convert.ToInt64(dblAmount));

                    // The column is added only when a row exists, so an empty result has no
                    // AmountInWords column.
                    dtbMain.Columns.Add("AmountInWords");
                    dtbMain.Rows[0]["AmountInWords"] = strAmount.Trim();
                }

                objErr = daHead.objErr;
                return dtbMain;
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)CommonErrors.DatabaseError, "BLTransServiceHead : FindDataDetails", e.Message);
                return null;
            }
        }
    }
}
