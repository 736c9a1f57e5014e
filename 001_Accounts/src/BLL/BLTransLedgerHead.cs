/*
 * Business logic for ledger vouchers, each made of a head record and a list of detail lines. It
 * saves, finds, searches and deletes them through the head and detail data-access classes, and
 * rebuilds the account postings after each save. SaveDetails runs SaveValidation, writes the head,
 * then copies the head's number, date and edit mode onto every detail. It then writes the details
 * and calls SaveAccounts, which reads posting rows back for the head and saves them in one
 * database transaction. Deletes remove the details before the head, and each method replaces the
 * inherited objErr with the error object of the last layer it called.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;


namespace Accounts.BLL
{
    public class BLTransLedgerHead : TransTools.BLL.BLTransHead
    {
        #region Function SaveDetails

        /// <summary>
        /// Returns true once both head and details are written, even when the postings rebuild
        /// fails; in that case a repost note is added to objErr's message. Returns false when
        /// SaveValidation fails, before anything is written. If the head write fails, it returns
        /// false and the details are not written.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOTransLedgerHead boMain)
        {
            bool blnReturn = false;
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            Accounts.DAL.DATransLedgerDetails daDetails = new Accounts.DAL.DATransLedgerDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnReturn = daMain.SaveDetails(boMain);
                    objErr = daMain.objErr;

                    if (blnReturn)
                    {
                        #region CurrentNumber Updation

                        // Runs after the head write, so each detail takes the head number as it
                        // stands once the head is saved.
                        boMain.TransDetails.ToList().ForEach(c => { c.TransHeadNumber = boMain.TransHeadNumber; });
                        // Each detail's reconcile date is reset to the voucher date on every save,
                        // replacing any date the detail carried.
                        boMain.TransDetails.ToList().ForEach(c => { c.ReconcileDate = boMain.TransactionDate; });
                        // Copying the head's edit mode keeps the head and its details in the same
                        // mode for the detail write.
                        boMain.TransDetails.ToList().ForEach(c => { c.EditMode = boMain.EditMode; });

                        #endregion

                        blnReturn = daDetails.SaveDetails(boMain.TransDetails);
                        objErr = daDetails.objErr;

                        // SaveAccounts runs only after both writes succeed. Its failure leaves the
                        // true result unchanged and only adds the repost note to the error object
                        // that SaveAccounts left in objErr.
                        if (blnReturn && !SaveAccounts(boMain.TransHeadNumber, boMain.TransTypeNumber, boMain.EditMode))
                        {
                            objErr.ErrorMessage += " \nPlease repost accounts to update accounts statements";
                        }
                    }
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : SaveDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Function FindDetails

        /// <summary>
        /// Returns the object built by the data layer, not the one created above with the type
        /// number. An exception returns null, with the error set in objErr.
        /// </summary>
        public Accounts.BOL.BOTransLedgerHead FindDetails(long lngItemNumber, int TransTypeNumber)
        {
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            Accounts.BOL.BOTransLedgerHead boMain = new Accounts.BOL.BOTransLedgerHead(TransTypeNumber);

            try
            {
                boMain = daMain.FindDetails(lngItemNumber, TransTypeNumber);
                objErr = daMain.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : FindDetails", ex.Message);

                return null;
            }
        }

        #endregion

        #region Function SearchDetails

        /// <summary>
        /// Any exception returns null without recording an error, including the one raised when the
        /// result has no SlNumber column.
        /// </summary>
        public override DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtbReturn = new DataTable();
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            int intSlNo = 1;
            try
            {
                dtbReturn = daMain.SearchDetails(boSearch);

                // Select() with no filter returns every row, and the lambda captures the counter,
                // so three rows get 1, 2 and 3 in the order the data layer returned them.
                dtbReturn.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtbReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Function DeleteDetails

        public bool DeleteDetails(Accounts.BOL.BOTransLedgerHead boMain)
        {
            bool blnReturn = false;
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            Accounts.DAL.DATransLedgerDetails daDetails = new Accounts.DAL.DATransLedgerDetails();
            TransTools.BLL.BLTransValidation blValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                // If the shared delete validation fails, the method returns false and takes the
                // validator's static error object as objErr.
                if (blValidation.DeleteValidation(boMain))
                {
                    // Details are removed before the head, and the head only if that removal
                    // succeeded, so a failed detail delete leaves the head in place.
                    blnReturn = daDetails.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daDetails.objErr;

                    if (blnReturn)
                    {
                        blnReturn = daMain.DeleteDetails(boMain.TransHeadNumber, boMain.TransTypeNumber);
                        objErr = daMain.objErr;
                    }
                }
                else
                {
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Performs the same detail-then-head delete as the overload above, without running the
        /// delete validation.
        /// </summary>
        public bool DeleteDetails(long lngTransHeadNumber, int intTransTypeNumber)
        {
            bool blnReturn = false;
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            Accounts.DAL.DATransLedgerDetails daDetails = new Accounts.DAL.DATransLedgerDetails();

            try
            {
                blnReturn = daDetails.DeleteDetails(lngTransHeadNumber);
                objErr = daDetails.objErr;

                if (blnReturn)
                {
                    blnReturn = daMain.DeleteDetails(lngTransHeadNumber, intTransTypeNumber);
                    objErr = daMain.objErr;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : DeleteDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Function SaveValidation

        /// <summary>
        /// An empty detail list fails at once. Otherwise the shared head validation runs, then the
        /// detail validation, whose result is returned unless the balance check below turns it
        /// false.
        /// </summary>
        private bool SaveValidation(Accounts.BOL.BOTransLedgerHead boMain)
        {
            bool blnReturn = false;
            double dblReceipt = 0;
            double dblPayment = 0;
            BLL.BLTransLedgerDetails blDetails = new BLL.BLTransLedgerDetails();
            TransTools.BLL.BLTransValidation blValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                blnReturn = true;

                if (boMain.TransDetails.Count == 0)
                {
                    blnReturn = false;
                    objErr.SetError(1, "SaveValidation", "No transactions were entered");
                }
                else if (blValidation.SaveValidate(boMain))
                {
                    // The balance check below still runs when this returns false. A failed balance
                    // check then calls SetError on the same error object, replacing the detail
                    // message.
                    blnReturn = blDetails.SaveValidation(boMain.TransDetails);
                    objErr = blDetails.objErr;

                    // Only the first detail's book ledger decides whether the voucher is
                    // balance-checked. Example: receipts of 100.10 and 49.90 sum to 150.00 and
                    // match payments of 150.00, while a payment total of 149.99 fails.
                    if (boMain.TransDetails[0].LedgerNumberBook == 2)
                    {
                        dblReceipt = boMain.TransDetails.Sum(item => item.ReceiptAmount);
                        dblPayment = boMain.TransDetails.Sum(item => item.PaymentAmount);

                        // The sums are compared to two decimals, so the floating-point remainder
                        // of adding amounts such as 0.10 and 0.20 does not fail a balanced voucher.
                        if (Math.Round(dblReceipt, 2) != Math.Round(dblPayment, 2))
                        {
                            blnReturn = false;
                            objErr.SetError(1, "SaveValidation", "The total credit and debit amounts for a journal entry must be equal");
                        }
                    }
                }
                else
                {
                    blnReturn = false;
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : SaveValidation", ex.Message);
                return false;
            }
        }

        #endregion

        #region Accounts

        /// <summary>
        /// Rebuilds the account postings for one saved voucher from the rows the data layer returns
        /// for its head number. Returns true without saving when there are no rows, in which case
        /// objErr is the data layer's, or when every row has a zero amount.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, int intTransTypeNumber, bool blnEditMode)
        {
            bool blnReturn = false;
            long lngAccountNumber = 0;
            Accounts.BOL.BOAccTransaction boMain;
            DataTable dtbMain = new DataTable();

            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            BLL.BLAccTransaction blMain = new BLL.BLAccTransaction();
            List<Accounts.BOL.BOAccTransaction> lstMain = new List<Accounts.BOL.BOAccTransaction>();

            try
            {
                blnReturn = true;
                dtbMain = daMain.AccountTransaction(lngHeadNumber);

                if (dtbMain.Rows.Count > 0)
                {
                    // The account number is read from the first row and used for every posting
                    // built below.
                    lngAccountNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[0]["TransHeadNumber"]);

                    for (int intI = 0; intI <= dtbMain.Rows.Count - 1; intI++)
                    {
                        // Builds one posting per row, typed with the voucher's transaction type
                        // and carrying the caller's edit mode.
                        boMain = new Accounts.BOL.BOAccTransaction(intTransTypeNumber);
                        boMain.EditMode = blnEditMode;
                        boMain.TransHeadNumber = lngAccountNumber;
                        boMain.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbMain.Rows[intI]["TransactionDate"]);
                        boMain.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbMain.Rows[intI]["ReconcileDate"]);
                        boMain.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["LedgerNumberBook"]);
                        boMain.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["LedgerNumberHead"]);
                        boMain.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbMain.Rows[intI]["TransactionAmount"]);
                        boMain.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtbMain.Rows[intI]["TransactionRemarks"],250);

                        // Sub-details are attached only when the row names a cost centre, customer
                        // or member; otherwise TransDetails is not set here.
                        if (BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["CostCentreNumber"]) != 0
                            || BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["CustomerNumber"]) != 0
                            || BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["MemberNumber"]) != 0)
                        {
                            boMain.TransDetails = new Accounts.BOL.BOAccTransDetails();
                            boMain.TransDetails.CostCentreNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["CostCentreNumber"]);
                            boMain.TransDetails.CustomerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["CustomerNumber"]);
                            boMain.TransDetails.MemberNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["MemberNumber"]);

                            // VoucherType 11 puts the row amount on the credit side, and any other
                            // type puts it on the debit side; the amount is used as it stands
                            // either way.
                            if (BasicTools.BLL.BLCommon.UnboxInteger(dtbMain.Rows[intI]["VoucherType"]) == 11)
                            {
                                boMain.TransDetails.CreditAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbMain.Rows[intI]["TransactionAmount"]);
                            }
                            else
                            {
                                boMain.TransDetails.DebitAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbMain.Rows[intI]["TransactionAmount"]);
                            }
                        }

                        // Rows with a zero amount are dropped, so a voucher made only of zero
                        // amounts saves nothing and still returns true.
                        if (boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }
                    }

                    if (lstMain.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnReturn = blMain.SaveDetails(lstMain);
                        objErr = blMain.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnReturn);
                    }
                }
                else
                {
                    objErr = daMain.objErr;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, this one records the error with an empty
                // location.
                objErr.SetError(-1, "", ex.Message);
                return false;
            }
        }

        #endregion

        #region Functions For Collection Entry

       
        /// <summary>
        /// Clears objErr first, so no earlier error remains after a successful list. Returns null
        /// with an error for an invalid date or when both area and salesman group are zero; either
        /// one alone passes, for example area 0 with group 5.
        /// </summary>
        public DataTable ListTodayCustomers(Accounts.BOL.BOShowColRecCust boCollEntry)
        {
            DataTable dtbMain = new DataTable();
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            try
            {
                objErr.Clear();
                if (!BasicTools.BLL.BLCommon.CheckIsDate(boCollEntry.TransactionDate))
                {
                    objErr.SetError(1, "ListTodayCustomers", "Invalid date. Please enter a valid date for customer list of the date");
                    return null;
                }
                if (boCollEntry.AreaCodeNumber == 0 && boCollEntry.LedgerNumberGroup == 0)
                {
                    objErr.SetError(1, "ListTodayCustomers", "Please select either Area or Salesman for customer list");
                    return null;
                }
                dtbMain = daMain.ListTodayCustomers(boCollEntry);

                return dtbMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListTodayCustomers", ex.Message);
                return null;
            }
        }

        #endregion
        #region function SaveExcelData

        /// <summary>
        /// Passes the table unchanged to the data layer and returns its result; only an exception
        /// sets objErr here.
        /// </summary>
        public bool SaveExcelData(DataTable dtExcel)
        {
            bool blnReturn = false;
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();

            try
            {
                blnReturn = daMain.SaveExcelData(dtExcel);
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : SaveExcelData", ex.Message);
                return false;
            }
        }
        #endregion
        #region Function FindExcelData

        /// <summary>
        /// Returns the data layer's table as it comes, with no row numbering; an exception returns
        /// null and sets an error.
        /// </summary>
        public DataTable FindExcelData()
        {
            DataTable dtbReturn = new DataTable();
            Accounts.DAL.DATransLedgerHead daMain = new Accounts.DAL.DATransLedgerHead();
            try
            {
                dtbReturn = daMain.FindExcelData();
                
                return dtbReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : FindExcelData", ex.Message);

                return null;
            }
        }

        #endregion

    }
}
