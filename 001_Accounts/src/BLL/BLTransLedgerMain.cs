/*
 * Business-layer access to ledger vouchers of one transaction type. Most calls pass straight to a
 * DATransLedgerMain built with this.TransTypeNumber and then copy its objErr back. Saving
 * validates the voucher, stores it through the data layer, and then reposts its account entries
 * through SaveAccounts. SaveAccounts reads the stored rows, orients the book and head ledgers by
 * type number, and saves them as BOAccTransaction objects inside a data-access transaction.
 * AccountsReposting replays SaveAccounts over a range of head numbers. Other members format ledger
 * balances, build print data, and read or save bank reconciliation rows; failures come back as
 * false, null, 0 or an empty string.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using Accounts.BOL;
using Accounts.DAL;
using TransTools.BLL;
using TransTools.DAL;
using TransTools.BOL;
namespace Accounts.BLL
{
    public class BLTransLedgerMain : BLTransLedger
    {
        /// <summary>
        /// The type number goes to the base class and is read back as TransTypeNumber each time a
        /// data-access object is created.
        /// </summary>
        public BLTransLedgerMain(int TypeNumber) : base(TypeNumber) { }
        /// <summary>
        /// Returns true only when validation, the voucher save and the account posting all succeed.
        /// If the voucher saves but posting fails, the voucher stays saved, false is returned, and
        /// objErr gets an added line asking the user to repost accounts.
        /// </summary>
        public bool SaveDetails(BOTransLedgerMain boMain)
        {
            bool blnReturn = false;
            BLMstrLedgerDetails blMstrLedger;
            DATransLedgerMain daTransLedger = new DATransLedgerMain(this.TransTypeNumber);

            try
            {
                if (SaveValidation(boMain) == true)
                {
                    blnReturn = daTransLedger.SaveDetails(boMain); objErr = daTransLedger.objErr;

                    if (blnReturn == true)
                    {
                        // Posting reads the stored rows back by boMain.TransHeadNumber, so it has
                        // to run after the voucher save.
                        blnReturn = SaveAccounts(boMain.TransHeadNumber, boMain.EditMode);

                        if (blnReturn == false)
                        {
                            objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                        }
                        
                        // Only a new voucher of type 12 with a non-zero cheque number updates the
                        // book ledger's cheque number; edits never do. This step runs whatever
                        // posting returned, and its own result is not checked.
                        if (boMain.EditMode == false && boMain.TransTypeNumber == 12 && BLCommon.UnboxLongInt(boMain.ChequeNumber) != 0)
                        {
                            blMstrLedger = new BLMstrLedgerDetails();
                            blMstrLedger.UpdateChequeNumber(boMain.LedgerNumberBook, boMain.ChequeNumber);
                        }
                    }
                }
                return blnReturn;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : SaveDetails", e.Message); return false; }
        }
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtgSearch = new DataTable();
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            try
            {
                dtgSearch = daTransLedgerMain.SearchDetails(boSearch); objErr = daTransLedgerMain.objErr;
                return dtgSearch;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : SearchDetails", e.Message); return null; }
        }
        /// <summary>
        /// Returns the object built by the data layer, which replaces the one created above;
        /// returns null on exception.
        /// </summary>
        public BOTransLedgerMain FindDetails(long lngKeyNumber)
        {
            BOTransLedgerMain transMain = new BOTransLedgerMain(this.TransTypeNumber);
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            try
            {
                transMain = daTransLedgerMain.FindDetails(lngKeyNumber); objErr = daTransLedgerMain.objErr;
                return transMain;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : FindDetails", e.Message); return null; }
        }
        public DataTable SeekDetails(long lngKeyNumber)
        {
            DataTable dtbGeneral = new DataTable();
            DATransLedgerMain daTransLedger = new DATransLedgerMain(this.TransTypeNumber);
            try
            {
                dtbGeneral = daTransLedger.SeekDetails(lngKeyNumber); objErr = daTransLedger.objErr;
                return dtbGeneral;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransServiceMain : SeekDetails", e.Message); return null; }
        }
        /// <summary>
        /// An imported new voucher skips every check. Otherwise the checks run in order, and the
        /// first failure sets a code 1 error and returns false. Book and head must be non-zero and
        /// must differ, and the amount must be non-zero. The defaults set below change boMain
        /// itself before BLTransValidation.SaveValidate runs.
        /// </summary>
        private bool SaveValidation(BOTransLedgerMain boMain)
        {
            bool blnReturn = true;
            BLTransValidation blTransValid = new BLTransValidation();

            try
            {
                if (boMain.DataImport == true && boMain.EditMode == false) return true;
                else {
                    if (boMain.LedgerNumberBook == 0) { objErr.SetError(1, "BLTransLedgerDetails : SaveValidation", "Account book or head not specified"); return false; }
                    if (boMain.LedgerNumberHead == 0) { objErr.SetError(1, "BLTransLedgerDetails : SaveValidation", "Account book or head not specified"); return false; }
                    if (boMain.TransactionAmount == 0) { objErr.SetError(1, "BLTransLedgerDetails : SaveValidation", "Transaction amount not entered"); return false; }
                    if (boMain.LedgerNumberBook == boMain.LedgerNumberHead) { objErr.SetError(1, "BLTransLedgerHead : SaveValidation", "Credit and debit ledgers are same"); return false; }
                    // A blank remark takes the customer name.
                    if (string.IsNullOrEmpty(boMain.TransactionRemarks)) { boMain.TransactionRemarks = boMain.CustomerName; }
                    // The literal text "null" is stored here, not a null reference; the same
                    // applies to ChequeIssued on the next line.
                    if (string.IsNullOrEmpty(boMain.ChequeDate)) { boMain.ChequeDate = "null"; }
                    if (string.IsNullOrEmpty(boMain.ChequeIssued)) { boMain.ChequeIssued = "null"; }
                    blnReturn = blTransValid.SaveValidate(boMain); objErr = BLTransValidation.objErr;

                    return blnReturn;
                }
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : SaveValidation", e.Message); return false; }
        }
        /// <summary>
        /// A voucher that fails delete validation returns false, and objErr holds the validation
        /// error.
        /// </summary>
        public bool DeleteDetails(BOTransLedgerMain boMain)
        {
            // Validation runs before anything is deleted; on a validation failure objErr is taken
            // from BLTransValidation.
            bool blnReturn = true;
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            BLTransValidation blTransValid = new BLTransValidation();
            try
            {
                if (blTransValid.DeleteValidation(boMain) == true)
                {
                    blnReturn = daTransLedgerMain.DeleteDetails(boMain.TransHeadNumber); objErr = daTransLedgerMain.objErr;
                    // Transaction numbering is reset only after a successful delete.
                    if (blnReturn == true) { daTransLedgerMain.ResetTransNumber(boMain, true); }
                }
                else { objErr = BLTransValidation.objErr; blnReturn = false; }
                return blnReturn;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : DeleteDetails", e.Message); return false; }
        }
        /// <summary>
        /// Rebuilds the account postings of one voucher head from the rows AccountTransaction
        /// returns. Each row becomes one BOAccTransaction with the row's own type, date, reconcile
        /// date, cost centre, customer, member, amount and remarks. All of them are saved together
        /// in a single call.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnReturn = false;
            int intTransTypeNumber = 0;
            long lngTransHeadNumber = 0;
            BOAccTransaction boAccTrans;
            DataTable dtbAccTransaction = new DataTable();
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            BLAccTransaction blAccTransaction = new BLAccTransaction();
            System.Collections.Generic.List<BOAccTransaction> lstTransaction = new System.Collections.Generic.List<BOAccTransaction>();
            
            try
            {
                // Starts as true, so a head with no rows, or with only zero-amount rows, returns
                // true without saving anything.
                blnReturn = true;

                dtbAccTransaction = daTransLedgerMain.AccountTransaction(lngHeadNumber);
                
                if (dtbAccTransaction.Rows.Count > 0)
                {
                    // Every posting takes the head number of the first row, not each row's own
                    // value.
                    lngTransHeadNumber = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[0]["TransHeadNumber"]);
                    
                    for (int intRow = 0; intRow <= dtbAccTransaction.Rows.Count - 1; intRow++)
                    {
                        intTransTypeNumber = BLCommon.UnboxInteger(dtbAccTransaction.Rows[intRow]["TransTypeNumber"]);
                        boAccTrans = new BOAccTransaction(intTransTypeNumber);
                        boAccTrans.TransDetails = new BOAccTransDetails();
                        boAccTrans.EditMode = blnEditMode;

                        boAccTrans.TransHeadNumber = lngTransHeadNumber;
                        boAccTrans.TransactionDate = BLCommon.DateDataBoxing(dtbAccTransaction.Rows[intRow]["TransactionDate"]);
                        boAccTrans.ReconcileDate = BLCommon.DateDataBoxing(dtbAccTransaction.Rows[intRow]["ReconcileDate"]);
                        
                        // Types listed here keep book and head as stored and post the amount as a
                        // credit; the next branch swaps them and posts a debit. Example: a type 11
                        // row with book 5, head 9 and amount 100 gives book 5, head 9, credit 100;
                        // the same row as type 12 gives book 9, head 5, debit 100.
                        if (intTransTypeNumber == 11 || intTransTypeNumber == 23 || intTransTypeNumber == 21 || intTransTypeNumber == 31 || intTransTypeNumber == 37 || intTransTypeNumber == 44)
                        {
                            boAccTrans.LedgerNumberBook = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberBook"]);
                            boAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberHead"]);
                            boAccTrans.TransDetails.CreditAmount = BLCommon.UnboxDouble(dtbAccTransaction.Rows[intRow]["TransactionAmount"]);
                        }
                        else if (intTransTypeNumber == 12 || intTransTypeNumber == 24 || intTransTypeNumber == 22 || intTransTypeNumber == 32 || intTransTypeNumber == 38 || intTransTypeNumber == 45)
                        {
                            boAccTrans.LedgerNumberBook = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberHead"]);
                            boAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberBook"]);
                            boAccTrans.TransDetails.DebitAmount = BLCommon.UnboxDouble(dtbAccTransaction.Rows[intRow]["TransactionAmount"]);
                        }
                        else if (intTransTypeNumber == 13)
                        {
                            // Type 13 keeps the stored orientation and type 20 swaps it; neither
                            // sets a credit or debit amount on TransDetails.
                            boAccTrans.LedgerNumberBook = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberBook"]);
                            boAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberHead"]);
                        }
                        else if (intTransTypeNumber == 20)
                        {
                            boAccTrans.LedgerNumberBook = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberHead"]);
                            boAccTrans.LedgerNumberHead = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["LedgerNumberBook"]);
                        }
                        else { objErr.SetError(1, "SaveAccounts", "Transaction type not specified"); }

                        // A row of an unlisted type sets an error but is not skipped: it goes on
                        // through these steps with no ledger numbers assigned.
                        boAccTrans.TransDetails.CostCentreNumber = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["CostCentreNumber"]);
                        boAccTrans.TransDetails.CustomerNumber = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["CustomerNumber"]);
                        boAccTrans.TransDetails.MemberNumber = BLCommon.UnboxLongInt(dtbAccTransaction.Rows[intRow]["MemberNumber"]);
                        boAccTrans.TransactionAmount = BLCommon.UnboxDouble(dtbAccTransaction.Rows[intRow]["TransactionAmount"]);
                        boAccTrans.TransactionRemarks = BLCommon.UnboxString(dtbAccTransaction.Rows[intRow]["TransactionRemarks"], 250);
                        
                        // Rows with a zero amount are dropped here, whatever their type.
                        if (boAccTrans.TransactionAmount != 0)
                        {
                            lstTransaction.Add(boAccTrans);
                        }
                    }

                    if (lstTransaction.Count > 0)
                    {
                        // All rows are saved in one call, and its result is the method's result.
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnReturn = blAccTransaction.SaveDetails(lstTransaction); objErr = blAccTransaction.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnReturn);
                    }
                }
                else
                {
                    // No rows for this head: the data layer's error, if any, is passed on while
                    // the method still returns true.
                    objErr = daTransLedgerMain.objErr;
                }

                return blnReturn;
            }
            catch (Exception e) { objErr.SetError(-1, "SaveAccounts", e.Message); return false; }
        }
        public DataTable GetPrintDetails(long lngKeyNumber)
        {
            DataTable dtbPrint = new DataTable();
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            try
            {
                dtbPrint = daTransLedgerMain.GetPrintDetails(lngKeyNumber); objErr = daTransLedgerMain.objErr;
                return dtbPrint;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : GetPrintDetails", e.Message); return null; }
        }
        /// <summary>
        /// Company fields always come from BOGlobal. Header fields are filled from the first print
        /// row only when rows exist, so an empty result returns a document carrying company data
        /// alone. AmountInWords is left empty.
        /// </summary>
        public ReceiptDocument DirectPrintDetails(long lngKeyNumber)
        {
            DataTable dtbPrint = new DataTable();
            ReceiptDocument rptDocument = new ReceiptDocument();
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            try
            {
                dtbPrint = daTransLedgerMain.GetPrintDetails(lngKeyNumber);
                rptDocument.Company.CompanyName = BOGlobal.CompanyName;
                rptDocument.Company.CompanyAddress = BOGlobal.CompanyAddress;
                rptDocument.Company.CompanyPlace = BOGlobal.CompanyPlace;

                if (dtbPrint.Rows.Count > 0)
                {
                    rptDocument.Header.CustomerName = BLCommon.UnboxString(dtbPrint.Rows[0]["CustomerName"], 250);
                    rptDocument.Header.TransactionNumber = BLCommon.UnboxString(dtbPrint.Rows[0]["TransactionNumber"], 250);
                    rptDocument.Header.TransactionDate = BLCommon.DateDataBoxing(dtbPrint.Rows[0]["TransactionDate"]);
                    rptDocument.Header.TransactionAmount = BLCommon.UnboxDouble(dtbPrint.Rows[0]["TransactionAmount"]);
                    rptDocument.Header.TransactionRemarks = BLCommon.UnboxString(dtbPrint.Rows[0]["TransactionRemarks"], 250);
                    rptDocument.Header.CostCentreName = BLCommon.UnboxString(dtbPrint.Rows[0]["CostCentreName"], 250);
                    rptDocument.Header.AmountInWords = "";
                }
                objErr = daTransLedgerMain.objErr;
                return rptDocument;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : DirectPrintDetails", e.Message); return null; }
        }
        /// <summary>
        /// The query uses the type number passed in, while the data-access object is still built
        /// with this instance's type.
        /// </summary>
        public DataTable MultiplePrinting(int intTransTypeNumber)
        {
            DataTable dtbGeneral = new DataTable();
            DATransLedgerMain daTransLedgerMain = new DATransLedgerMain(this.TransTypeNumber);
            try
            {
                dtbGeneral = daTransLedgerMain.MultiplePrinting(intTransTypeNumber);
                objErr = daTransLedgerMain.objErr;
                return dtbGeneral;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : GetPrintDetails", e.Message); return null; }
        }
        /// <summary>
        /// Reposts every head number from lngHeadStart to lngHeadStop inclusive, in edit mode, and
        /// returns false at the first failure. Example: start 10 and stop 12 reposts 10, 11 and 12.
        /// Heads with no rows succeed, so gaps in the range do not stop the run. If start is
        /// greater than stop, the loop never runs and false is returned.
        /// </summary>
        public bool AccountsReposting(long lngHeadStart, long lngHeadStop)
        {
            bool blnReturn = false;
            bool blnEditMode = true;

            try
            {
                for (long lngLedgerHead = lngHeadStart; lngLedgerHead <= lngHeadStop; lngLedgerHead++)
                {
                    blnReturn = SaveAccounts(lngLedgerHead, blnEditMode);
                    if (blnReturn == false) { return blnReturn; }
                }
                return blnReturn;
            }
            catch (Exception e) { objErr.SetError(-1, "AccountsReposting", e.Message); return false; }
        }
        /// <summary>
        /// Returns the closing balance that BLReportAccounts computes for the ledger at the given
        /// date. The 0 returned on exception cannot be told apart from a real zero balance.
        /// </summary>
        public double LedgerBalanceAmount(long lngLedgerNumber, DateTime dtDateClosing)
        {
            double dblClosingBalance = 0;
            BLReportAccounts blReportAccounts = new BLReportAccounts();

            try
            {
                dblClosingBalance = blReportAccounts.LedgerClosing(lngLedgerNumber, dtDateClosing);
                return dblClosingBalance;
            }
            catch (Exception e) { objErr.SetError(-1, "LedgerBalanceText", e.Message); return 0; }
        }
        /// <summary>
        /// Same lookup as LedgerBalanceAmount, formatted by LedgerBalanceString; returns an empty
        /// string on exception.
        /// </summary>
        public string LedgerBalanceText(long lngLedgerNumber, DateTime dtDateClosing)
        {
            double dblClosingBalance = 0;
            string strLedgerBalance = "";
            BLReportAccounts blReportAccounts = new BLReportAccounts();

            try
            {
                dblClosingBalance = blReportAccounts.LedgerClosing(lngLedgerNumber, dtDateClosing);
                strLedgerBalance = this.LedgerBalanceString(dblClosingBalance);
                return strLedgerBalance;
            }
            catch (Exception e) { objErr.SetError(-1, "LedgerBalanceText", e.Message); return ""; }
        }
        /// <summary>
        /// A positive balance is marked debit and a negative one credit, shown as an absolute value
        /// with two decimals. Example: 1234.5 gives "Rs. 1234.50/- (Dr.)", -20 gives "Rs. 20.00/-
        /// (Cr.)", and 0 gives "Nil". NaN matches none of the branches and yields an empty string.
        /// </summary>
        public string LedgerBalanceString(double dblLedgerBalance)
        {
            string strBalance = "";

            try
            {
                if (dblLedgerBalance == 0) { strBalance = "Nil"; }
                else if (dblLedgerBalance > 0) { strBalance = "Rs. " + dblLedgerBalance.ToString("0.00") + "/- " + "(Dr." + ")"; }
                else if (dblLedgerBalance < 0) { strBalance = "Rs. " + Math.Abs(dblLedgerBalance).ToString("0.00") + "/- " + "(Cr." + ")"; }
                return strBalance;
            }
            catch (Exception e) { objErr.SetError(-1, "LedgerBalanceString", e.Message); return ""; }
        }
        public bool VoucherMappingStatus(long lngLedgerNumber)
        {
            bool blnVoucherMapping = false;
            BLMstrLedgerDetails blMstrLedger = new BLMstrLedgerDetails();

            try
            {
                blnVoucherMapping = blMstrLedger.VoucherMappingStatus(lngLedgerNumber);
                return blnVoucherMapping;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : VoucherMappingStatus", e.Message); return false; }
        }
        /// <summary>
        /// Returns the data layer's number for boMain and blnNext, or 0 on exception; objErr is not
        /// copied from the data layer here.
        /// </summary>
        public long BrowseNextNumber(BOTransMaster boMain, bool blnNext)
        {
            long lngTransNumber = 0;
            DATransLedgerMain daTransLedger = new DATransLedgerMain(this.TransTypeNumber);

            try
            {
                lngTransNumber = daTransLedger.BrowseNextNumber(boMain, blnNext);
                return lngTransNumber;
            }
            catch (Exception e) { objErr.SetError(-1, "BLTransLedgerMain : BrowseNextNumber", e.Message); return 0; }
        }
        /// <summary>
        /// Writes serial numbers 1, 2, 3 and so on into the SlNumber column, in the order
        /// DataTable.Select() returns the rows. A result without that column throws, and the method
        /// then returns null.
        /// </summary>
        public DataTable ShowBankReconciliation(BOFilterReconcile boFilter)
        {
            int intSlNo = 1;
            DataTable dtbReconcile = new DataTable();
            DATransLedgerMain daTransLedger = new DATransLedgerMain(this.TransTypeNumber);

            try
            {
                dtbReconcile = daTransLedger.ShowBankReconciliation(boFilter);
                dtbReconcile.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });
                return dtbReconcile;
            }
            catch (Exception e) { objErr.SetError(-1, "ShowBankReconciliation", e.Message); return null; }
        }
        /// <summary>
        /// Passes the reconciliation table to the data layer unchanged; objErr is not copied back
        /// from the data layer here.
        /// </summary>
        public bool SaveBankReconciliation(DataTable dtReconcile)
        {
            bool blnReturn = false;
            DATransLedgerMain daTransLedger = new DATransLedgerMain(this.TransTypeNumber);

            try
            {
                blnReturn = daTransLedger.SaveBankReconciliation(dtReconcile);
                return blnReturn;
            }
            catch (Exception e) { objErr.SetError(-1, "SaveBankReconciliation", e.Message); return false; }
        }
    }
}
