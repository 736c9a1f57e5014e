/*
 * Checks, saves, finds, searches and deletes service invoices through DATransServiceMain, and
 * after a successful save posts the invoice's accounting entries through BLAccTransaction. Each
 * public method creates its own data-access object, calls it, then copies that object's objErr
 * into this class's objErr, so callers read the outcome from one place. SaveDetails runs
 * SaveValidation first, then the data-access save, then SaveAccounts for the saved head number. A
 * posting failure does not undo the saved invoice; it only adds a message asking for a repost.
 * Every method catches exceptions and records them with code -1, returning false or null.
 */
using System;
using TransTools.BLL;
using TransTools.BOL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;
using System.Data;
using Accounts.BOL;
using Accounts.BLL;
using System.Collections.Generic;


namespace ServiceInvoice.BLL
{
    /// <summary>
    /// objErr is not declared here, so it comes from the base class chain through BLTransHead;
    /// every method below either replaces it or sets an error on it.
    /// </summary>
    public class BLTransServiceMain : BLTransHead
    {
        #region Save

        /// <summary>
        /// Returns the result of the data-access save, so it can be true even when posting the
        /// accounts failed. If validation fails, the data-access save is never called and objErr
        /// holds the validation message.
        /// </summary>
        public bool SaveDetails(BOTransServiceMain boMain)
        {
            bool blnRetVal = false;
            ServiceInvoice.DAL.DATransServiceMain obDBMaster = new ServiceInvoice.DAL.DATransServiceMain();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnRetVal = obDBMaster.SaveDetails(boMain);
                    // objErr is taken from the save before posting, but SaveAccounts may replace
                    // it again; the repost text is then appended to whatever error object
                    // SaveAccounts left behind.
                    this.objErr = obDBMaster.objErr;
                    // SaveAccounts rereads the invoice by boMain.TransHeadNumber, so the postings
                    // are built from the stored row rather than from boMain.
                    if (blnRetVal)
                        if (!SaveAccounts(boMain.TransHeadNumber, boMain.EditMode))
                            this.objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "BLTransServiceMain : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Search

        /// <summary>
        /// Returns the table built by the data-access search, or null if an exception was thrown;
        /// the empty table created first is only a placeholder.
        /// </summary>
        public override System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            System.Data.DataTable dtTable = new System.Data.DataTable();
            DATransServiceMain objDBAlMM = new DATransServiceMain();

            try
            {
                dtTable = objDBAlMM.SearchDetails(boSearch);
                this.objErr = objDBAlMM.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "BLTransServiceMain : SearchDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Find

        /// <summary>
        /// The object created first is replaced by the one the data-access layer returns, so
        /// callers get whatever FindDetails produced there, or null after an exception.
        /// </summary>
        public BOTransServiceMain FindDetails(long lngKeyNumber)
        {
            BOTransServiceMain boAlMM = new BOTransServiceMain();
            ServiceInvoice.DAL.DATransServiceMain objDBAlMM = new ServiceInvoice.DAL.DATransServiceMain();

            try
            {
                boAlMM = objDBAlMM.FindDetails(lngKeyNumber);
                this.objErr = objDBAlMM.objErr;
                return boAlMM;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "BLTransServiceMain : FindDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Seek

        /// <summary>
        /// Same pattern as FindDetails, but the record for the key comes back as a DataTable
        /// instead of a business object.
        /// </summary>
        public System.Data.DataTable SeekDetails(long lngKeyNumber)
        {
            System.Data.DataTable dtblRetVal = new System.Data.DataTable();
            ServiceInvoice.DAL.DATransServiceMain objDBAlMM = new ServiceInvoice.DAL.DATransServiceMain();

            try
            {
                dtblRetVal = objDBAlMM.SeekDetails(lngKeyNumber);
                this.objErr = objDBAlMM.objErr;
                return dtblRetVal;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "BLTransServiceMain : SeekDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region "SaveValidation"

        /// <summary>
        /// Checks run in a fixed order and the first failure returns with code 1, so only one
        /// message is reported. For example, with both book and customer ledger at 0, only the
        /// account book message appears.
        /// </summary>
        private bool SaveValidation(BOTransServiceMain boMain)
        {
            bool RetVal = true;
            TransTools.BLL.BLTransValidation objBLValDT = new TransTools.BLL.BLTransValidation();

            try
            {
                if (boMain.LedgerNumberBook == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Account book can not be blank");
                    return false;
                }

                if (boMain.LedgerNumberHead == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Customer ledger can not be blank");
                    return false;
                }

                if (boMain.ServiceNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Service name can not be blank");
                    return false;
                }

                // Only both amounts being zero is rejected; TransactionAmount 0 with
                // AmountReceived 500 passes, which lets a receipt-only entry be saved.
                if (boMain.TransactionAmount == 0 && boMain.AmountReceived == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Amount can not be zero\nPlease enter Transaction or Received Amount");
                    return false;
                }

                // These two rules keep commission consistent: a nonzero commission needs an agent
                // ledger, and a paid commission needs a nonzero commission. SaveAccounts relies on
                // the second rule by posting CommissionPaid only inside the commission branch.
                if (boMain.LedgerNumberAgent == 0 && boMain.CommissionAmount != 0)
                {
                    objErr.SetError(1, "SaveValidation", "Agent can not be blank as commission amount is entered");
                    return false;
                }

                if (boMain.CommissionAmount == 0 && boMain.CommissionPaid != 0)
                {
                    objErr.SetError(1, "SaveValidation", "Commission can not be paid as commission amount is zero");
                    return false;
                }

                // After the invoice-specific checks pass, the shared transaction rules in
                // BLTransValidation make the final decision.
                RetVal = objBLValDT.SaveValidate(boMain);
                // The error is read from a static field of BLTransValidation, not from the
                // instance just used, so it holds whatever the last validation on that class
                // stored.
                objErr = BLTransValidation.objErr;

                return RetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceMain : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes by TransHeadNumber only after DeleteValidation accepts the invoice; otherwise it
        /// returns false without calling the data-access layer.
        /// </summary>
        public bool DeleteDetails(BOTransServiceMain boMain)
        {
            bool RetVal = true;
            ServiceInvoice.DAL.DATransServiceMain objDBMre = new ServiceInvoice.DAL.DATransServiceMain();
            BLTransValidation objBLValDT = new BLTransValidation();

            try
            {
                if (objBLValDT.DeleteValidation(boMain))
                {
                    RetVal = objDBMre.DeleteDetails(boMain.TransHeadNumber);
                    // In both branches objErr comes from the static BLTransValidation.objErr.
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                }
                else
                {
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                    RetVal = false;
                }
                return RetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceMain : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Save Accounts
        /// <summary>
        /// Builds a list of ledger postings from the invoice row returned by AccountTransaction and
        /// saves them as one batch. Every posting uses BOAccTransaction(125), the given edit mode
        /// and head number, and TransactionDate as both transaction and reconcile date. Each
        /// posting is added only when its amount is nonzero.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool RetVal = false;
            long HeadNumber = 0;
            long LedgerNumber = 0;
            BOAccTransaction objTran;
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            ServiceInvoice.DAL.DATransServiceMain objDBMaster = new ServiceInvoice.DAL.DATransServiceMain();
            BLAccTransaction objBLPaymentAcc = new BLAccTransaction();
            List<BOAccTransaction> objTransLibrary = new List<BOAccTransaction>();

            try
            {
                // Set before the lookup so that an invoice whose amounts yield no postings still
                // reports success; an empty lookup also returns true, with objErr taken from the
                // data-access object.
                RetVal = true;

                dtTemp = objDBMaster.AccountTransaction(lngHeadNumber);

                // Only the first row is read; any further rows are ignored.
                if (dtTemp.Rows.Count > 0)
                {
                    HeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["TransHeadNumber"]);
                    LedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumber"]);

                    // A zero ledger number from the row falls back to the fixed ledger 208, which
                    // the second posting uses as its head.
                    if (LedgerNumber == 0)
                        LedgerNumber = 208;

                    if (dtTemp.Rows.Count >= 1)
                    {
                        // The first posting uses the invoice's customer ledger as book and fixed
                        // ledger 2 as head for TransactionAmount, and records the customer with a
                        // debit detail.
                        objTran = new BOAccTransaction(125);

                        objTran.EditMode = blnEditMode;
                        objTran.TransHeadNumber = HeadNumber;
                        objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                        objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                        objTran.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberHead"]);
                        objTran.LedgerNumberHead = 2;
                        objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["TransactionAmount"]);
                        objTran.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                        objTran.TransDetails = new BOAccTransDetails();
                        objTran.TransDetails.CustomerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["CustomerNumber"]);
                        objTran.TransDetails.DebitAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["TransactionAmount"]);
                        if (objTran.TransactionAmount != 0)
                            objTransLibrary.Add(objTran);
                        
                        // This posting is the counterpart of the one above for the same amount. It
                        // uses LedgerNumber (or 208) as head and ledger 2 as book, and carries no
                        // customer detail.
                        objTran = new BOAccTransaction(125);

                        objTran.EditMode = blnEditMode;
                        objTran.TransHeadNumber = HeadNumber;
                        objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                        objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                        objTran.LedgerNumberHead = LedgerNumber;
                        objTran.LedgerNumberBook = 2;
                        objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["TransactionAmount"]);
                        objTran.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                        if (objTran.TransactionAmount != 0)
                            objTransLibrary.Add(objTran);

                        // The receipt is posted from the account book to the customer ledger, with
                        // a credit detail for the customer.
                        if (BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["AmountReceived"]) != 0)
                        {
                            objTran = new BOAccTransaction(125);
                            objTran.TransDetails = new BOAccTransDetails();

                            objTran.EditMode = blnEditMode;
                            objTran.TransHeadNumber = HeadNumber;
                            objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberBook"]);
                            objTran.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberHead"]);
                            objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["AmountReceived"]);
                            objTran.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                            objTran.TransDetails.CustomerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["CustomerNumber"]);
                            objTran.TransDetails.CreditAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["AmountReceived"]);
                            if (objTran.TransactionAmount != 0)
                                objTransLibrary.Add(objTran);
                        }

                        // The discount uses fixed book 205 against the customer ledger, credits
                        // the customer, and prefixes the remarks with "Invoice Discount " so the
                        // entry can be told apart.
                        if (BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["DiscountAmount"]) != 0)
                        {
                            objTran = new BOAccTransaction(125);
                            objTran.TransDetails = new BOAccTransDetails();

                            objTran.EditMode = blnEditMode;
                            objTran.TransHeadNumber = HeadNumber;
                            objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.LedgerNumberBook = 205;
                            objTran.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberHead"]);
                            objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["DiscountAmount"]);
                            objTran.TransactionRemarks = "Invoice Discount " + BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                            objTran.TransDetails.CustomerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["CustomerNumber"]);
                            objTran.TransDetails.CreditAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["DiscountAmount"]);
                            if (objTran.TransactionAmount != 0)
                                objTransLibrary.Add(objTran);
                        }

                        // A nonzero commission yields two postings, agent ledger against ledger 2
                        // and ledger 2 against ledger 1282. Example: TransactionAmount 1000,
                        // AmountReceived 400, DiscountAmount 50, CommissionAmount 100 and
                        // CommissionPaid 100 give 2 + 1 + 1 + 2 + 1 = 7 postings.
                        if (BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["CommissionAmount"]) != 0)
                        {
                            objTran = new BOAccTransaction(125);

                            objTran.EditMode = blnEditMode;
                            objTran.TransHeadNumber = HeadNumber;
                            objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.LedgerNumberBook = 2;
                            objTran.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberAgent"]);
                            objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["CommissionAmount"]);
                            objTran.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                            if (objTran.TransactionAmount != 0)
                                objTransLibrary.Add(objTran);

                            objTran = new BOAccTransaction(125);

                            objTran.EditMode = blnEditMode;
                            objTran.TransHeadNumber = HeadNumber;
                            objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                            objTran.LedgerNumberBook = 1282;
                            objTran.LedgerNumberHead = 2;
                            objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["CommissionAmount"]);
                            objTran.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                            if (objTran.TransactionAmount != 0)
                                objTransLibrary.Add(objTran);

                            // The paid commission is checked only inside the commission branch, so
                            // a row with zero commission but a nonzero CommissionPaid posts
                            // nothing for it; SaveValidation rejects that case before saving.
                            if (BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["CommissionPaid"]) != 0)
                            {
                                objTran = new BOAccTransaction(125);

                                objTran.EditMode = blnEditMode;
                                objTran.TransHeadNumber = HeadNumber;
                                objTran.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                                objTran.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtTemp.Rows[0]["TransactionDate"]);
                                // Book and head are taken crosswise here: the invoice's account
                                // book becomes the head and the agent ledger becomes the book.
                                objTran.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberBook"]);
                                objTran.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(dtTemp.Rows[0]["LedgerNumberAgent"]);
                                objTran.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTemp.Rows[0]["CommissionPaid"]);
                                objTran.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTemp.Rows[0]["TransactionRemarks"], 250);
                                if (objTran.TransactionAmount != 0)
                                    objTransLibrary.Add(objTran);
                            }
                        }
                    }

                    // With no postings, no database transaction is opened and RetVal stays true.
                    if (objTransLibrary.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        RetVal = objBLPaymentAcc.SaveDetails(objTransLibrary);
                        objErr = objBLPaymentAcc.objErr;
                        // The outcome of the batch save is passed in, so that result alone decides
                        // how the transaction ends.
                        DataAccess.BLL.BLDataAccess.EndTransaction(RetVal);
                    }
                }
                else
                    objErr = objDBMaster.objErr;

                return RetVal;
            }
            catch (Exception ex)
            {
                // The location is recorded only as "SaveAccounts", without the class prefix the
                // other methods use.
                objErr.SetError(-1, "SaveAccounts", ex.Message);
                return false;
            }
        }

        #endregion
    }
}
