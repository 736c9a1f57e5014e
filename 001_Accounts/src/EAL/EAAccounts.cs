/*
 * Static entry points that open the Accounts screens and reports. Each method builds a form and
 * hands it a business object or number where one is needed. It then either shows the form modally
 * and disposes it once it closes, or attaches it to the shared frmMdiParent and shows it without
 * waiting. Report forms receive ShowReportSource as their drill-down callback. That callback
 * routes a request either to a transaction entry form through AccountTransaction or to a further
 * report through ShowSource, which wires the same callback again. Most methods catch exceptions
 * and show the message in a box captioned with the method name; a few return null or stay silent
 * instead.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools;
using MasterTools;
using MasterTools.BOL;

using Accounts.UIL;
using Accounts.BOL;
using Accounts.BLL;
using TransTools.UIL;
using TransTools.BOL;
using TransTools.BLL;
using GeneralTools.BLL;
using BasicTools.BLL;

namespace Accounts.EAL
{
    public class EAAccounts
    {
        /// <summary>
        /// Shared by every method here that opens a non-modal form, since each assigns it as the
        /// new form's MdiParent; OptionAccounts uses it as the dialog owner.
        /// </summary>
        public static System.Windows.Forms.Form frmMdiParent {get; set;}
        /// <summary>
        /// Handed to the general report form in AccountReports; no other method here uses it.
        /// </summary>
        public static ToolStripLabel StatusLabel { get; set; }

        /// <summary>The extended account reports other parts' menus open by name.</summary>
        public enum eAccFormReport : int { arChequeRegister = eRptGroups.BookReconcile, arVouchers = eRptGroups.VoucherListing }

        /// <summary>
        /// Maps a master number to a screen: 1 ledger creation, 2 ledger groups, 3 cost centre, 5
        /// ledger details and 6 credit card. Any other number, 4 included, returns without opening
        /// anything. Dialogs are shown modally and disposed here. Ledger details alone opens as an
        /// MDI child and is left to its own lifetime.
        /// </summary>
        public static void AccountMasters(int intMaster)
        {
            Form frmDialog=null;
            // Chooses between the modal path and the MDI child path below; only master 5 clears
            // it.
            bool blnDialog = true;

            try
            {
                if (intMaster == 1)
                {
                    frmDialog = new Accounts.UIL.frmCreateLedger();
                }
                else if (intMaster == 2)
                {
                    frmDialog = new Accounts.UIL.frmLedgerGroups();
                }
                else if (intMaster == 3)
                {
                    // CreateCostCentre shows and disposes its own dialog, so this returns at once
                    // rather than reaching the shared display code with frmDialog still null.
                    CreateCostCentre(new Accounts.BOL.BOCostCentreName());
                    return;
                }
                else if (intMaster == 6)
                {
                    frmDialog = new Accounts.UIL.frmCreateCreditCard();
                }
                else if (intMaster == 5)
                {
                    frmDialog = new Accounts.UIL.frmLedgerDetails();
                    // Ledger details stays open alongside other windows, so it is not shown
                    // modally and not disposed here; closing a non-modal form disposes it.
                    blnDialog = false;
                }
                else
                {
                    return;
                }

                if (frmDialog != null)
                {
                    if (blnDialog)
                    {
                        frmDialog.ShowDialog();
                        frmDialog.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
                    }
                    else
                    {
                        frmDialog.MdiParent = frmMdiParent;
                        frmDialog.Show();
                    }
                }
                
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AccountMasters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Opens the ledger address dialog preset to the group given by the enum value, and returns
        /// the ledger number the dialog holds after it closes. The number is read before Dispose,
        /// while the form object is still usable. Any exception shows a message and returns 0.
        /// </summary>
        public static long CreateLedger(Accounts.BOL.eAccGroups eLedgerType)
        {
            long lngCreateLedger = 0;
            Accounts.UIL.frmLedgerAddress frmCreateLedger = new Accounts.UIL.frmLedgerAddress();

            try
            {
                frmCreateLedger.LedgerGroupNumber = (int)eLedgerType;
                frmCreateLedger.ShowDialog();
                lngCreateLedger = frmCreateLedger.LedgerNumber;
                frmCreateLedger.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return lngCreateLedger;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateLedger", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }
        
        /// <summary>
        /// Opens the asset creation form as a non-modal MDI child; the method returns as soon as
        /// the form is shown.
        /// </summary>
        public static void CreateAssetItem()
        {
            frmAssetCreation frmAssetCreate = new frmAssetCreation();

            try
            {
                frmAssetCreate.MdiParent = frmMdiParent;
                frmAssetCreate.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateAssetItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drives the generic master form with an asset class business object, so the same form
        /// edits whichever master type it is given. The form is shown modally and disposed once
        /// closed.
        /// </summary>
        public static void CreateAssetClass()
        {
            MasterTools.UIL.frmMasterBasic frmMasterBasic = null;
            
            try
            {
                BOMasterBasic boMaster = new Accounts.BOL.BOMstrAssetClass();
                frmMasterBasic = new MasterTools.UIL.frmMasterBasic(boMaster);
                frmMasterBasic.ShowDialog();
                frmMasterBasic.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateAssetClass", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picks the head business object by transaction type: 63 purchase, 64 donation, 65
        /// disposal. Each is a BOTransAssetHead subclass that carries the same number. Any other
        /// type, 66 hand-over included, returns before Show and leaves the created form unshown.
        /// The object is assigned before Show, so it is in place when the form loads.
        /// </summary>
        public static void AssetItemTransaction(int intTypeNumber)
        {
            frmAssetTransaction frmAssetTrans = new frmAssetTransaction();

            try
            {
                frmAssetTrans.MdiParent = frmMdiParent;
                switch (intTypeNumber)
                {
                    case 63:    //Purchase
                        frmAssetTrans.boHead = new Accounts.BOL.BOTransAssetPurchase();
                        break;
                    case 64:    //Donation
                        frmAssetTrans.boHead = new Accounts.BOL.BOTransAssetDonation();
                        break;
                    case 65:    //Disposal
                        frmAssetTrans.boHead = new Accounts.BOL.BOTransAssetDisposal();
                        break;
                    default:
                        return;
                }
                frmAssetTrans.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AssetItemTransaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hand-overs use their own form rather than frmAssetTransaction; it opens as an MDI child
        /// with no business object set here.
        /// </summary>
        public static void AssetItemHandOver()
        {
            frmAssetHandOver frmAssetTrans = new frmAssetHandOver();

            try
            {
                frmAssetTrans.MdiParent = frmMdiParent;
                frmAssetTrans.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AssetItemHandOver", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as CreateAssetClass, with a cost centre group business object in the
        /// generic master form.
        /// </summary>
        public static void CreateCostCentreGroup()
        {
            MasterTools.UIL.frmMasterBasic frmMasterBasic = null;
            
            try
            {
                BOMasterBasic boMaster = new Accounts.BOL.BOMstrCostGroup();
                frmMasterBasic = new MasterTools.UIL.frmMasterBasic(boMaster);
                frmMasterBasic.ShowDialog();
                frmMasterBasic.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateCostCentreGroup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens bank reconciliation as a non-modal MDI child; nothing is passed to the form.
        /// </summary>
        public static void BankReconciliation()
        {
            frmBankReconciliation frmReconcile = new frmBankReconciliation();
            
            try
            {
                frmReconcile.MdiParent = frmMdiParent;
                frmReconcile.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BankReconciliation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens receipt conversion as a non-modal MDI child, with nothing passed to it.
        /// </summary>
        public static void ReceiptConversion()
        {
            frmReceiptConversion frmReceiptConvert = new frmReceiptConversion();
            
            try
            {
                frmReceiptConvert.MdiParent = frmMdiParent;
                frmReceiptConvert.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReceiptConversion", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reposting runs in a modal dialog, so this call blocks until the dialog closes and then
        /// disposes it.
        /// </summary>
        public static void RepostTransaction()
        {
            frmRepostTransaction frmRepostTrans = new frmRepostTransaction();
            
            try
            {
                frmRepostTrans.ShowDialog();
                frmRepostTrans.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAAccounts : RepostTransaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Modal like RepostTransaction: the form is disposed as soon as ShowDialog returns.
        /// </summary>
        public static void CreateContactPostpone()
        {
            frmContactPostpone frmContactPostpone = new frmContactPostpone();
            
            try
            {
                frmContactPostpone.ShowDialog();
                frmContactPostpone.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateContactPostpone", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates a ledger in group 30 through the ledger address dialog. It returns a master
        /// object holding the number and name the dialog reports after closing. Exceptions return
        /// null with no message, so callers need a null check.
        /// </summary>
        public static MasterTools.BOL.BOMasterBasic CreateSalesman()
        {
            MasterTools.BOL.BOMasterBasic boReturn = new Accounts.BOL.BOMstrLedger();

            Accounts.UIL.frmLedgerAddress frmCreateLedger = new Accounts.UIL.frmLedgerAddress();
            try
            {
                frmCreateLedger.LedgerGroupNumber = 30;
                frmCreateLedger.ShowDialog();
                boReturn.Number = frmCreateLedger.LedgerNumber;
                boReturn.Name = frmCreateLedger.LedgerName;
                frmCreateLedger.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
                return boReturn;
            }
            catch (Exception ex)
            {
                return null;
            }

        }
    

        /// <summary>
        /// Hands the cost centre object to the dialog before ShowDialog, so the form has it when it
        /// loads, then disposes the dialog. AccountMasters calls this with a fresh object for
        /// master 3. An exception ends the method without any message.
        /// </summary>
        public static void CreateCostCentre(Accounts.BOL.BOCostCentreName boCostCentre)
        {
            Accounts.UIL.frmCreateCostCentre frmCreateCostCentre = new Accounts.UIL.frmCreateCostCentre();
            
            try
            {
                frmCreateCostCentre.boCostName = boCostCentre;
                frmCreateCostCentre.ShowDialog();
                frmCreateCostCentre.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the entry form for a transaction type. When lngHeadNumber is not 0 it then loads
        /// that existing transaction into the form; 0 skips the load and leaves the form as it
        /// opens. Example: type 12 with head 250 gives frmVoucherEntry(12), shown as an MDI child,
        /// followed by FindDetails(250). Types not listed, such as 15, fall to the journal entry
        /// form.
        /// </summary>
        public static void AccountTransaction(int intTransType, long lngHeadNumber=0)
        {
            try
            {
                WinForm frmDialog;
                switch (intTransType)
                {
                    // Payments and receipts share one form, which is told the type through its
                    // constructor; the cost centre vouchers below work the same way.
                    case 11:    //Payments
                        frmDialog = new frmVoucherEntry(intTransType);
                        break;
                    case 12:    //Receipts
                        frmDialog = new frmVoucherEntry(intTransType);
                        break;
                    case 13:    //Contra
                        frmDialog = new frmContraEntry();
                        break;
                    case 20:    //Journal
                        frmDialog = new frmJournalEntry();
                        break;
                    case 14:    //Book Entries
                        frmDialog = new frmBookEntry();
                        break;

                    case 21:    //CostCentre - Payment
                        frmDialog = new frmCostCentreVoucher(intTransType);
                        break;
                    case 22:    //CostCentre - Receipts
                        frmDialog = new frmCostCentreVoucher(intTransType);
                        break;
                    // Both special journal types fall through to the same form, which receives the
                    // type number.
                    case 23:    //Special Journal - Transfer
                    case 24:    //Special Journal - Opening Stock
                        frmDialog = new frmJournalSpecial(intTransType);
                        break;

                    case 25:    // Collection Receipt
                        frmDialog = new frmCollectionReceipts();
                        break;

                    case 16:    // Multiple Entry
                        frmDialog = new frmMultipleEntry();
                        break;

                    default:
                        frmDialog = new frmJournalEntry();
                        break;
                }
                // FindDetails runs only after Show, so the form has been created and loaded before
                // a record is put into it.
                frmDialog.MdiParent = frmMdiParent;
                frmDialog.Show();
                if (lngHeadNumber != 0)
                {
                    frmDialog.FindDetails(lngHeadNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AccountTransaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same pattern as AccountTransaction for forms derived from WinFormBrowse: 36 opens
        /// employee wages, 71 opens attendance, and any other type opens the employee wages form.
        /// </summary>
        public static void OtherTransaction(int intTransType, long lngHeadNumber = 0)
        {
            try
            {
                WinFormBrowse frmDialog;
                switch (intTransType)
                {
                    case 36:    //Employee Payment
                        frmDialog = new frmEmployeeWages();
                        break;
                    case 71:    //Mark Attendance
                        frmDialog = new frmMarkAttendance();
                        break;
                    default:
                        frmDialog = new frmEmployeeWages();
                        break;
                }
                frmDialog.MdiParent = frmMdiParent;
                frmDialog.Show();
                if (lngHeadNumber != 0)
                {
                    frmDialog.FindDetails(lngHeadNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OtherTransaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the customer voucher form as an MDI child and, for a non-zero head number, loads
        /// that voucher after Show.
        /// </summary>
        public static void CustomerVoucherEntry(long lngHeadNumber = 0)
        {
            try
            {
                Accounts.UIL.frmCustomerVoucher frmCustomerVoucher = new Accounts.UIL.frmCustomerVoucher();
                frmCustomerVoucher.MdiParent = frmMdiParent;
                frmCustomerVoucher.Show();
                if (lngHeadNumber != 0)
                {
                    frmCustomerVoucher.FindDetails(lngHeadNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CustomerVoucherEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the general report form for a report number. It is wired to BLReportAccounts for
        /// data and to the drill-down callback given by the caller, which may be null. WindowState
        /// is set after Show, so the child window ends up maximised. With blnShow true the report
        /// runs at once instead of waiting for the user.
        /// </summary>
        public static void AccountReports(int intReport, ShowReportSource dlgSourceAccounts = null, bool blnShow=false)
        {
            TransTools.UIL.frmGeneralReports frmRptGeneral = new frmGeneralReports();
            try
            {
                frmRptGeneral.ReportNumber = intReport;
                frmRptGeneral.MdiParent = frmMdiParent;
                frmRptGeneral.StatusLabel = StatusLabel;
                frmRptGeneral.dlgRptSource = dlgSourceAccounts;
                frmRptGeneral.blReport = new BLReportAccounts();
                frmRptGeneral.Show();
                frmRptGeneral.WindowState = FormWindowState.Maximized;
                if (blnShow)
                {
                    frmRptGeneral.ShowReport();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AccountReports", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Like AccountReports, but for the extended report form, without the status label and
        /// without an immediate run.
        /// </summary>
        public static void AccountReportExtended(int intReport, ShowReportSource dlgSourceAccounts = null)
        {
            frmExtendedReport frmRptExtended = new frmExtendedReport();
            try
            {
                frmRptExtended.ReportNumber = intReport;
                frmRptExtended.MdiParent = frmMdiParent;
                frmRptExtended.dlgRptSource = dlgSourceAccounts;
                frmRptExtended.blReport = new BLReportAccounts();
                frmRptExtended.Show();
                frmRptExtended.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AccountReportExtended", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Here WindowState is set before Show, so the subsidiary report form is already maximised
        /// as it appears.
        /// </summary>
        public static void AccountSubLedger(int intReport, ShowReportSource dlgSourceAccounts = null)
        {
            frmSubsidiaryReport frmRptSubDay = new frmSubsidiaryReport();
            try
            {
                frmRptSubDay.ReportNumber = intReport;
                frmRptSubDay.MdiParent = frmMdiParent;
                frmRptSubDay.dlgRptSource = dlgSourceAccounts;
                frmRptSubDay.blReport = new BLReportAccounts();
                frmRptSubDay.WindowState = FormWindowState.Maximized;
                frmRptSubDay.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AccountSubLedger", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ledger grouping and, below, ledger opening both open as non-modal MDI children and
        /// return at once.
        /// </summary>
        public static void LedgerGrouping()
        {
            frmLedgerGrouping frmLedgerGrouping = new frmLedgerGrouping();
            try
            {
                frmLedgerGrouping.MdiParent = frmMdiParent;
                frmLedgerGrouping.Show();
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ledger Grouping", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        
        public static void LedgerOpening()
        {
            frmLedgerOpening frmLedgerOpening = new frmLedgerOpening();
            try
            {
                frmLedgerOpening.MdiParent = frmMdiParent;
                frmLedgerOpening.Show();
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ledger Opening", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Configures the generic merging form with a ledger business object and its matching logic
        /// class. Both are set before ShowDialog, since the form works on whichever pair it is
        /// given and the call blocks until the form closes.
        /// </summary>
        public static void LedgerMerging()
        {
            try
            {
                MasterTools.UIL.frmMasterMerging frmMerging = new MasterTools.UIL.frmMasterMerging();
                frmMerging.boMaster = new BOMstrLedger();
                frmMerging.blMaster = new BLMstrLedger();
                frmMerging.ShowDialog();
                frmMerging.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LedgerMerging", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        
        }

        /// <summary>
        /// The same merging form as LedgerMerging, here paired with the HSN code master and its
        /// logic class.
        /// </summary>
        public static void HSNCodeMerging()
        {
            try
            {
                MasterTools.UIL.frmMasterMerging frmMerging = new MasterTools.UIL.frmMasterMerging();
                frmMerging.boMaster = new GeneralTools.BOL.BOMstrHSNCode();
                frmMerging.blMaster = new GeneralTools.BLL.BLMstrHSNCode();
                frmMerging.ShowDialog();
                frmMerging.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LedgerMerging", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ;
            }

        }

        /// <summary>
        /// Passing frmMdiParent to ShowDialog makes the main window the owner of the settings
        /// dialog, which keeps the dialog above it while open.
        /// </summary>
        public static void OptionAccounts()
        {
            Accounts.UIL.frmSettingAccounts frmOptionAccounts = new Accounts.UIL.frmSettingAccounts();
            try
            {
                frmOptionAccounts.ShowDialog(frmMdiParent);
                frmOptionAccounts.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OptionAccounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        BOReportSource boSource = new BOReportSource();
        /// <summary>
        /// Shows a search popup over the account heads from BLMstrLedger.ListAccountHeads and
        /// returns the selected number and name. Convert.ToInt32 throws an OverflowException for a
        /// number outside the int range. The catch then shows the message and returns the object
        /// without that number or name set.
        /// </summary>
        public static MasterTools.BOL.BOMaster SearchDetails()
        {
            MasterTools.BOL.BOMaster boSearchReturn = new MasterTools.BOL.BOMaster();
            DataTable dtDataSearch = new DataTable();
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();
            
            try
            {
                dtDataSearch = new BLMstrLedger().ListAccountHeads();
                frmSearch.dtDataSearch = dtDataSearch;
                frmSearch.ShowDialog();
                boSearchReturn.Number = System.Convert.ToInt32(frmSearch.lngMstrNumber);
                boSearchReturn.Name = System.Convert.ToString(frmSearch.strMstrString);
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return boSearchReturn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return boSearchReturn;
            }

        }

        /// <summary>
        /// Opens the additional report form with ShowReportSource as its drill-down handler, so
        /// source requests from it come back through this class.
        /// </summary>
        public static void ReportsAdditional(int intReport)
        {
            frmReportAdditional frmReport = new frmReportAdditional();
            
            try
            {
                frmReport.ReportNumber = intReport;
                frmReport.MdiParent = frmMdiParent;
                frmReport.dlgRptSource = ShowReportSource;
                frmReport.blReport = new BLReportAccounts();
                frmReport.Show();
                frmReport.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReportsAdditional", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Drill-down handler passed to report forms. With report number 0 and group 1, it opens
        /// the transaction's entry form through AccountTransaction. With any other report number
        /// and group 1, it opens a further report through ShowSource. Example: report 0, group 1,
        /// type 11, head 500 opens frmVoucherEntry(11) and loads head 500.
        /// </summary>
        public static void ShowReportSource(BOReportSource boSource)
        {
            int intReportGroup = 0, intReportNumber = 0, intTransType = 0;
            long lngTransHeadNumber = 0;
            try
            {
                intReportGroup = BLCommon.UnboxInteger(boSource.ReportGroup);
                intReportNumber = boSource.ReportNumber;
                intTransType = boSource.TransTypeNumber;
                lngTransHeadNumber = boSource.TransHeadNumber;
                long lngMasterNumber = boSource.ReportKeyNumber;
                switch (intReportNumber)
                {
                    case 0:     //Based upon Group and Transaction Type
                        switch (intReportGroup)
                        {
                            case 2:
                                break;

                            case 1:     //Transactions
                                AccountTransaction(intTransType, lngTransHeadNumber);
                                break;
                        }
                        break;
                    default:
                        switch (intReportGroup)
                        {
                            case 1:             //Source Voucher
                                ShowSource(boSource);
                                break;
                            case 2:
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReportSource", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a general report for the source's report number, keyed on the master the source
        /// points to. Copying MasterKeyNumber and MasterKeyName into the report key fields also
        /// changes the caller's object. The new form gets ShowReportSource as its handler, so a
        /// drill-down from it can open yet another report or an entry form.
        /// </summary>
        public static void ShowSource(BOReportSource boSource)
        {
            TransTools.UIL.frmGeneralReports frmReport = new frmGeneralReports();
            try
            {
                boSource.ReportKeyNumber = boSource.MasterKeyNumber;
                boSource.ReportKeyName = boSource.MasterKeyName;
                frmReport.ReportNumber = boSource.ReportNumber;
                frmReport.ReportSource = boSource;
                frmReport.MdiParent = frmMdiParent;
                frmReport.dlgRptSource = ShowReportSource;
                frmReport.blReport = new BLReportAccounts();
                frmReport.Show();
                frmReport.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowSource", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the matching dialog for boMatching and returns the object the dialog ends with.
        /// MatchingSelected is cleared first, so a cancelled dialog returns it false. On OK it is
        /// set true, and the dialog's MapVoucher replaces the argument. An exception shows a
        /// message and returns null, not the input.
        /// </summary>
        public static BOAccTransMatching VoucherMatching(BOAccTransMatching boMatching)
        {
            string strTransSummary = "";
            frmVoucherMatching frmMatching = new frmVoucherMatching();
            
            try
            {
                boMatching.MatchingSelected = false;
                frmMatching.MapVoucher = boMatching;
                frmMatching.ShowDialog();
                if (frmMatching.DialogResult == DialogResult.OK)
                {
                    boMatching.MatchingSelected = true;
                    boMatching = frmMatching.MapVoucher;
                    // Only rows with a non-zero payment add their remarks, each followed by a
                    // comma and a space.
                    for (int I = 0; I < boMatching.PaymentAmount.Rows.Count; I++)
                    {
                        if (BLCommon.UnboxDouble(boMatching.PaymentAmount.Rows[I]["PaymentAmount"]) != 0)
                        {
                            strTransSummary = strTransSummary + BLCommon.UnboxString(boMatching.PaymentAmount.Rows[I]["TransactionRemarks"], 250) + ", ";
                        }
                    }
                    // The abbreviations run before spaces are removed, so "Opening Balance" still
                    // matches. Example: remarks Opening Balance (100), Purchase (50) and Sales (0)
                    // build "Opening Balance, Purchase, ". This becomes "Op.Bal., Pu. " after the
                    // replacements and "Op.Bal.,Pu." once spaces go. The Purchase and Sales
                    // patterns include the comma, so their separator is dropped with them.
                    strTransSummary = strTransSummary.Replace("Opening Balance", "Op.Bal.");
                    strTransSummary = strTransSummary.Replace("Purchase,", "Pu.");
                    strTransSummary = strTransSummary.Replace("Sales,", "Sl.");
                    strTransSummary = strTransSummary.Replace(" ", "");
                    boMatching.TransRemarks = strTransSummary;
                }
                frmMatching.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return boMatching;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "VoucherMatching", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    
    }
}
