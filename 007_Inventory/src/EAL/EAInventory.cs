/*
 * Static entry points that open the inventory module's windows, dialogs, reports and payment
 * popups for menus and other modules, plus helpers that save batches, prices and HSN codes or
 * write bar code label files. The host sets frmMdiParent and the status strip properties first.
 * Non-modal windows are attached to that parent; modal dialogs are shown and then disposed.
 * Transaction windows are reached through ShowItemTransaction, which routes each type to the
 * stock, sales or purchase opener; each opener reloads settings into shared static fields, checks
 * the user's privilege, shows the window and can load a saved record. Every report window gets
 * ShowReportSource as its drill-down callback, which reopens a transaction or opens a further
 * report through ShowSource. Nearly every method catches its own exceptions and shows a message or
 * stays silent, so callers get 0, false or null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Data;

using BasicTools.BOL;
using BasicTools.BLL;

using GeneralTools.BOL;
using GeneralTools.BLL;
using GeneralTools.UIL;
using GeneralTools.EAL;

using FileAccess.BOL;

using Inventory.BOL;
using Inventory.BLL;
using Inventory.UIL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BOMstrUnits = Inventory.BOL.BOMstrUnits;
using eFileTypes = FileAccess.BOL.eFileTypes;
using frmCreateCreditCard = Accounts.UIL.frmCreateCreditCard;

namespace Inventory.EAL
{
    /// <summary>
    /// Every member is static, so the window counters, parent form, status controls and error
    /// holder are shared by the whole process.
    /// </summary>
    public class EAInventory
    {
        /// <summary>
        /// Per-type counters handed to each new sales or damage window as FormCount. Post-increment
        /// gives the first window 1 and leaves 2 for the next. They never reset while the process
        /// runs, and as bytes they wrap from 255 to 0 under unchecked arithmetic.
        /// </summary>
        private static byte bytWinCountSales = 1,
                            bytWinCountQuotation = 1,
                            bytWinCountSalesOrder = 1,
                            bytWinCountSalesReturn = 1,
                            bytWinCountDeliveryNote = 1,
                            bytWinCountDamageEntry = 1,
                            bytWinCountDamageIssue = 1,
                            bytWinCountDamageReturn = 1,
                            bytWinCountDamageDispose = 1;

        /// <summary>
        /// MDI container for the non-modal windows and owner of the settings and payment dialogs.
        /// The host assigns it before calling the openers. While it is null, a child's MdiParent is
        /// set to null and the window opens as an ordinary top-level form.
        /// </summary>
        public static System.Windows.Forms.Form frmMdiParent { get; set; }

        /// <summary>
        /// Label handed to report and file reader windows for status text, and written directly by
        /// SettingsColumn; it must be set before SettingsColumn runs or that method fails before
        /// its dialog opens.
        /// </summary>
        public static ToolStripLabel StatusLabel { get; set; }                                                           

        /// <summary>
        /// Main and help labels passed to sales and purchase entry windows as lblStatusMain and
        /// lblStatus.
        /// </summary>
        public static ToolStripStatusLabel tsStatusMain { get; set; }                                                           
        public static ToolStripStatusLabel tsStatusHelp { get; set; }                                                           

        /// <summary>
        /// Progress bar given to the file reader and item insert windows as tsPbrExcel, next to
        /// StatusLabel as tsLblExcel.
        /// </summary>
        public static ToolStripProgressBar StatusProgress { get; set; }                                                           

        /// <summary>
        /// Last error seen by this class. CreateNewItemBatch, CreateNewMRPBatch and CreateHSNCode
        /// replace it with MasterTools.BLL.BLMaster.objErr after a save, and PrintBatchFile records
        /// its exception here instead of showing a message, so a caller can read the most recent
        /// failure from it.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Initializations

        /// <summary>
        /// Runs once at start-up, before anything reads the product version, company details or
        /// startup path. The steps run in order, and a failure at any step shows a message and
        /// leaves the later values unassigned while start-up carries on.
        /// </summary>
        public static void AppInitialize(eSoftCom enmSoft)
        {
            System.Reflection.Assembly dllAssem;

            try
            {
                // GetExecutingAssembly returns the assembly that contains this class, so the
                // version recorded is this module's, not necessarily the host executable's.
                dllAssem = System.Reflection.Assembly.GetExecutingAssembly();                           // get dll assembly

                BOConfigProduct.ProductVersion = dllAssem.GetName().Version.ToString();                 // assign version

                // The enum value becomes the company number; it is set before
                // SoftwareCompanyDetails, which comes next.
                BOSoftwareCompany.CompanyNumber = (int)enmSoft;

                // Kept after the CompanyNumber assignment; moving it earlier would run it before
                // that number is set.
                EAGeneralTools.SoftwareCompanyDetails();                                                // get software company details

                // The folder of the host executable, as Application.StartupPath reports it.
                BOGlobal.AppStartupPath = System.Windows.Forms.Application.StartupPath;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "EAInventory : AppInitialize", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Master Basic

        /// <summary>
        /// Opens the master maintenance dialog chosen by bytMaster. Most cases build one of three
        /// generic forms (details, group or basic layout) around a new business object that
        /// determines which master it edits. Price groups and credit cards use their own forms.
        /// Codes 9, 10, 13, 28, 29, 30, 33 and 34, and any code with no case, return without
        /// opening anything. Each dialog is modal, so the call returns only after the user closes
        /// it.
        /// </summary>
        public static void CreateMasterBasic(byte bytMaster)
        {
            try
            {
                switch (bytMaster)
                {
                    case 1:
                    {
                        // Item groups use the details layout; the empty BOMstrItemGroups instance
                        // is the only thing telling the form which master it works on.
                        MasterTools.UIL.frmMasterDetails frmMaster = new MasterTools.UIL.frmMasterDetails(new Inventory.BOL.BOMstrItemGroups());
                        frmMaster.ShowDialog();
                        frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                        break;
                    }
                    case 2:
                    {
                        // Categories use the group layout with a new BOMstrCategory.
                        MasterTools.UIL.frmMasterGroup frmMaster = new MasterTools.UIL.frmMasterGroup(new Inventory.BOL.BOMstrCategory());
                        frmMaster.ShowDialog();
                        frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                        break;
                    }
                    case 11:
                    {
                        // Case 11 uses the basic layout for area codes; case 12 below uses the
                        // details layout for state codes, both with master objects from the
                        // general tools module.
                        MasterTools.UIL.frmMasterBasic frmMaster = new MasterTools.UIL.frmMasterBasic(new GeneralTools.BOL.BOMstrAreaCodes());     // Area Wise
                        frmMaster.ShowDialog();
                        frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                        break;
                    }
                    case 12:
                    {
                        MasterTools.UIL.frmMasterDetails frmMaster = new MasterTools.UIL.frmMasterDetails(new GeneralTools.BOL.BOMstrStateCode());      // State Wise
                        frmMaster.ShowDialog();
                        frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                        break;
                    }
                    case 8:
                    {
                        // Case 8 edits manufacturers with the basic layout.
                        MasterTools.UIL.frmMasterBasic frmMaster = new MasterTools.UIL.frmMasterBasic(new Inventory.BOL.BOMstrManufacture());       // Manufacture
                        frmMaster.ShowDialog();
                        frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                        break;
                    }
                    case 3:
                    {
                            // Price groups have a dedicated form that takes no master object.
                            frmPriceGroups frmMaster = new frmPriceGroups();                                                                         // Price Groups
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                            break;
                    }
                    case 14:
                        {
                            // create credit card master
                            frmCreateCreditCard frmCreateCard = new frmCreateCreditCard();
                            // The credit card form comes from the Accounts module through the
                            // alias at the top of the file.
                            frmCreateCard.ShowDialog();
                            frmCreateCard.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }
                    case 35:
                        {
                            // create category group
                            MasterTools.UIL.frmMasterBasic frmMaster = new MasterTools.UIL.frmMasterBasic(new BOMstrCategoryGroup());
                            // Category groups (35) and group types (31) use the basic layout;
                            // group elements (32) use the group layout.
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }
                    case 31:
                        {
                            // create group types
                            MasterTools.UIL.frmMasterBasic frmMaster = new MasterTools.UIL.frmMasterBasic(new BOMstrGroupTypes());
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }
                    case 32:
                        {
                            // create group elements
                            MasterTools.UIL.frmMasterGroup frmMaster = new MasterTools.UIL.frmMasterGroup(new BOMstrGroupElements());
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }

                    case 27:
                        {
                            // create brand group
                            MasterTools.UIL.frmMasterDetails frmMaster = new MasterTools.UIL.frmMasterDetails(new BOMstrBrandGroup());
                            // Brand (27), colour (26) and size (25) groups all use the details
                            // layout, each with its own master object.
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }
                    case 26:
                        {
                            // create colour group
                            MasterTools.UIL.frmMasterDetails frmMaster = new MasterTools.UIL.frmMasterDetails(new BOMstrColourGroup());
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }
                    case 25:
                        {
                            // create size group
                            MasterTools.UIL.frmMasterDetails frmMaster = new MasterTools.UIL.frmMasterDetails(new BOMstrSizeGroup());
                            frmMaster.ShowDialog();
                            frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                            break;
                        }
                    // These cases are empty: the call does nothing for them, just as for codes
                    // with no case at all.
                    case 9:
                        {
                            break;
                        }

                    case 10:
                        {
                            break;
                        }
                        
                    case 13:
                        {
                            break;
                        }
                    case 28:
                        {
                            break;
                        }
                    case 29:
                            {
                                break;
                            }
                    case 30:
                            {
                                break;
                            }
                    case 33:
                            {
                                break;
                            }
                    case 34:
                            {
                                break;
                            }


                }
            }
            catch (Exception ex)
            {
                // Any failure while building or showing a dialog is reported here and the method
                // returns normally.
                System.Windows.Forms.MessageBox.Show(ex.Message, "EAInventory : CreateMasterBasic", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Opens the Accounts ledger details window as a non-modal MDI child. It receives a
        /// delegate bound to BLConfigPriceTypes.ListPriceType, through which that form can list
        /// this module's price types.
        /// </summary>
        public static void LedgerDetails()
        {
            try
            {
                Accounts.UIL.frmLedgerDetails frmLedger = new Accounts.UIL.frmLedgerDetails();
                frmLedger.dlgPriceTypes = new ListPriceTypes(BLConfigPriceTypes.ListPriceType);
                frmLedger.MdiParent = frmMdiParent;
                // Show returns at once; the form remains open as an MDI child after the method
                // ends.
                frmLedger.Show();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ItemMerging", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the generic merge dialog configured for items. The item master object and its
        /// logic class are set before ShowDialog; nothing else tells the generic dialog which
        /// master it merges.
        /// </summary>
        public static void ItemMerging()
        {
            try
            {
                MasterTools.UIL.frmMasterMerging frmMaster = new MasterTools.UIL.frmMasterMerging();
                frmMaster.boMaster = new Inventory.BOL.BOItemMaster();
                frmMaster.blMaster = new Inventory.BLL.BLItemMaster();
                frmMaster.ShowDialog();
                frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ItemMerging", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Only a user whose UserTypeNumber is 1 gets the generic delete dialog set up for items;
        /// every other user gets an information message. The form object is created before the
        /// check either way.
        /// </summary>
        public static void DeleteUnusedItems()
        {
            MasterTools.UIL.frmDeleteMasters frmMaster = new MasterTools.UIL.frmDeleteMasters();
            try
            {
                if (BOGlobal.UserTypeNumber == 1)
                {
                    // Same injection as ItemMerging: the business object and the logic class
                    // select items as the master to clean up.
                    frmMaster.boMaster = new Inventory.BOL.BOItemMaster();
                    frmMaster.blMaster = new Inventory.BLL.BLItemMaster();
                    frmMaster.ShowDialog();
                    frmMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only Administrator can delete items without transaction", "User Privileges", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : DeleteUnusedItems", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal MDI child; the call returns as soon as the window is shown.
        /// </summary>
        public static void PriceModification()
        {
            frmPriceModification frmPrice = new frmPriceModification();
            try
            {
                frmPrice.MdiParent = frmMdiParent;
                frmPrice.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : PriceModification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern as PriceModification for the price calculation window: created outside the
        /// try, attached to frmMdiParent and shown without waiting.
        /// </summary>
        public static void PriceCalculation()
        {
            frmPriceCalculation frmPrice = new frmPriceCalculation();
            try
            {
                frmPrice.MdiParent = frmMdiParent;
                frmPrice.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : PriceModification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal MDI child for bulk changes to item values.
        /// </summary>
        public static void ChangeItemValues()
        {
            frmChangeItemValues frmChangeItem = new frmChangeItemValues();
            try
            {
                frmChangeItem.MdiParent = frmMdiParent;
                frmChangeItem.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ChangeItemValues", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal MDI child for changing item tax rates.
        /// </summary>
        public static void ChangeItemTaxRate()
        {
            frmChangeItemTaxRate frmTaxRate = new frmChangeItemTaxRate();
            try
            {
                frmTaxRate.MdiParent = frmMdiParent;
                frmTaxRate.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ChangeItemTaxRate", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal, with no owner passed, unlike the settings dialogs that pass frmMdiParent.
        /// </summary>
        public static void EditItemCode()
        {
            frmItemCodeEditing frmEditItemCode = new frmItemCodeEditing();
            try
            {
                frmEditItemCode.ShowDialog();
                frmEditItemCode.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : EditItemCode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal MDI child for maintaining several codes per item.
        /// </summary>
        public static void MultipleItemCode()
        {
            frmMultipleItemCode frmMultItemCode = new frmMultipleItemCode();
            try
            {
                frmMultItemCode.MdiParent = frmMdiParent;
                frmMultItemCode.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : MultipleItemCode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The reconciliation window is given the SALES transaction type before it is shown; that
        /// is the only value it receives.
        /// </summary>
        public static void SalesReconciliation()
        {
            frmSalesReconciliation frmReconcil = new frmSalesReconciliation();
            try
            {
                frmReconcil.TransTypeNumber = (int)eTransType.SALES;
                frmReconcil.MdiParent = frmMdiParent;
                frmReconcil.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SalesReconciliation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal dialog, disposed as soon as it closes.
        /// </summary>
        public static void SalesCounterRemittance()
        {
            frmCounterRemittance frmRemittance = new frmCounterRemittance();
            try
            {
                frmRemittance.ShowDialog();
                frmRemittance.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SalesCounterRemittance", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal dialog, handled like SalesCounterRemittance.
        /// </summary>
        public static void SalesCounterSubmission()
        {
            frmCounterSubmission frmSubmission = new frmCounterSubmission();
            try
            {
                frmSubmission.ShowDialog();
                frmSubmission.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SalesCounterSubmission", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Unlike remittance and submission, counter collection opens non-modally inside the MDI
        /// parent.
        /// </summary>
        public static void SalesCounterCollection()
        {
            frmCounterCollection frmCollection = new frmCounterCollection();
            try
            {
                frmCollection.MdiParent = frmMdiParent;
                frmCollection.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SalesCounterCollection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the spreadsheet price update window as a maximized MDI child.
        /// </summary>
        public static void ExcelPriceUpdation()
        {
            frmExcelPriceUpdation frmPrice = new frmExcelPriceUpdation();
            try
            {
                frmPrice.MdiParent = frmMdiParent;
                frmPrice.Show();
                // WindowState is set after Show, so the child first appears at its normal size
                // inside the parent and is then maximized.
                frmPrice.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ExcelPriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same sequence as ExcelPriceUpdation for the discount update window.
        /// </summary>
        public static void ExcelUpdateDiscount()
        {
            frmExcelUpdateDiscount frmPrice = new frmExcelUpdateDiscount();
            try
            {
                frmPrice.MdiParent = frmMdiParent;
                frmPrice.Show();
                frmPrice.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ExcelUpdateDiscount", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal data validation window.
        /// </summary>
        public static void DataValidation()
        {
            frmDataValidation frmValidation = new frmDataValidation();
            try
            {
                frmValidation.MdiParent = frmMdiParent;
                frmValidation.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : DataValidation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal, maximized after it is shown, like the spreadsheet update windows.
        /// </summary>
        public static void SalesTaxReturnFiling()
        {
            frmSalesTaxReturnFiling frmValidation = new frmSalesTaxReturnFiling();
            try
            {
                frmValidation.MdiParent = frmMdiParent;
                frmValidation.Show();
                frmValidation.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ExcelPriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Reports Show

        /// <summary>
        /// Opens the general report window for report number intReport as a maximized MDI child,
        /// with BLReportInventory as its data source and ShowReportSource as the handler for
        /// opening a row's source. With blnShow true, ShowReport is called straight away, after the
        /// window is shown and maximized, so the report runs without waiting for the user.
        /// </summary>
        public static void ShowReports(int intReport, bool blnShow = false)
        {
            TransTools.UIL.frmGeneralReports frmReports = new TransTools.UIL.frmGeneralReports();
            try
            {
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                // StatusLabel is the single shared label, so every report window writes to the
                // same strip item.
                frmReports.StatusLabel = StatusLabel; ;
                // Every report opened here drills down through ShowReportSource, which can reopen
                // transactions or open further reports.
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
                if (blnShow)
                {
                    frmReports.ShowReport();            // show report directly
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowReports", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Same wiring as ShowReports for the split report window, with no option to run the report
        /// at once.
        /// </summary>
        public static void ShowSplitReports(int intReport)
        {
            TransTools.UIL.frmGeneralSplitReports frmReports = new TransTools.UIL.frmGeneralSplitReports();
            try
            {
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : GeneralSplitReports", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Extended report window with its filter button hidden; ShowReportExtendedFilter opens the
        /// same form with the button shown.
        /// </summary>
        public static void ShowReportExtended(int intReport)
        {
            TransTools.UIL.frmExtendedReport frmReports = new TransTools.UIL.frmExtendedReport();
            try
            {
                frmReports.ShowFilterButton = false;
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowReportExtended", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region Ledger Reports

        /// <summary>
        /// Master-based report window whose searchable master depends on the report number.
        /// </summary>
        public static void ShowReportsItem(int intReport)
        {
            TransTools.UIL.frmMasterReports frmReports = new TransTools.UIL.frmMasterReports();
            try
            {
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                // Reports 16 and 130 search batches under the caption Batch Code; every other
                // number searches items under the caption Item Code.
                if (intReport == 16 || intReport == 130)
                {
                    // Batch Code Cases
                    frmReports.ItemCaption = "Batch Code";
                    frmReports.SearchMaster = new Inventory.BOL.BOBatchMaster();
                }
                else
                {
                    // Ledger Head Cases
                    frmReports.ItemCaption = "Item Code";
                    frmReports.SearchMaster = new Inventory.BOL.BOItemMaster();
                }
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowReports", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Filter report window with its filter button on; blnShow works as in ShowReports, running
        /// the report immediately after the window is maximized.
        /// </summary>
        public static void ShowReportsFilter(int intReport, bool blnShow = false)
        {
            TransTools.UIL.frmFilterReports frmReports = new TransTools.UIL.frmFilterReports();
            try
            {
                frmReports.ShowFilterButton = true;
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
                if (blnShow)
                {
                    frmReports.ShowReport();            // show report directly
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : FilterReports", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The drill-down handler comes from the caller and defaults to null, so a subsidiary
        /// report opened without one gets no ShowReportSource callback. WindowState is set before
        /// Show here. Any exception is swallowed with no message, so failures are silent.
        /// </summary>
        public static void ShowReportSubsidiary(int intReport, TransTools.BLL.ShowReportSource dlgSourceReport = null)
        {
            TransTools.UIL.frmSubsidiaryReport frmReports = new TransTools.UIL.frmSubsidiaryReport();
            try
            {
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                // May be null when the caller passes no handler.
                frmReports.dlgRptSource = dlgSourceReport;
                frmReports.blReport = new BLReportInventory();
                frmReports.WindowState = FormWindowState.Maximized;
                frmReports.Show();
            }
            catch (Exception)
            {
                // it is causing crash if ledger not selected
            }
        }

        #endregion

        #region Ledger Reports Extended

        /// <summary>
        /// Extended master report that searches two masters: ledgers from the Accounts module as
        /// the head and items as the detail.
        /// </summary>
        public static void ShowReportExtendedItem(int intReport)
        {
            TransTools.UIL.frmMasterExtended frmReports = new TransTools.UIL.frmMasterExtended();
            try
            {
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                // Both search masters are fresh empty objects; the form is told only their types.
                frmReports.SearchMasterHead = new Accounts.BOL.BOMstrLedger();
                frmReports.SearchMasterItem = new Inventory.BOL.BOItemMaster();
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowReports", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as ShowReportExtended but with the filter button shown.
        /// </summary>
        public static void ShowReportExtendedFilter(int intReport)
        {
            TransTools.UIL.frmExtendedReport frmReports = new TransTools.UIL.frmExtendedReport();
            try
            {
                frmReports.ShowFilterButton = true;
                frmReports.ReportNumber = intReport;
                frmReports.MdiParent = frmMdiParent;
                frmReports.StatusLabel = StatusLabel; ;
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowReportExtended", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #endregion

        #region Data Importing
        /// <summary>
        /// Opens the shared reader window in spreadsheet mode; ReadFoxPro reuses the same form
        /// class with a different file type and caption. The shared status label and progress bar
        /// are handed over as tsLblExcel and tsPbrExcel.
        /// </summary>
        public static void ReadExcel()
        {
            frmReadExcel frmRead = new frmReadExcel();
            try
            {
                // DataFileType is the only setting that separates this reader from the one opened
                // by ReadFoxPro.
                frmRead.DataFileType = eFileTypes.Excel;
                frmRead.WindowState = FormWindowState.Maximized;
                frmRead.MdiParent = frmMdiParent;
                frmRead.tsLblExcel = StatusLabel;
                frmRead.tsPbrExcel = StatusProgress;
                frmRead.Show();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ReadExcel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reuses frmReadExcel for the other file type, so the caption is overwritten to tell the
        /// two windows apart.
        /// </summary>
        public static void ReadFoxPro()
        {
            frmReadExcel frmRead = new frmReadExcel();
            try
            {
                frmRead.Text = "Read Foxpro";
                frmRead.DataFileType = eFileTypes.FoxPro;
                frmRead.WindowState = FormWindowState.Maximized;
                frmRead.MdiParent = frmMdiParent;
                frmRead.tsLblExcel = StatusLabel;
                frmRead.tsPbrExcel = StatusProgress;
                frmRead.Show();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ReadFoxPro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maximized MDI child for general data importing, without the status controls the readers
        /// get.
        /// </summary>
        public static void DataImporting()
        {
            frmDataImporting frmImport = new frmDataImporting();
            try
            {
                frmImport.WindowState = FormWindowState.Maximized;
                frmImport.MdiParent = frmMdiParent;

                frmImport.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : DataImporting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maximized MDI child for inserting items from a spreadsheet, given the shared status
        /// label and progress bar.
        /// </summary>
        public static void InsertExcelItems()
        {
            frmExcelMasterInsert frmItems = new frmExcelMasterInsert();
            try
            {
                frmItems.WindowState = FormWindowState.Maximized;
                frmItems.MdiParent = frmMdiParent;
                frmItems.tsLblExcel = StatusLabel;
                frmItems.tsPbrExcel = StatusProgress;
                frmItems.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : InsertExcelItems", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal dialog for importing series data.
        /// </summary>
        public static void DataImportSeries()
        {
            frmDataImportSeries frmImport = new frmDataImportSeries();
            try
            {
                frmImport.ShowDialog();
                frmImport.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : DataImportSeries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Settings

        #region Inventory Settings

        /// <summary>
        /// Shows a warning on the shared status label while the modal column settings dialog is
        /// open, and resets the text to Status after it closes. The dialog is owned by
        /// frmMdiParent. If StatusLabel is null the first line throws and the dialog never opens;
        /// if the dialog throws, the reset is skipped and the warning stays.
        /// </summary>
        public static void SettingsColumn()      // Settings Column
        {
            frmSettingsColumns frmSettings = new frmSettingsColumns();
            try
            {
                StatusLabel.Text = "Warning: Series, Number and Date have some default settings, may not be changed";
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
                // Reached only after the modal dialog has closed and been disposed.
                StatusLabel.Text = "Status";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings Column", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal inventory options dialog owned by frmMdiParent; the call blocks until it closes.
        /// </summary>
        public static void OptionInventory()    // Inventory Options
        {
            frmOptionsInventory frmSettings = new frmOptionsInventory();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : OptionInventory", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal general options dialog, owned by frmMdiParent like the other settings dialogs in
        /// this region.
        /// </summary>
        public static void OptionGeneral()      // General Options
        {
            frmOptionsGeneral frmSettings = new frmOptionsGeneral();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : OptionGeneral", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal print settings dialog owned by frmMdiParent.
        /// </summary>
        public static void SettingsPrinting()   // Settings Printing
        {
            frmSettingsPrinting frmSettings = new frmSettingsPrinting();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings Printing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal price type settings dialog owned by frmMdiParent.
        /// </summary>
        public static void SettingsPriceType()   // Settings PriceTypes
        {
            frmSettingsPriceType frmSettings = new frmSettingsPriceType();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings PriceType", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal series settings dialog owned by frmMdiParent.
        /// </summary>
        public static void SettingsSeriesWise()   // Settings Series
        {
            frmSettingsSeries frmSettings = new frmSettingsSeries();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings Series Wise", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Modal inventory settings dialog owned by frmMdiParent.
        /// </summary>
        public static void SettingsInventory()     // Settings Inventory
        {
            frmSettingsInventory frmSettings = new frmSettingsInventory();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings Inventory", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal dialog for the remaining settings, owned by frmMdiParent.
        /// </summary>
        public static void SettingsOthers()         // Settings Others
        {
            frmSettingsOthers frmSettings = new frmSettingsOthers();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings Printing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Tax Online

        /// <summary>
        /// Modal online tax settings dialog owned by frmMdiParent.
        /// </summary>
        public static void SettingsTaxOnline()        // Tax Online Settings
        {
            frmSettingsGSPOnline frmSettings = new frmSettingsGSPOnline();
            try
            {
                frmSettings.ShowDialog(frmMdiParent);
                frmSettings.Dispose();      // for Mono: left to the finalizer, an owned dialog's Dispose lays out the owner off the UI thread and ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Settings GSP Online", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #endregion

        #region Sales

        #region Search Item and Batch Methods

        /// <summary>
        /// Call the general search popup to select an item
        /// </summary>
        static public long SearchItemBasic()
        {
            // Holds the chosen item number; 0 is returned when nothing is picked and on any error.
            long lngItemNumber=0;
            BLMstrItems blItemMaster = new BLMstrItems();

            try
            {
                BasicTools.UIL.frmSearchPopup frmSearchData = new BasicTools.UIL.frmSearchPopup();
                // The popup gets the full item search table from BLMstrItems before it is shown;
                // the pick comes back through lngMstrNumber.
                frmSearchData.dtDataSearch = blItemMaster.SearchDetails();

                frmSearchData.ShowDialog();
                // Convert.ToInt32 narrows the pick to int before it widens back to long; a value
                // outside the int range throws OverflowException, which the catch turns into a
                // return of 0.
                lngItemNumber = Convert.ToInt32(frmSearchData.lngMstrNumber);
                frmSearchData.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return lngItemNumber;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SearchItemBasic", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
        }

        /// <summary>
        /// Modal invoice recalculation dialog with no owner.
        /// </summary>
        static public void ServiceToolsRecalculateInvoice()
        {
            try
            {
                frmInvoiceRecalculate frmRecalculate = new frmInvoiceRecalculate();
                frmRecalculate.ShowDialog();
                frmRecalculate.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ServiceToolsRecalculateInvoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal price recalculation window inside the MDI parent.
        /// </summary>
        static public void ServiceToolsRecalculatePrice()
        {
            try
            {
                frmSalesPriceRecalculate frmRecalculate = new frmSalesPriceRecalculate();
                frmRecalculate.MdiParent = frmMdiParent;
                frmRecalculate.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ServiceToolsRecalculatePrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal scheme settings window.
        /// </summary>
        static public void SalesSchemeSettings()
        {
            frmSchemeSettings frmScheme = new frmSchemeSettings();
            try
            {
                frmScheme.MdiParent = frmMdiParent;
                frmScheme.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SalesSchemeSettings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal window for external device data.
        /// </summary>
        static public void ExternalDeviceData()
        {
            frmExternalDeviceData frmDeviceData = new frmExternalDeviceData();
            try
            {
                frmDeviceData.MdiParent = frmMdiParent;
                frmDeviceData.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ExternalDeviceData", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Picks the unit for boItem's item, writes it to boItem.UnitNumber and returns it. With
        /// more than one unit on file, the unit dialog is shown with boItem and the unit list, and
        /// the choice is read back from ItemBasic. With exactly one, that row's number, name and
        /// code are copied without asking. With none, the result is 0. Example: an item kept in
        /// pieces and boxes has two rows, so the dialog opens; an item with only pieces returns
        /// that row's number directly.
        /// </summary>
        static public int SearchItemUnits(BOMstrItemBatch boItem)
        {
            int intUnitNumber=0;

            DataTable dtItemUnits = new DataTable();
            frmSearchItemUnits frmUnits = new frmSearchItemUnits();

            try
            {
                // The table carries NumberColumn, NameColumn and CodeColumn, read below for the
                // single-unit case.
                dtItemUnits = new BLMstrItemUnits().ListItemUnits(boItem.ItemNumber);
                if (dtItemUnits.Rows.Count > 1)
                {
                    frmUnits.ItemBasic = boItem;
                    frmUnits.DataItemUnits = dtItemUnits;
                    frmUnits.ShowDialog();

                    // The choice is read from the form's ItemBasic after ShowDialog returns and
                    // before Dispose.
                    intUnitNumber = frmUnits.ItemBasic.UnitNumber;
                    frmUnits.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else if (dtItemUnits.Rows.Count == 0)
                {
                    // this is default unit number
                    intUnitNumber = 0;
                }
                else if (dtItemUnits.Rows.Count == 1)
                {
                    // Only the single-unit path copies the unit name and code onto boItem; the
                    // dialog path and the empty path set only the number.
                    intUnitNumber= BasicTools.BLL.BLCommon.UnboxInteger(dtItemUnits.Rows[0]["NumberColumn"]);
                    boItem.UnitName = BasicTools.BLL.BLCommon.UnboxString(dtItemUnits.Rows[0]["NameColumn"], 250);
                    boItem.UnitCode = BasicTools.BLL.BLCommon.UnboxString(dtItemUnits.Rows[0]["CodeColumn"], 250);
                }

                // Assigned on every successful path, including 0 for an item with no units, so a
                // unit left from an earlier item does not remain on boItem.
                boItem.UnitNumber = intUnitNumber;

                return intUnitNumber;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : SearchItemUnits", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // On error boItem.UnitNumber is left as it was and 0 is returned.
                return 0;
            }
        }

        /// <summary>
        /// Call the general search popup to select the batch
        /// </summary>
        static public long SearchItemBatch(BOMstrItemBatch boItem)
        {
            // Stays 0 when the item has no matching batch, and 0 is also returned on error.
            long lngBatchNumber=0;
            DataTable dtItemBatch = new DataTable();
            BLMstrItemBatch blItemBatch = new BLMstrItemBatch();

            try
            {
                // Batches are looked up from the details already held by boItem.
                dtItemBatch = blItemBatch.SeekItemDetails(boItem);
                
                // Several batches: the user picks one in the batch dialog and the batch number is
                // read back from its ItemBasic. The unit search further down is not run on this
                // path.
                if (dtItemBatch.Rows.Count > 1)
                {
                    frmSearchItemBatch frmBatch = new frmSearchItemBatch();
                    frmBatch.ItemBasic = boItem;
                    frmBatch.DataItemBatch = dtItemBatch;

                    frmBatch.ShowDialog();

                    lngBatchNumber = frmBatch.ItemBasic.BatchNumber;
                    int intUnitNumber = frmBatch.ItemBasic.UnitNumber;
                    frmBatch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    if (dtItemBatch.Rows.Count == 1)
                    {
                        // Exactly one batch is copied straight into boItem, replacing its batch
                        // columns; with zero rows boItem is left as it was and 0 is returned.
                        blItemBatch.ChangeTableToObject(dtItemBatch, boItem);
                        lngBatchNumber = boItem.BatchNumber;
                    }
                    // do the unit selection here

                    if (BOGeneralOption.MultipleUnits)
                    {
                        // With the multiple-units option on, the unit is chosen after the batch,
                        // which may open the unit dialog or copy the single unit into boItem.
                        SearchItemUnits(boItem);
                    }
                }

                return lngBatchNumber;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SearchItemBatch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
        }

        /// <summary>
        /// Call the general search popup to filter item and batch
        /// </summary>
        static public long SearchItemPlusPrice(BOMstrItemBatch boItem, DataTable dtItemBatch)
        {
            // The caller supplies the candidate rows. Only with more than one row does the dialog
            // open; with zero or one, nothing is shown and 0 is returned.
            long lngBatchNumber = 0;

            try
            {
                if (dtItemBatch.Rows.Count > 1)
                {
                    frmSearchItemPlusPrice frmSearchData = new frmSearchItemPlusPrice();
                    frmSearchData.ItemBasic = boItem;

                    frmSearchData.DataItemBatch = dtItemBatch;
                    frmSearchData.ShowDialog();
                    frmSearchData.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                    // The value returned is boItem.ItemNumber as it stands after the dialog, read
                    // from the object the caller passed in.
                    lngBatchNumber = boItem.ItemNumber;

                }

                return lngBatchNumber;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SearchItemBatch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }            

        }

        /// <summary>
        /// Delegates to the shared transaction tools, limited to the Inventory transaction group.
        /// </summary>
        static public void SeriesNextNumber()
        {
            try
            {
                TransTools.EAL.EATransTools.SeriesNextNumber(eTransTypeGroup.Inventory);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Series Next Number", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Create Master window

        /// <summary>
        /// Call create master window to create new item unit and return unit details
        /// </summary>
        static public MasterTools.BOL.BOMasterBasic CreateItemUnit()
        {
            // The returned BOMstrUnits is the instance created here, on success and on failure
            // alike; it is not handed to the dialog.
            BOMstrUnits objItemUnit = new BOMstrUnits();
            frmUnitMaster frmUnit = new frmUnitMaster();
            try
            {
                frmUnit.ShowDialog();
                frmUnit.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return objItemUnit;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateItemUnit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return objItemUnit;
            }
        }

        /// <summary>
        /// Chooses the item creation form by intMaster: 0 the full basic form, 1 the simple form, 2
        /// the details form, 3 the expense form, and any other value the simple form. Example:
        /// ItemCreation(7) behaves exactly like ItemCreation(1).
        /// </summary>
        static public void ItemCreation(int intMaster)
        {
            try
            {
                Form frmItem;
                if (intMaster == 0)
                {
                    // create new full item settings
                      frmItem = new frmItemCreationBasic();
                }
                else if( intMaster == 1)
                {
                    // create item while doing sales and purchase
                      frmItem = new frmItemCreationSimple();
                }
                else if(intMaster ==2)
                {
                      frmItem = new frmItemCreationDetails();
                }
                else if(intMaster ==3)
                {
                    frmItem = new frmItemCreationExpense();
                }
                else
                {
                      frmItem = new frmItemCreationSimple();
                }

                // Display mode depends on the number, not the form type: only 2 opens as a
                // non-modal MDI child, and all others are modal and disposed when closed.
                if (intMaster == 2)
                {
                    frmItem.MdiParent = frmMdiParent;
                    frmItem.Show();
                }
                else
                {
                    frmItem.ShowDialog();
                    frmItem.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateItemUnit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal batch creation dialog with no owner.
        /// </summary>
        static public void CreateItemBatch()
        {
            frmCreateItemBatch frmBatch = new frmCreateItemBatch();
            try
            {                
                frmBatch.ShowDialog();
                frmBatch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Create Item Batch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Modal price definition dialog.
        /// </summary>
        static public void PriceDefinition()
        {
            frmPriceDefinition frmDefinition = new frmPriceDefinition();
            try
            {
                frmDefinition.ShowDialog();
                frmDefinition.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Change Item Price", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal batch-level price definition dialog.
        /// </summary>
        static public void BatchPriceDefinition()
        {
            frmBatchPriceDefinition frmDefinition = new frmBatchPriceDefinition();
            try
            {
                frmDefinition.ShowDialog();
                frmDefinition.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Change Batch Price", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal batch rectification window.
        /// </summary>
        static public void BatchRectification()
        {
            frmBatchRectification frmRectify = new frmBatchRectification();
            try
            {
                frmRectify.MdiParent = frmMdiParent;
                frmRectify.Show(); ;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Batch Rectification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal item grouping window.
        /// </summary>
        static public void ItemGrouping()
        {
            frmItemGrouping frmGroup = new frmItemGrouping();
            try
            {
                frmGroup.MdiParent = frmMdiParent;
                frmGroup.Show(); ;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Item Grouping", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal batch grouping dialog.
        /// </summary>
        static public void GroupBatchSingle()
        {
            frmBatchGrouping frmSearchData = new frmBatchGrouping();
            try
            {
                frmSearchData.ShowDialog();
                frmSearchData.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "GroupBatchSingle", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Non-modal group type grouping window.
        /// </summary>
        static public void GroupTypeGrouping()
        {
            frmGroupTypeGrouping frmGroupType = new frmGroupTypeGrouping();
            try
            {
                frmGroupType.MdiParent = frmMdiParent;
                frmGroupType.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "GroupTypeGrouping", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Non-modal stock conversion window; errors go through BOError.ShowError here instead of a
        /// direct message box.
        /// </summary>
        static public void StockConversion()
        {
            frmTransStockConversion frmConvertion = new frmTransStockConversion();
            try
            {
                frmConvertion.MdiParent = frmMdiParent;
                frmConvertion.Show();
            }
            catch (Exception Ex)
            {
                BOError.ShowError(Ex, "Process Stock Convertion");
            }
        }

        /// <summary>
        /// Asks for confirmation, saves boBatch as a new batch only on Yes and returns the save
        /// result; No returns false without saving. After the save the shared objErr is refreshed
        /// from MasterTools.BLL.BLMaster.objErr, and a non-zero ErrorNumber is shown as an
        /// information message while the save result is still returned.
        /// </summary>
        static public bool CreateNewItemBatch(BOMstrItemBatch boBatch)
        {
            bool blnBatchSaved = false;

            try
            {
                DialogResult drYesNo = MessageBox.Show("Do you want to create new item batch", "CreateItemBatch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drYesNo == DialogResult.Yes)
                {
                    blnBatchSaved = new BLMstrItemBatch().SaveDetails(boBatch);
                    // The error state comes from BLMaster, not from the BLMstrItemBatch instance
                    // that did the save.
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    if (objErr.ErrorNumber != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(objErr.ErrorMessage, "CreateItemBatch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }

                return blnBatchSaved;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateNewItemBatch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Same confirm, save and error-report sequence as CreateNewItemBatch, with prompts for MRP
        /// batches; both end in BLMstrItemBatch.SaveDetails.
        /// </summary>
        static public bool CreateNewMRPBatch(BOMstrItemBatch boBatch)
        {
            bool blnBatchSaved = false;
            BLMstrItemBatch blItemBatch = new BLMstrItemBatch();

            try
            {
                DialogResult drYesNo = MessageBox.Show("Do you want to create new MRP batch", "CreateMRPBatch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drYesNo == DialogResult.Yes)
                {
                    blnBatchSaved = blItemBatch.SaveDetails(boBatch);
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    if (objErr.ErrorNumber != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(objErr.ErrorMessage, "CreateMRPBatch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }

                return blnBatchSaved;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateNewMRPBatch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Creates a default batch for lngItemNumber only when multiple batches are enabled and the
        /// item batch type option equals BATCHSINGLE. Under other settings nothing is saved and
        /// false is returned, so false alone does not mean the save failed.
        /// </summary>
        static public bool CreateDefaultBatch(long lngItemNumber)
        {
            bool blnBatchSaved = false;
            
            try
            {
                // note: dont do if batch type item
                if (BOGeneralOption.MultipleBatch && BOGeneralOption.ItemBatchType == (byte)eBatchType.BATCHSINGLE)
                {
                    BLMstrItemBatch blItemBatch = new BLMstrItemBatch();
                    blnBatchSaved = blItemBatch.CreateDefaultBatch(lngItemNumber);
                }

                return blnBatchSaved;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateDefaultBatch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Stamps the price with the batch's item, unit and batch numbers before saving, so the
        /// saved price is keyed to that batch whatever keys boPrice held before. boPrice is changed
        /// in place, and the caller sees the new keys afterwards. No confirmation is asked, unlike
        /// the batch creators.
        /// </summary>
        static public bool CreateNewBatchPrice(BOMstrItemBatch boBatch , BOMstrItemPrice boPrice)
        {
            bool blnPriceSaved = false;
            BLMstrItemPrice blItemPrice = new BLMstrItemPrice();
            try
            {
                boPrice.ItemNumber = boBatch.ItemNumber;
                boPrice.UnitNumber = boBatch.UnitNumber;
                boPrice.BatchNumber = boBatch.BatchNumber;

                blnPriceSaved = blItemPrice.SaveDetails(boPrice);

                return blnPriceSaved;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateNewBatchPrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Shows the HSN master dialog modally and returns a new empty BOMstrHSNCode created here,
        /// on success and on failure alike.
        /// </summary>
        static public MasterTools.BOL.BOMasterBasic CreateHSNMaster()
        {
            GeneralTools.BOL.BOMstrHSNCode boHSN = new GeneralTools.BOL.BOMstrHSNCode();
            GeneralTools.UIL.frmHSNMaster frmHSNMaster = new GeneralTools.UIL.frmHSNMaster();
            try
            {
                frmHSNMaster.ShowDialog();
                frmHSNMaster.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return boHSN;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateHSNMaster", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return boHSN;
            }
        }

        /// <summary>
        /// On Yes, saves the code and, only if that succeeds, links the item in
        /// boHSNCode.ItemNumber to the code's Number. The shared error object is then refreshed
        /// from BLMaster and a non-zero error is shown. Returns the save result; No returns false
        /// and writes nothing.
        /// </summary>
        static public bool CreateHSNCode(GeneralTools.BOL.BOMstrHSNCode boHSNCode)
        {
            bool blnHSNCodeSaved = false;
            GeneralTools.BLL.BLMstrHSNCode blHSNCode = new GeneralTools.BLL.BLMstrHSNCode();
            try
            {
                DialogResult drYesNo = MessageBox.Show("Do you want to create new HSN Code", "CreateHSNCode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drYesNo == DialogResult.Yes)
                {
                    // code to be call create HSN Code
                    blnHSNCodeSaved = blHSNCode.SaveDetails(boHSNCode);

                    if (blnHSNCodeSaved)
                    {
                        // Runs only after a successful save; when the save fails the item keeps
                        // its previous code.
                        blHSNCode.UpdateHSNCodeItem(boHSNCode.ItemNumber, boHSNCode.Number);
                    }

                    objErr = MasterTools.BLL.BLMaster.objErr;
                    if (objErr.ErrorNumber != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(objErr.ErrorMessage, "CreateHSNCode", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
                return blnHSNCodeSaved;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateHSNCode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Opens the ledger creation dialog for the Salesman group. The ledger number from that
        /// dialog is not passed on: the result is a new empty BOMstrLedger, or null if an exception
        /// reaches the catch.
        /// </summary>
        static public MasterTools.BOL.BOMasterBasic CreateSalesman()
        {
            Accounts.BOL.BOMstrLedger objSManMaster = new Accounts.BOL.BOMstrLedger();
            try
            {
                CreateLedger(Accounts.BOL.eAccGroups.Salesman);

                return objSManMaster;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateSalesman", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// The dialog is always opened for the Agents group, whatever enmAccGroup holds, and a new
        /// empty ledger object is returned.
        /// </summary>
        static public MasterTools.BOL.BOMasterBasic CreateAgents(Accounts.BOL.eAccGroups enmAccGroup)
        {
            Accounts.BOL.BOMstrLedger objLedger = new Accounts.BOL.BOMstrLedger();
            try
            {
                // create ledger under agents
                CreateLedger(Accounts.BOL.eAccGroups.Agents);
                return objLedger;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateAgents", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Call create ledger window to create customer or supplier and return ledger number
        /// </summary>
        static private long CreateLedger(Accounts.BOL.eAccGroups enmAccGroup)
        {
            // Stays 0 if the form throws; otherwise it becomes whatever LedgerNumber holds when
            // the dialog closes.
            long lngLedgerNumber = 0;
            frmCreateCustomer frmLedger = new frmCreateCustomer();
            Accounts.BOL.BOMstrLedger boLedger = new Accounts.BOL.BOMstrLedger();
            
            try
            {
                // The group is assigned before ShowDialog so the form opens under that account
                // group.
                frmLedger.LedgerGroupNumber = (int)enmAccGroup;
                frmLedger.ShowDialog();
                // Read after the modal dialog closes and before Dispose, while the form's values
                // are still available.
                lngLedgerNumber = frmLedger.LedgerNumber;
                frmLedger.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return lngLedgerNumber;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateLedger", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
        }

        #endregion

        #region Show Sales Transaction window

        /// <summary>
        /// Routes a transaction type to its opener. Physical stock, stock adjust and damage items
        /// go to StockTransaction; sales, sales return, quotation and sales order go to
        /// SalesTransaction; purchase, purchase return, purchase order, stock inward, stock outward
        /// and goods receive note go to PurchaseTransaction. Any other type, delivery note
        /// included, matches no case and nothing opens. A non-zero lngHeadNumber is passed on so
        /// the new window loads that saved transaction.
        /// </summary>
        static public void ShowItemTransaction(int intTransType, long lngHeadNumber = 0)
        {
            int intTransGroup = 0;
            try
            {
                // The wait cursor covers the whole dispatch and is restored in finally even when
                // an opener throws.
                Cursor.Current = Cursors.WaitCursor;
                intTransGroup = intTransType;
                switch (intTransGroup)
                {
                    case (int)eTransType.PHYSICALSTOCK:                 // physical stock
                    case (int)eTransType.STOCKADJUST:                   // stock adjust
                    case (int)eTransType.DAMAGEITEMS:                    // Damage Stock
                        StockTransaction(intTransType, lngHeadNumber);
                        break;
                    case (int)eTransType.SALES:                         // sales
                    case (int)eTransType.SALESRETURN:                   // sales return
                    case (int)eTransType.QUOTATION:                     // quotation
                    case (int)eTransType.SALESORDER:                    // sales order
                        SalesTransaction(intTransType, lngHeadNumber);
                        break;
                    case (int)eTransType.PURCHASE:                      // purchase
                    case (int)eTransType.PURCHASERETURN:                // purchase return
                    case (int)eTransType.PURCHASEORDER:                 // purchase order
                    case (int)eTransType.STOCKINWARD:                   // stock Inward
                    case (int)eTransType.STOCKOUTWARD:                  // stock outward
                    case (int)eTransType.GOODSRECEIVENOTE:              // goods receive note
                        PurchaseTransaction(intTransType, lngHeadNumber);
                        break;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Show Item Transaction", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the item column settings for the chosen stock type into the matching static field
        /// on BOTransInventoryHead, creates a stock entry window with the matching head object, and
        /// shows it only if the user has a non-zero privilege value for that head. Settings are
        /// reread on each call, so changes made in the column settings dialog apply to windows
        /// opened later. Unknown types return before any window is built.
        /// </summary>
        static public void StockTransaction(int intTransType, long lngHeadNumber = 0)
        {
            frmTransStockEntry frmTrans;
            BLConfigSettingsColumn blConfigSetColumn = new BLConfigSettingsColumn();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                switch (intTransType)
                {
                    case (int)eTransType.PHYSICALSTOCK:                 // physical stock
                        BOTransInventoryHead.ColumnSettingsPhysicalStock = new BOSettingsInventory();
                        // Only the Items column set is loaded for stock types; the sales and
                        // purchase openers also load Invoice and Service sets and print settings.
                        BOTransInventoryHead.ColumnSettingsPhysicalStock.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.PHYSICALSTOCK, eInvOptColType.Items);
                        frmTrans = new frmTransStockEntry();                                    
                        frmTrans.boMain = new BOTransPhysicalStockHead();
                        break;
                    case (int)eTransType.STOCKADJUST:                   // stock adjust
                        BOTransInventoryHead.ColumnSettingsStockAdjust = new BOSettingsInventory();
                        BOTransInventoryHead.ColumnSettingsStockAdjust.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.STOCKADJUST, eInvOptColType.Items);
                        frmTrans = new frmTransStockEntry();
                        frmTrans.boMain = new BOTransStockAdjustHead();
                        break;
                    case (int)eTransType.DAMAGEITEMS:                    // Damage Stock
                        BOTransInventoryHead.ColumnSettingsDamageStock = new BOSettingsInventory();
                        BOTransInventoryHead.ColumnSettingsDamageStock.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.DAMAGEITEMS, eInvOptColType.Items);
                        frmTrans = new frmTransStockEntry();
                        frmTrans.boMain = new BOTransDamageStockHead();
                        break;
                    default:
                        // Returns from inside try, so finally still restores the cursor.
                        return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // The privilege number comes from the head object chosen above, so each type is
                // checked against its own privilege; the value is stored on that head.
                frmTrans.boMain.PrivilegeValue = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BasicTools.BOL.BOGlobal.UserNumber, frmTrans.boMain.PrivilegeNumber);
                // A value of 0 means no privilege: the window is never shown and the user is told
                // to ask the administrator, though the settings above were already reloaded.
                if (BasicTools.BLL.BLCommon.UnboxLongInt(frmTrans.boMain.PrivilegeValue) != 0)
                {
                    frmTrans.MdiParent = frmMdiParent;
                    frmTrans.Show();
                    // Show comes first and FindDetails second, so the window is on screen before a
                    // saved transaction is loaded into it; 0 leaves it empty for a new entry.
                    if (lngHeadNumber != 0)
                    {
                        frmTrans.FindDetails(lngHeadNumber);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No user privileges assigned for this transaction\n" + "Ask your administrator to grant you the required privileges", "User Privileges", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Stock Transaction", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Non-modal opening stock window; finally resets the cursor even though this method never
        /// changes it.
        /// </summary>
        static public void ItemStockOpening()
        {
            frmItemStockOpening frmStockOpening;
            try
            {
                frmStockOpening = new frmItemStockOpening();
                frmStockOpening.MdiParent = frmMdiParent;
                frmStockOpening.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : Opening Stock", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// For each sales-side type, reloads the Invoice, Items and Service column settings and the
        /// print settings into the matching static fields on BOTransSalesGroupHead, then builds a
        /// sales entry window with its own counter, head object and option set. The privilege
        /// check, MDI attachment and optional record loading follow as in StockTransaction, and
        /// both status labels are passed in. Any other type shows an Invalid transaction type
        /// message and returns.
        /// </summary>
        static public void SalesTransaction(int intTransType, long lngHeadNumber = 0)
        {
            frmTransSalesEntry frmTrans;
            BLConfigSettingsColumn blConfigSetColumn = new BLConfigSettingsColumn();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                switch (intTransType)
                {
                    case (int)eTransType.SALES:                         // sales
                        BOTransSalesGroupHead.ColumnSettingsSales = new BOSettingsInventory();
                        // Three column sets per type: Invoice, Items and Service, each read
                        // separately for the same transaction type.
                        BOTransSalesGroupHead.ColumnSettingsSales.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.SALES, eInvOptColType.Invoice);
                        BOTransSalesGroupHead.ColumnSettingsSales.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.SALES, eInvOptColType.Items);
                        BOTransSalesGroupHead.ColumnSettingsSales.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.SALES, eInvOptColType.Service);
                        BOTransSalesGroupHead.PrintSettingsSales = new BLConfigSettingsPrint().FindDetails((int)eTransType.SALES, 0);         
                        frmTrans = new frmTransSalesEntry();

                        Cursor.Current = Cursors.WaitCursor;

                        // Numbers this window among sales windows opened in the session: 1, then
                        // 2, and so on. The counter advances even if the privilege check later
                        // keeps the window from showing.
                        frmTrans.FormCount = bytWinCountSales++;
                        frmTrans.boHead = new BOTransSalesHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.Sales;
                        break;
                    case (int)eTransType.SALESRETURN:                   // sales return
                        BOTransSalesGroupHead.ColumnSettingsSalesReturn = new BOSettingsInventory();
                        BOTransSalesGroupHead.ColumnSettingsSalesReturn.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.SALESRETURN, eInvOptColType.Invoice);
                        BOTransSalesGroupHead.ColumnSettingsSalesReturn.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.SALESRETURN, eInvOptColType.Items);
                        BOTransSalesGroupHead.ColumnSettingsSalesReturn.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.SALESRETURN, eInvOptColType.Service);
                        BOTransSalesGroupHead.PrintSettingsSalesReturn = new BLConfigSettingsPrint().FindDetails((int)eTransType.SALESRETURN, 0);         
                        frmTrans = new frmTransSalesEntry();

                        Cursor.Current = Cursors.WaitCursor;

                        // Sales returns, quotations, sales orders and delivery notes each keep
                        // their own counter, so their numbering is independent of sales.
                        frmTrans.FormCount = bytWinCountSalesReturn++;
                        frmTrans.boHead = new BOTransSalesReturnHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.SalesReturn;
                        break;
                    case (int)eTransType.QUOTATION:                     // quotation
                        BOTransSalesGroupHead.ColumnSettingsQuotation = new BOSettingsInventory();
                        BOTransSalesGroupHead.ColumnSettingsQuotation.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.QUOTATION, eInvOptColType.Invoice);
                        BOTransSalesGroupHead.ColumnSettingsQuotation.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.QUOTATION, eInvOptColType.Items);
                        BOTransSalesGroupHead.ColumnSettingsQuotation.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.QUOTATION, eInvOptColType.Service);
                        BOTransSalesGroupHead.PrintSettingsQuotation = new BLConfigSettingsPrint().FindDetails((int)eTransType.QUOTATION, 0);         
                        frmTrans = new frmTransSalesEntry();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountQuotation++;
                        frmTrans.boHead = new BOTransQuotationHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.Quotation;
                        break;
                    case (int)eTransType.SALESORDER:                    // sales order
                        BOTransSalesGroupHead.ColumnSettingsSalesOrder = new BOSettingsInventory();
                        BOTransSalesGroupHead.ColumnSettingsSalesOrder.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.SALESORDER, eInvOptColType.Invoice);
                        BOTransSalesGroupHead.ColumnSettingsSalesOrder.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.SALESORDER, eInvOptColType.Items);
                        BOTransSalesGroupHead.ColumnSettingsSalesOrder.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.SALESORDER, eInvOptColType.Service);
                        BOTransSalesGroupHead.PrintSettingsSalesOrder = new BLConfigSettingsPrint().FindDetails((int)eTransType.SALESORDER, 0);
                        frmTrans = new frmTransSalesEntry();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountSalesOrder++;
                        frmTrans.boHead = new BOTransSalesOrderHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.SalesOrder;
                        break;
                    // Delivery notes are handled here, but ShowItemTransaction has no case for
                    // them, so they open only through a direct call.
                    case (int)eTransType.DELIVERYNOTE:                    // Delivery Note
                        BOTransSalesGroupHead.ColumnSettingsDeliveryNote = new BOSettingsInventory();
                        BOTransSalesGroupHead.ColumnSettingsDeliveryNote.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.DELIVERYNOTE, eInvOptColType.Invoice);
                        BOTransSalesGroupHead.ColumnSettingsDeliveryNote.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.DELIVERYNOTE, eInvOptColType.Items);
                        BOTransSalesGroupHead.ColumnSettingsDeliveryNote.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.DELIVERYNOTE, eInvOptColType.Service);
                        BOTransSalesGroupHead.PrintSettingsDeliveryNote = new BLConfigSettingsPrint().FindDetails((int)eTransType.DELIVERYNOTE, 0);
                        frmTrans = new frmTransSalesEntry();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountDeliveryNote++;
                        frmTrans.boHead = new BOTransDeliveryNoteHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.DeliveryNote;
                        break;
                    default:
                        // Unknown type: message and return; finally still restores the cursor.
                        MessageBox.Show("Invalid transaction type", "Sales Category Transaction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // Same privilege rule as the stock windows: a zero value blocks the window.
                frmTrans.boHead.PrivilegeValue = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BasicTools.BOL.BOGlobal.UserNumber, frmTrans.boHead.PrivilegeNumber);
                if (BasicTools.BLL.BLCommon.UnboxLongInt(frmTrans.boHead.PrivilegeValue) != 0)
                {
                    frmTrans.MdiParent = frmMdiParent;
                    // The help and main labels are the shared ones the host assigned to this
                    // class.
                    frmTrans.lblStatus = tsStatusHelp;
                    frmTrans.lblStatusMain = tsStatusMain;
                    frmTrans.Show();
                    if (lngHeadNumber != 0)
                    {
                        frmTrans.FindDetails(lngHeadNumber);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No user privileges assigned for this transaction\n" + "Ask your administrator to grant you the required privileges", "User Privileges", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : SalesTransaction", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Purchase-side counterpart of SalesTransaction for purchase, purchase return, purchase
        /// order, stock inward, stock outward and goods receive note, storing settings on
        /// BOTransPurchaseGroupHead. Purchase windows get no FormCount, so no counter is kept for
        /// them.
        /// </summary>
        static public void PurchaseTransaction(int intTransType, long lngHeadNumber = 0)
        {
            frmTransItemPurchase frmTrans;
            BLConfigSettingsColumn blConfigSetColumn = new BLConfigSettingsColumn();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                switch (intTransType)
                {
                    case (int)eTransType.PURCHASE:                      // purchase
                        BOTransPurchaseGroupHead.ColumnSettingsPurchase = new BOSettingsInventory();
                        BOTransPurchaseGroupHead.ColumnSettingsPurchase.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.PURCHASE, eInvOptColType.Invoice);
                        BOTransPurchaseGroupHead.ColumnSettingsPurchase.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.PURCHASE, eInvOptColType.Items);
                        BOTransPurchaseGroupHead.ColumnSettingsPurchase.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.PURCHASE, eInvOptColType.Service);
                        BOTransPurchaseGroupHead.PrintSettingsPurchase = new BLConfigSettingsPrint().FindDetails((int)eTransType.PURCHASE, 0);
                        frmTrans = new frmTransItemPurchase();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.boHead = new BOTransPurchaseHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.Purchase;
                        break;
                    case (int)eTransType.PURCHASERETURN:                // purchase return
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn = new BOSettingsInventory();
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.PURCHASERETURN, eInvOptColType.Invoice);
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.PURCHASERETURN, eInvOptColType.Items);
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.PURCHASERETURN, eInvOptColType.Service);
                        BOTransPurchaseGroupHead.PrintSettingsPurchaseReturn = new BLConfigSettingsPrint().FindDetails((int)eTransType.PURCHASERETURN, 0);
                        frmTrans = new frmTransItemPurchase();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.boHead = new BOTransPurchReturnHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.PurchaseReturn;
                        break;
                    case (int)eTransType.PURCHASEORDER:                 // purchase order
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder = new BOSettingsInventory();
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.PURCHASEORDER, eInvOptColType.Invoice);
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.PURCHASEORDER, eInvOptColType.Items);
                        BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.PURCHASEORDER, eInvOptColType.Service);
                        BOTransPurchaseGroupHead.PrintSettingsPurchaseOrder = new BLConfigSettingsPrint().FindDetails((int)eTransType.PURCHASEORDER, 0);
                        frmTrans = new frmTransItemPurchase();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.boHead = new BOTransPurchOrderHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.PurchaseOrder;
                        break;
                    case (int)eTransType.STOCKINWARD:                   // stock Inward
                        // Stock inward and outward keep their settings in the TransferInward and
                        // TransferOutward fields.
                        BOTransPurchaseGroupHead.ColumnSettingsTransferInward = new BOSettingsInventory();
                        BOTransPurchaseGroupHead.ColumnSettingsTransferInward.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.STOCKINWARD, eInvOptColType.Invoice);
                        BOTransPurchaseGroupHead.ColumnSettingsTransferInward.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.STOCKINWARD, eInvOptColType.Items);
                        BOTransPurchaseGroupHead.ColumnSettingsTransferInward.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.STOCKINWARD, eInvOptColType.Service);
                        BOTransPurchaseGroupHead.PrintSettingsTransferInward = new BLConfigSettingsPrint().FindDetails((int)eTransType.STOCKINWARD, 0);
                        frmTrans = new frmTransItemPurchase();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.boHead = new BOTransStockInwardHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.StockInward;
                        break;
                    case (int)eTransType.STOCKOUTWARD:                  // stock outward
                        BOTransPurchaseGroupHead.ColumnSettingsTransferOutward = new BOSettingsInventory();
                        BOTransPurchaseGroupHead.ColumnSettingsTransferOutward.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.STOCKOUTWARD, eInvOptColType.Invoice);
                        BOTransPurchaseGroupHead.ColumnSettingsTransferOutward.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.STOCKOUTWARD, eInvOptColType.Items);
                        BOTransPurchaseGroupHead.ColumnSettingsTransferOutward.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.STOCKOUTWARD, eInvOptColType.Service);
                        BOTransPurchaseGroupHead.PrintSettingsTransferOutward = new BLConfigSettingsPrint().FindDetails((int)eTransType.STOCKOUTWARD, 0);
                        frmTrans = new frmTransItemPurchase();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.boHead = new BOTransStockOutwardHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.StockOutward;
                        break;
                    case (int)eTransType.GOODSRECEIVENOTE:              // goods receive note
                        BOTransPurchaseGroupHead.ColumnSettingsGoodsReceiveNote = new BOSettingsInventory();
                        BOTransPurchaseGroupHead.ColumnSettingsGoodsReceiveNote.SettingsInvoice = blConfigSetColumn.FindDetails((int)eTransType.GOODSRECEIVENOTE, eInvOptColType.Invoice);
                        BOTransPurchaseGroupHead.ColumnSettingsGoodsReceiveNote.SettingsDetails = blConfigSetColumn.FindDetails((int)eTransType.GOODSRECEIVENOTE, eInvOptColType.Items);
                        BOTransPurchaseGroupHead.ColumnSettingsGoodsReceiveNote.SettingsService = blConfigSetColumn.FindDetails((int)eTransType.GOODSRECEIVENOTE, eInvOptColType.Service);
                        BOTransPurchaseGroupHead.PrintSettingsGoodsReceiveNote = new BLConfigSettingsPrint().FindDetails((int)eTransType.GOODSRECEIVENOTE, 0);
                        frmTrans = new frmTransItemPurchase();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.boHead = new BOTransGoodsReceiveHead();
                        frmTrans.boOption = Inventory.BOL.OptionInventory.GoodsReceiveNote;
                        break;
                    default:
                        MessageBox.Show("Invalid transaction type", "Purchase Category Transaction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // The privilege check, MDI attachment and record loading below match the sales
                // opener step for step.
                frmTrans.boHead.PrivilegeValue = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BasicTools.BOL.BOGlobal.UserNumber, frmTrans.boHead.PrivilegeNumber);
                if (BasicTools.BLL.BLCommon.UnboxLongInt(frmTrans.boHead.PrivilegeValue) != 0)
                {
                    frmTrans.MdiParent = frmMdiParent;
                    frmTrans.lblStatus = tsStatusHelp;
                    frmTrans.lblStatusMain = tsStatusMain;
                    frmTrans.Show();
                    if (lngHeadNumber != 0)
                    {
                        frmTrans.FindDetails(lngHeadNumber);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No user privileges assigned for this transaction\n" + "Ask your administrator to grant you the required privileges", "User Privileges", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : PurchaseTransaction", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Source Report, data related links

        /// <summary>
        /// Implicitly register show report source event...
        /// </summary>
        static public void ShowReportSource(TransTools.BOL.BOReportSource boSource)
        {
            // Drill-down handler given as dlgRptSource to every report window opened here.
            // ReportNumber decides the action: 0 means the row points to a transaction, which is
            // reopened; any other value opens that report. Groups other than Accounts and
            // Inventory are ignored.
            int intReportGroup = 0, intReportNumber = 0, intTransTypeNumber = 0, intReportType = 0;
            long lngTransHeadNumber = 0, lngKeyNumber = 0;

            try
            {
                intReportGroup = BLCommon.UnboxInteger(boSource.ReportGroup);
                intReportNumber = boSource.ReportNumber;
                intTransTypeNumber = boSource.TransTypeNumber;
                lngTransHeadNumber = boSource.TransHeadNumber;
                intReportType = boSource.ReportTypeNumber;
                lngKeyNumber = boSource.ReportKeyNumber;

                if (intReportNumber == 0)
                {
                    switch (intReportGroup)
                    {
                        case (int)eReportGroup.ACCOUNTS:
                            // Accounts group: a type between CASHPAYMENT and OPENINGSTOCK
                            // inclusive, in the enum's numeric order, is an account voucher and
                            // opens in the Accounts module; any other type is treated as an
                            // inventory transaction and goes through ShowItemTransaction.
                            if (intTransTypeNumber >= (int)eAccTransactionType.CASHPAYMENT && intTransTypeNumber <= (int)eAccTransactionType.OPENINGSTOCK)
                            {
                                // launch account type transactions here
                                Accounts.EAL.EAAccounts.AccountTransaction(intTransTypeNumber, lngTransHeadNumber);
                            }
                            else
                            {
                                // launch inventory type transactions here
                                ShowItemTransaction(intTransTypeNumber, lngTransHeadNumber);
                            }
                            break;
                        case (int)eReportGroup.INVENTORY:
                            // Inventory rows may carry no transaction type; the report type number
                            // is used instead. Example: TransTypeNumber 0 with ReportTypeNumber
                            // equal to SALES opens a sales window loaded with TransHeadNumber.
                            if (intTransTypeNumber == 0)
                            {
                                // get the report type here and change the logic accordinly
                                intTransTypeNumber = intReportType;
                            }
                            ShowItemTransaction(intTransTypeNumber, lngTransHeadNumber);
                            break;
                    }
                }
                else
                {
                    // Non-zero report number: the row leads to another report, handed to the
                    // Accounts module for accounts reports and to ShowSource for inventory ones.
                    switch (intReportGroup)
                    {
                        case (int)eReportGroup.ACCOUNTS:
                            Accounts.EAL.EAAccounts.ShowSource(boSource);
                            break;
                        case (int)eReportGroup.INVENTORY:
                            ShowSource(boSource);
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowReportSource", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
       
        /// <summary>
        /// Opens a general report for boSource.ReportNumber, keyed on the master the user clicked.
        /// Because dlgRptSource is ShowReportSource again, the user can keep drilling from the new
        /// report.
        /// </summary>
        static public void ShowSource(TransTools.BOL.BOReportSource boSource)
        {
            TransTools.UIL.frmGeneralReports frmReports = new TransTools.UIL.frmGeneralReports();
            try
            {
                // Copies the master key number and name into the report key before the window
                // receives boSource; boSource itself is changed, so the caller's object holds the
                // new key afterwards.
                boSource.ReportKeyNumber = boSource.MasterKeyNumber;
                boSource.ReportKeyName = boSource.MasterKeyName;

                frmReports.ReportNumber = boSource.ReportNumber;
                frmReports.ReportSource = boSource;

                frmReports.MdiParent = frmMdiParent;
                frmReports.dlgRptSource = ShowReportSource;
                frmReports.blReport = new BLReportInventory();
                frmReports.Show();
                frmReports.WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowSource", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Frequently Called Methods

        /// <summary>
        /// Call the payment popup window to enter the credit card amount, last 4 digit and card type
        /// </summary>
        static public bool ShowCardPayment(ref BOPaymentPopup CashTender)
        {
            // The caller's CashTender is replaced only when the payment dialog reports
            // PaymentAccepted; any error returns false with CashTender unchanged.
            bool blnPaymentAccepted = false;

            frmCounterPayment frmPay = new frmCounterPayment();
            try
            {
                frmPay.CashTender = CashTender;    
                // Owned by frmMdiParent, so the dialog stays above the main window while it is
                // open.
                frmPay.ShowDialog(frmMdiParent);
                blnPaymentAccepted = frmPay.PaymentAccepted;
                if (blnPaymentAccepted)
                {
                    // Through ref, the caller gets back the form's CashTender reference, even if
                    // the form replaced the object it was given.
                    CashTender = frmPay.CashTender;                         // get cash tender details
                }
                frmPay.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                
                return blnPaymentAccepted;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowCardPayment", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Call the payment popup window to enter the finance amount, bank, employee, tenure, downpayment  
        /// </summary>
        static public bool ShowFinancePayment(ref BOFinancePayment FinPayment)
        {
            // Same accept-then-copy pattern for finance details, using the POS finance form;
            // FinPayment is replaced only when accepted.
            bool blnPaymentAccepted = false;

            POS.frmFinancePayment frmPay = new POS.frmFinancePayment();
            try
            {
                frmPay.FinPayment = FinPayment;                             // set cash tender object
                frmPay.ShowDialog(frmMdiParent);
                // Read after the dialog closes; a declined or cancelled popup leaves the caller's
                // reference as it was.
                blnPaymentAccepted = frmPay.PaymentAccepted;
                if (blnPaymentAccepted)
                {
                    FinPayment = frmPay.FinPayment;                         // get cash tender details
                }
                frmPay.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return blnPaymentAccepted;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowFinancePayment", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Counter payment popup from the SalesCounter module. Besides the tender object it
        /// receives the amount due from CashTender.TransactionAmount, so a null CashTender throws
        /// here and the method returns false without showing anything.
        /// </summary>
        static public bool ShowPaymentPopup(ref BOPaymentPopup CashTender)
        {
            bool blnPaymentAccepted = false;

            SalesCounter.UIL.frmCounterPayment frmPayment = new SalesCounter.UIL.frmCounterPayment();
            try
            {
                frmPayment.CashTender = CashTender;  
                frmPayment.TransactionAmount = CashTender.TransactionAmount;
                frmPayment.ShowDialog(frmMdiParent);
                blnPaymentAccepted = frmPayment.PaymentAccepted;
                if (blnPaymentAccepted)
                {
                    CashTender = frmPayment.CashTender;                         // get cash tender details
                }
                frmPayment.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return blnPaymentAccepted;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowPaymentPopup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Multiple-tender popup from the POS namespace; ShowMultiplePayment below does the same
        /// with the frmMultiplePayment resolved through this file's usings.
        /// </summary>
        static public bool ShowPOSMultiplePayment(ref BOPaymentPopup CashTender)
        {
            bool blnPaymentAccepted = false;

            POS.frmMultiplePayment frmMultiPay = new POS.frmMultiplePayment();
            try
            {
                frmMultiPay.CashTender = CashTender;
                frmMultiPay.ShowDialog(frmMdiParent);
                blnPaymentAccepted = frmMultiPay.PaymentAccepted;
                if (blnPaymentAccepted)
                {
                    CashTender = frmMultiPay.CashTender;                    // get cash tender details
                }
                frmMultiPay.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return blnPaymentAccepted;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowMultiplePayment", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Same flow as ShowPOSMultiplePayment: tender in, dialog owned by frmMdiParent, tender
        /// copied back only when accepted.
        /// </summary>
        static public bool ShowMultiplePayment(ref BOPaymentPopup CashTender)
        {
            bool blnPaymentAccepted = false;

            frmMultiplePayment frmMultiPay = new frmMultiplePayment();
            try
            {
                frmMultiPay.CashTender = CashTender;
                frmMultiPay.ShowDialog(frmMdiParent);
                blnPaymentAccepted = frmMultiPay.PaymentAccepted;
                if (blnPaymentAccepted)
                {
                    CashTender = frmMultiPay.CashTender;                    // get cash tender details
                }
                frmMultiPay.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return blnPaymentAccepted;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ShowMultiplePayment", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        #endregion

        #region Purchase Transaction window

        /// <summary>
        /// Hands the price update object to the inward price window and shows it non-modally, so
        /// the call returns before the user finishes and the form keeps boUpdate after that.
        /// </summary>
        static public void PurchaseItemPrice(BOItemPriceUpdate boUpdate)
        {
            frmInwardItemPrice frmPrice = new frmInwardItemPrice();
            try
            {
                frmPrice.boUpdate = boUpdate;
                frmPrice.MdiParent = frmMdiParent;
                frmPrice.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : PurchaseItemPrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same hand-over as PurchaseItemPrice, with the label printing window receiving boUpdate.
        /// </summary>
        static public void BarCodePrinting(BOItemPriceUpdate boUpdate)
        {
            frmBarCodePrinting frmBarPrint = new frmBarCodePrinting();
            try
            {
                frmBarPrint.boUpdate = boUpdate;
                frmBarPrint.MdiParent = frmMdiParent;
                frmBarPrint.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : BarCodePrinting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Modal bar code settings dialog with no owner.
        /// </summary>
        static public void BarCodeSettings()
        {
            frmSettingsBarCode frmBarCode = new frmSettingsBarCode();
            try
            {
                frmBarCode.ShowDialog();
                frmBarCode.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : BarCodeSettings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Call re-post transaction window to Re-post the transactions
        /// </summary>
        static public void RepostTransaction()
        {
            // Modal dialog; the call returns only after the reposting window closes.
            frmRepostTransaction frmRepost = new frmRepostTransaction();
            try
            {
                frmRepost.ShowDialog();
                frmRepost.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : RepostTransaction", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        #endregion

        #region Application Related Process

        /// <summary>
        /// After a first confirmation, writes the update file list, makes sure the updater program
        /// is present (downloading it into the startup folder when missing), asks a second time,
        /// then exits this application and starts the updater. Answering No at the first prompt
        /// does nothing; at the second, only the list file has been written.
        /// </summary>
        static public void UpdateApplication()
        {
            byte bytrslt = 0;
            string strFilePath = "";
            DataTable dtProductDevice = new DataTable();

            BLUpdateApplication blUpdateApp = new BLUpdateApplication();
            BLUpdateDesigns blUpdateDesign = new BLUpdateDesigns();

            try
            {
                if (MessageBox.Show("Are you sure to update the application?", "Update Application", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // create the update files list
                    strFilePath = AppDomain.CurrentDomain.BaseDirectory + "AppUpdate.xml";
                    // The list goes to AppUpdate.xml in the base directory before any download, so
                    // it exists even when the download fails.
                    blUpdateApp.CreateUpdateFilesList(strFilePath);

                    // The check uses a bare file name, which File.Exists resolves against the
                    // current working directory; the download target is Application.StartupPath.
                    if (System.IO.File.Exists("GarsaTroUpdate.exe") == false)
                    {
                        bytrslt = blUpdateDesign.DownloadUpdateApplication(Application.StartupPath);
                        // A result of 0 means the download failed; the method shows the
                        // downloader's ReturnMessage and returns, and finally restores the cursor.
                        if (bytrslt == 0)
                        {
                            MessageBox.Show("Download failed, " + blUpdateDesign.ReturnMessage, "UpdateApplication",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    if (MessageBox.Show("The '" + BOConfigProduct.ProductName + "' will be closed to continue updation.\n" + "Are you sure to continue with updation?", "Update Application", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process prsUpdate = new Process();
                        prsUpdate.StartInfo.FileName = "GarsaTroUpdate.exe";
                        prsUpdate.EnableRaisingEvents = true;

                        // Exit is called before Start: Exit asks the message loops to close and
                        // returns, so the next line still launches the updater while this
                        // application shuts down.
                        Application.Exit();
                        prsUpdate.Start();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "UpdateApplication", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Modal stock point dialog from the general tools module.
        /// </summary>
        static public void CreateStockPoint()
        {
            GeneralTools.UIL.frmCreateStockPoint frmStockPoint = new GeneralTools.UIL.frmCreateStockPoint();
            try
            {
                frmStockPoint.ShowDialog();
                frmStockPoint.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : CreateStockPoint", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Edit/ Delete Item Process

        /// <summary>
        /// Opens the item details form for a saved item; an item number of 0 does nothing. The form
        /// is shown before FindDetails loads the item, the same order the transaction openers use.
        /// </summary>
        static public void EditSelectedItem(long lngItemNumber)
        {
            try
            {
                if (lngItemNumber != 0)
                {
                    Inventory.UIL.frmItemCreationDetails frmItem = new Inventory.UIL.frmItemCreationDetails();
                    frmItem.MdiParent = EAInventory.frmMdiParent;
                    frmItem.Show();
                    frmItem.FindDetails(lngItemNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EditSelectedItem", MessageBoxButtons.OK, MessageBoxIcon.Hand );
            }
        }

        #endregion

        #region Data Synchronization

        /// <summary>
        /// Collects synchronization delegates in two lists and hands both to the general tools
        /// routine. Master data comes from the general, accounts and inventory modules, in that
        /// order; transaction data comes from inventory alone. Each delegate is bound to a new
        /// logic instance. Exceptions are swallowed, so a failure gives no message.
        /// </summary>
        public static void DataSynchronization()
        {
            List<DataMasterSynchronize> lstMainDataObjects = new List<DataMasterSynchronize>();
            List<DataMasterSynchronize> lstTransDataObjects = new List<DataMasterSynchronize>();

            DataTable dtResultsView = new DataTable();

            //add delegates for main data
            try
            {
                DataMasterSynchronize eDelDataObjects = new DataMasterSynchronize(new BLMastersGeneralTools().MasterDataSynchronize);
                lstMainDataObjects.Add(eDelDataObjects);

                eDelDataObjects = new DataMasterSynchronize(new Accounts.BLL.BLMastersAccounts().MasterDataSynchronize);
                lstMainDataObjects.Add(eDelDataObjects);

                eDelDataObjects = new DataMasterSynchronize(new Inventory.BLL.BLMastersInventory().MasterDataSynchronize);
                lstMainDataObjects.Add(eDelDataObjects);

                eDelDataObjects = new DataMasterSynchronize(new Inventory.BLL.BLTransInventory().TransDataSynchronize);
                lstTransDataObjects.Add(eDelDataObjects);

                // The general tools routine receives both lists and decides how to run them.
                GeneralTools.EAL.EAGeneralTools.DataSynchronization(lstMainDataObjects, lstTransDataObjects);
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Transactions Trash

        /// <summary>
        /// Non-modal report of trashed transactions; errors are shown with an Error icon, unlike
        /// the Hand icon used elsewhere.
        /// </summary>
        public static void TransactionTrashReport()
        {
            frmTransTrashReport frmTrash = new frmTransTrashReport();
            try
            {
                frmTrash.MdiParent = EAInventory.frmMdiParent;
                frmTrash.Show();
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, "EAInventory : TransactionTrashReport",
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region other processes

        /// <summary>
        /// Non-modal order conversion window.
        /// </summary>
        static public void SalesOrderOnline()
        {
            frmOrderConversion frmSalesOrConvert = new frmOrderConversion();
            try
            {
                frmSalesOrConvert.MdiParent = frmMdiParent;
                frmSalesOrConvert.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : SalesOrderOnline", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// intDefaultSeries is passed to the dialog as SeriesNumber; 0 when the caller gives none.
        /// </summary>
        static public void PrintSalesInvoice(int intDefaultSeries = 0)    //print the single sales invoice
        {
            frmPrintSalesInvoice frmPrintSales = new frmPrintSalesInvoice();
            try
            {
                frmPrintSales.SeriesNumber = intDefaultSeries;
                frmPrintSales.ShowDialog();
                frmPrintSales.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : PrintSalesInvoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Modal customer price list dialog with no owner.
        /// </summary>
        static public void CustomerWisePrice()                    // list customers price wise
        {
            frmCustomerPrice frmCustomer = new frmCustomerPrice();
            try
            {
                frmCustomer.ShowDialog();
                frmCustomer.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : CustomerWisePrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Damage Transactions window

        /// <summary>
        /// Opens a damage processing window for entry, issue, return or dispose, each with its own
        /// counter and head object; any other type is treated as damage entry and advances the
        /// entry counter. No column settings or privilege check are involved, unlike the other
        /// transaction openers. All exceptions are swallowed without a message, and the wait cursor
        /// set in each case is not reset here.
        /// </summary>
        static public void DamageTransaction(int intTransType, long lngHeadNumber = 0)
        {
            frmDamageProcessing frmTrans;

            try
            {
                switch (intTransType)
                {
                    case (int)eTransType.DAMAGEENTRY:                   // Damage Entry
                        frmTrans = new frmDamageProcessing();

                        Cursor.Current = Cursors.WaitCursor;

                        // Post-increment: this window gets the current entry number and the
                        // counter moves on for the next one.
                        frmTrans.FormCount = bytWinCountDamageEntry++;
                        frmTrans.boHead = new BOTransDamageEntryHead();
                        break;
                    case (int)eTransType.DAMAGEISSUE:                   // Damage Issue
                        frmTrans = new frmDamageProcessing();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountDamageIssue++;
                        frmTrans.boHead = new BOTransDamageIssueHead();
                        break;
                    case (int)eTransType.DAMAGERETURN:                  // Damage Return
                        frmTrans = new frmDamageProcessing();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountDamageReturn++;
                        frmTrans.boHead = new BOTransDamageReturnHead();
                        break;
                    case (int)eTransType.DAMAGEDISPOSE:                 // Damage Dispose
                        frmTrans = new frmDamageProcessing();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountDamageDispose++;
                        frmTrans.boHead = new BOTransDamageDisposeHead();
                        break;
                    default:
                        // Fallback shares the entry counter, so an unknown type and a real damage
                        // entry draw numbers from the same sequence.
                        frmTrans = new frmDamageProcessing();

                        Cursor.Current = Cursors.WaitCursor;

                        frmTrans.FormCount = bytWinCountDamageEntry++;
                        frmTrans.boHead = new BOTransDamageEntryHead();
                        break;
                }

                // For a non-zero head number, the saved record is loaded after Show by calling
                // FindDetails through the IWinChildTransaction interface.
                frmTrans.MdiParent = frmMdiParent;
                frmTrans.Show();
                if (lngHeadNumber != 0)
                {
                    ((BasicTools.BLL.IWinChildTransaction)frmTrans).FindDetails(lngHeadNumber);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Item Cost Updation

        /// <summary>
        /// Modal item cost update dialog.
        /// </summary>
        static public void ItemCostUpdation()
        {
            frmItemCostUpdation frmCostUpdate = new frmItemCostUpdation();
            try
            {
                frmCostUpdate.ShowDialog();
                frmCostUpdate.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : ItemCostUpdation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Item Stock ReCalculation

        /// <summary>
        /// Modal stock recalculation dialog.
        /// </summary>
        static public void StockRecalculation()
        {
            frmStockRecalculation frmStockReCalculation = new frmStockRecalculation();
            try
            {
                frmStockReCalculation.ShowDialog();
                frmStockReCalculation.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : StockRecalculation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Tax ReCalculations

        /// <summary>
        /// Modal tax recalculation dialog.
        /// </summary>
        static public void TaxRecalculation()
        {
            frmTaxReCalculation frmTaxCalculation = new frmTaxReCalculation();
            try
            {
                frmTaxCalculation.ShowDialog();
                frmTaxCalculation.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAInventory : TaxRecalculation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Show Purchase Requisition

        /// <summary>
        /// Opens the purchase requisition window with report number 71 and no other settings;
        /// errors are ignored.
        /// </summary>
        static public void ShowPurhaseRequisition()
        {
            frmPurchaseRequisition frmRequisition = new frmPurchaseRequisition();
            try
            {
                frmRequisition.ReportNumber = 71;
                frmRequisition.MdiParent = frmMdiParent;
                frmRequisition.Show();
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region BarCode Printing Processes

        /// <summary>
        /// Prints or previews labels for one item using the default bar code design. The design's
        /// text has its &lt;&lt;...&gt;&gt; tags replaced with the item's values and a row count,
        /// is written to BarCode.txt in the base directory, and is then shown in the text viewer
        /// when blnPView is true (the default) or passed to PrintBatchFile otherwise.
        /// </summary>
        static public void BarCodePrintingItemWise(BOBarCodeItems boBarItem, bool blnPView = true)
        {
            int intRowPrint = 0;

            string strDirPath = "", strFilePath = "", strBarItem = "";
            long lngDefaultDesign = 0;

            FileStream fsTextFile;
            StreamWriter swTextFile;

            BOConfigBarCode boBarPrint = new BOConfigBarCode();
            BLConfigBarCode blBarPrint = new BLConfigBarCode();

            try
            {
                lngDefaultDesign = blBarPrint.SearchDefaultDesign();
                // Without a default design the method stops with a message before anything is
                // written.
                if (lngDefaultDesign == 0)
                {
                    MessageBox.Show("Default design for item wise print not found", "BarCodePrinting", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // At least one row is printed, also when the labels fit in one row or the design
                // has 0 labels per row.
                intRowPrint = 1;
                boBarPrint = blBarPrint.FindDetails(lngDefaultDesign);

                strBarItem = boBarPrint.PrintTextDesign;
                // Rows needed is the label count divided by labels per row, rounded up. Example:
                // 10 labels at 4 per row leave remainder 2, so 10/4 + 1 = 3 rows; 3 labels at 4
                // per row skip this block and stay at 1.
                if (boBarItem.LabelCount > boBarPrint.RowLabelCount)
                {
                    int snd = 0;                

                    // A design with 0 labels per row is skipped to avoid dividing by zero, keeping
                    // one row.
                    if (boBarPrint.RowLabelCount != 0)
                    {
                       Math.DivRem(boBarItem.LabelCount, (int)boBarPrint.RowLabelCount, out snd);
                       if (snd == 0)
                       {
                            // Remainder 0 means the division is exact, e.g. 8 labels at 4 per row
                            // give 2 rows.
                            intRowPrint = Math.Abs(boBarItem.LabelCount / boBarPrint.RowLabelCount);
                       }
                       else
                       {
                            // Remainder left over: integer division drops it, so one more row is
                            // added for the partial row.
                            intRowPrint = (boBarItem.LabelCount / boBarPrint.RowLabelCount) + 1;             
                       }
                    }
                }
        
                // Replace matches tags exactly and case-sensitively; a tag written differently in
                // the design stays in the output as it is. Both <<mrprice>> and <<maxprice>> take
                // MaxPrice.
                strBarItem = strBarItem.Replace("<<itemcode>>", boBarItem.ItemCode);
                strBarItem = strBarItem.Replace("<<itemname>>", boBarItem.ItemName);
                strBarItem = strBarItem.Replace("<<barcode>>", boBarItem.BARCode);
                strBarItem = strBarItem.Replace("<<printname>>", boBarItem.PrintName);
                strBarItem = strBarItem.Replace("<<mrprice>>", boBarItem.MaxPrice);
                strBarItem = strBarItem.Replace("<<maxprice>>", boBarItem.MaxPrice);            
                strBarItem = strBarItem.Replace("<<salesprice>>", boBarItem.UnitPrice);
                strBarItem = strBarItem.Replace("<<unitname>>", boBarItem.UnitName);
                strBarItem = strBarItem.Replace("<<packeddate>>", boBarItem.PackedDate);
                strBarItem = strBarItem.Replace("<<expirydate>>", boBarItem.ExpiryDate);
                strBarItem = strBarItem.Replace("<<packcode>>", boBarItem.PackCode);
                strBarItem = strBarItem.Replace("<<printcode>>", boBarItem.PrintCode);
                strBarItem = strBarItem.Replace("<<remarks>>", boBarItem.ItemRemarks);
                strBarItem = strBarItem.Replace("<<description>>", boBarItem.Description);
                strBarItem = strBarItem.Replace("<<quantity>>", boBarItem.Quantity.ToString());
                // <<rowcount>> receives the rounded-up row count from above, e.g. 3 for 10 labels
                // at 4 per row.
                strBarItem = strBarItem.Replace("<<rowcount>>", intRowPrint.ToString());
       
                strDirPath = AppDomain.CurrentDomain.BaseDirectory;
                strFilePath = strDirPath + "BarCode.txt";

                // FileMode.Create overwrites any earlier BarCode.txt, so the file holds only the
                // latest labels. The writer and stream are closed before previewing or printing so
                // the text is flushed to disk first.
                fsTextFile = new FileStream(strFilePath, FileMode.Create, System.IO.FileAccess.Write);
                swTextFile = new StreamWriter(fsTextFile);

                swTextFile.Write(strBarItem);
                swTextFile.Close();
                fsTextFile.Close();

                // Preview and print are exclusive: the file is either opened in the viewer or
                // passed to the batch file, never both.
                if (blnPView)
                {
                    ShowTextFile(strFilePath);
                }
                else
                {
                    PrintBatchFile(strFilePath);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ItemBarCodePrinting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prints best-consume labels for the items of one sales transaction. If there are such
        /// items and the user agrees, design intConsumeDesign is loaded and items are processed in
        /// groups of its labels-per-row count, each group rewriting BarCode.txt and, when not
        /// previewing, printed at once. Example: 7 items at 3 per row give groups starting at rows
        /// 0, 3 and 6, so three print runs; the last group fills one label and blanks two. When
        /// previewing, only the file left by the last group is shown.
        /// </summary>
        static public void PrintSalesConsumeDetails(long lngHeadNumber, int intConsumeDesign, bool blnPView = true)
        {
            int intRowPrint = 0;

            string strDirPath = "", strFilePath = "";

            // object - used for query the total items in the sales transaction
            DataTable dtSalesItems = new DataTable();

            BOBarCodeItems boBarItem = new BOBarCodeItems();
            BOConfigBarCode boBarPrint = new BOConfigBarCode();

            BLConfigBarCode blBarPrint = new BLConfigBarCode();
            BLTransSalesGroupDetails blTransSales = new BLTransSalesGroupDetails();
            try
            {
                dtSalesItems = blTransSales.SalesBestConsumeItems(lngHeadNumber);

                // A null table or one with no rows ends the method quietly, without asking.
                if (dtSalesItems != null && dtSalesItems.Rows.Count != 0)
                {
                    // Assign the Label Count Assigned For Foods Consume Printing...
                    if (MessageBox.Show("Print the best consume details of foods supply?", 
                                            "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                                            MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The design comes from the caller rather than the default design used for
                        // single-item labels.
                        boBarPrint = blBarPrint.FindDetails(intConsumeDesign);
                        // Labels per row is the loop step; with 0 the loop never runs, strFilePath
                        // stays empty, and a preview reports the file as not found.
                        intRowPrint = boBarPrint.RowLabelCount;

                        // Calculate Number Of Lines Required to Print...                                          
                        for (int snd = 0; intRowPrint > 0 && snd < dtSalesItems.Rows.Count; snd += intRowPrint)
                        {
                            //Create the bar code text file
                            CreateBarCodeTextFile(boBarPrint, dtSalesItems, snd);

                            // Each group's file has just been written by CreateBarCodeTextFile,
                            // which was given snd, the index of the group's first item.
                            strDirPath = AppDomain.CurrentDomain.BaseDirectory;
                            strFilePath = strDirPath + "BarCode.txt";

                            //Print Batch File...
                            if (!blnPView)
                            {
                                // Each group prints right after its file is written, because the
                                // next group overwrites the same file.
                                PrintBatchFile(strFilePath);
                            }
                        }

                        //View true, show the preview unless PView False
                        if (blnPView)
                        {
                            // Preview runs once, after the loop, on the last group's file.
                            ShowTextFile(strFilePath);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ItemBarCodePrinting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        #endregion

        #region Nutritional Values: Label Creation/Modification...

        /// <summary>
        /// Modal dialog for nutrition label values.
        /// </summary>
        static public void CreateNutritionalValues()
        {
            frmNutritionLabels frmSeparate = new frmNutritionLabels();
            try
            {
                frmSeparate.ShowDialog();
                frmSeparate.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CreateNutritionalValues", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Inventory Product Images (Category Wished Images)

        /// <summary>
        /// Modal dialog for category group images.
        /// </summary>
        static public void CategoryGroupImages()
        {
            frmItemGroupImage frmCatImages = new frmItemGroupImage();
            try
            {
                frmCatImages.ShowDialog();                            
                frmCatImages.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : CategoryGroupImages", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Settings Item Group Changes..

        /// <summary>
        /// Modal item group settings dialog.
        /// </summary>
        static public void ItemGroupSettings()
        {
            frmItemGroupSettings frmGrpSettings = new frmItemGroupSettings();
            try
            {
                frmGrpSettings.ShowDialog();
                frmGrpSettings.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAInventory : ItemGroupSettings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Common Utilities Methods

        /// <summary>
        /// Shows a text file in the rich text editor as an MDI child. A missing file gives a
        /// message naming the path and nothing opens. The editor is shown before the file is loaded
        /// into it.
        /// </summary>
        static public void ShowTextFile(string strFileName)
        {
            TransTools.UIL.frmRichTextEditor frmEdit = new TransTools.UIL.frmRichTextEditor();
            try
            {
                if (!System.IO.File.Exists(strFileName))
                {
                    MessageBox.Show("Specified Bar Code file not found\n(" + strFileName + ")", "Bar Code File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                frmEdit.MdiParent = frmMdiParent;
                frmEdit.Show();
                frmEdit.ShowTextFile(strFileName);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ShowTextFile", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs the print batch file kept next to the label file. Example: folder\BarCode.txt leads
        /// to folder\BCPrint.bat, or folder\Print.bat if that is missing. Returns true once the
        /// batch file is started, without waiting for it; returns false when either file is missing
        /// or Start throws, and in the latter case the error goes to objErr instead of a message
        /// box.
        /// </summary>
        static public bool PrintBatchFile(string strFileName)
        {
            string strFilePath = "";

            try
            {
                if (!System.IO.File.Exists(strFileName))
                {
                    MessageBox.Show("Specified Bar Code file not found\n(" + strFileName + ")", "Bar Code File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Replace is case-sensitive, so the name must contain BarCode.txt exactly as
                // written for the batch file names to be substituted.
                strFilePath = strFileName.Replace("BarCode.txt", "BCPrint.bat");
                if (!System.IO.File.Exists(strFilePath))
                {
                    // Fallback name tried only when BCPrint.bat does not exist.
                    strFilePath = strFileName.Replace("BarCode.txt", "Print.bat");
                    if (!System.IO.File.Exists(strFilePath))
                    {
                        MessageBox.Show("Specified Batch file not found\n(" + strFilePath + ") (BCPrint.bat)", "Batch File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                // Starts the batch file as a separate process and returns without waiting for it
                // to finish.
                System.Diagnostics.Process.Start(strFilePath);
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "PrintBatchFile", ex.Message);
                return false;
            }
        }

        #endregion

        #region Search Item Price

        /// <summary>
        /// Shows a read-only price list popup with ten columns: serial number, code, name, six
        /// price columns and a hidden item number. A price column is hidden when its price type's
        /// status is 0 and otherwise titled with the configured caption. Errors are ignored
        /// silently.
        /// </summary>
        static public void SearchItemPrice()
        {
            int snd = 0;
            string[,] strMyArray;

            DataTable dtDetails = new DataTable();
            // Widths of the six price columns, in the order of the rows below; 0 later hides the
            // column.
            int[] intColSize = { 80,80,80,80,80,80 };
            UserControls.UIL.DGVColumn[] gvColumns = new UserControls.UIL.DGVColumn[10];
            BasicTools.UIL.frmSearchPopup frmSeach = new BasicTools.UIL.frmSearchPopup();

            try
            {
                // Each disabled price type zeroes its width, which hides that column in the loop
                // below.
                if (BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeStatus == 0) intColSize[0] = 0;
                if (BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus == 0) intColSize[1] = 0;
                if (BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus == 0) intColSize[2] = 0;
                if (BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus == 0) intColSize[3] = 0;
                if (BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus == 0) intColSize[4] = 0;
                if (BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus == 0) intColSize[5] = 0;

                // Each row describes one grid column: data name, column number, title, width, a
                // fifth field not read here, and a format code. Price columns carry format 1 and
                // the others an empty string. The row order lines up with the ten slots of
                // gvColumns.
                strMyArray = new string[,] { 
                                                { "SlNumber", "0", "SlNo", "40", "", "" },
                                                { "CodeColumn", "1", "Code", "100", "", "" },
                                                { "NameColumn", "2", "Name", "250", "", "" },
                                                { "MaxRetailPrice", "3", BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption, intColSize[0].ToString(), "", "1"},
                                                { "RetailPrice", "4", BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption, intColSize[1].ToString(), "", "1"},
                                                { "MemberPrice", "5", BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption, intColSize[2].ToString(), "", "1"},
                                                { "DealerPrice", "6", BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption, intColSize[3].ToString(), "", "1"},
                                                { "BranchPrice", "7", BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption, intColSize[4].ToString(), "", "1"},
                                                { "MinOperatePrice", "8", BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption, intColSize[5].ToString(), "", "1"},
                                                { "NumberColumn", "9", "ItemNumber", "0", "", "" } 
                                              };

                // Builds every column as focusable, locked and right-aligned; a width of 0 turns
                // visibility off, which hides disabled price columns and the item number column.
                for (snd = 0; snd < 10; snd++)
                {
                    gvColumns[snd] = new UserControls.UIL.DGVColumn();
                    gvColumns[snd].Focus = true;
                    gvColumns[snd].Locked = true;
                    gvColumns[snd].Visible = true;
                    gvColumns[snd].Order = snd;
                    gvColumns[snd].Name = strMyArray[snd, 0];
                    gvColumns[snd].Title = strMyArray[snd, 2];
                    gvColumns[snd].Number = Convert.ToInt16(strMyArray[snd, 1]);
                    gvColumns[snd].Width = Convert.ToInt16(strMyArray[snd, 3]);
                    if (gvColumns[snd].Width == 0) gvColumns[snd].Visible = false;
                    gvColumns[snd].Align = DataGridViewContentAlignment.MiddleRight;
                    // UnboxByte converts the format code text to a byte.
                    gvColumns[snd].Format = BasicTools.BLL.BLCommon.UnboxByte(strMyArray[snd, 5]);
                }

                // Code and name are text, so they are set back to left alignment after the loop.
                gvColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                gvColumns[2].Align = DataGridViewContentAlignment.MiddleLeft;

                // The data table is fetched only after the columns are built; the popup receives
                // both before it opens.
                dtDetails = new BLMstrItems().SearchItemPriceList();

                frmSeach.GridColumns = gvColumns;
                frmSeach.dtDataSearch = dtDetails;
                frmSeach.Text = "Search Item Price";
                frmSeach.ShowDialog();
                frmSeach.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Get Print texts from the sales consume list

        /// <summary>
        /// Fills one row of best-consume labels and writes it to BarCode.txt in the base directory,
        /// overwriting the file. intRowPrint is the index of the first item for this row, not a row
        /// count. For each label position, tags numbered with that position get the item's code,
        /// name and consume-within text plus the current time and date; positions past the end of
        /// dtItems get empty strings so their tags disappear. Remarks and description tags are
        /// always emptied. Any error is swallowed, and an error before the write leaves the
        /// previous file in place.
        /// </summary>
        static private void CreateBarCodeTextFile(BOConfigBarCode boBarPrint, DataTable dtItems, int intRowPrint)
        {
            int intLabelPerRow = 0, intLabel = 0;
            string strDirPath = "", strFilePath = "", strPrintText = "";
            string strItemCode = "", strItemName = "", strPrintTime = "", strPrintDate = "";
            string strBestConsume = "", strRemarks = "", strDescription = "";

            FileStream fsTextFile;
            StreamWriter swTextFile;

            try
            {
                strPrintText = boBarPrint.PrintTextDesign;
                intLabelPerRow = boBarPrint.RowLabelCount;

                // Positions run from 1 to the design's labels-per-row count; with a count of 0 no
                // tag is replaced and the template is written unchanged.
                for (int snd = 1; snd <= intLabelPerRow; snd++)
                {
                    // Maps position to table row: start 3 with 3 per row gives rows 3, 4 and 5 for
                    // positions 1, 2 and 3.
                    intLabel = intRowPrint + snd - 1;
                    // Reset for each position so a blank label never repeats the previous item's
                    // text.
                    strItemCode = ""; strItemName = ""; strPrintTime = ""; strPrintDate = "";
                    strBestConsume = ""; strRemarks = ""; strDescription = "";
                    // Rows past the end of the table leave every value empty, which blanks that
                    // position's tags.
                    if (dtItems.Rows.Count > intLabel)
                    {
                        DateTime dtTime = System.DateTime.Now;

                        // hh:mm tt gives a 12-hour time such as 02:30 PM and dd/MM/yyyy a
                        // day-first date; the separators and the AM/PM text come from the current
                        // culture.
                        strPrintTime = dtTime.ToString("hh:mm tt");
                        strPrintDate = System.DateTime.Now.ToString("dd/MM/yyyy");

                        // Column names ItemCode, ItemName and ConsumeWithin must exist in the
                        // sales consume table; a missing one throws and is swallowed by the catch.
                        strItemCode = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[intLabel]["ItemCode"], 250);
                        strItemName = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[intLabel]["ItemName"], 250);
                       strBestConsume = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[intLabel]["ConsumeWithin"], 250);
                    }

                    // Tags carry the position number, so a design with three labels per row uses
                    // <<itemcode1>> to <<itemcode3>>; because >> closes each tag, position 1 does
                    // not touch <<itemcode10>>.
                    strPrintText = strPrintText.Replace("<<itemcode" + snd + ">>", strItemCode);
                    strPrintText = strPrintText.Replace("<<itemname" + snd + ">>", strItemName);
                    strPrintText = strPrintText.Replace("<<printtime" + snd + ">>", strPrintTime);
                    strPrintText = strPrintText.Replace("<<printdate" + snd + ">>", strPrintDate);
                    strPrintText = strPrintText.Replace("<<bestconsume" + snd + ">>", strBestConsume);
                    strPrintText = strPrintText.Replace("<<remarks" + snd + ">>", strRemarks); 
                    strPrintText = strPrintText.Replace("<<description" + snd + ">>", strDescription);
                }

                strDirPath = System.AppDomain.CurrentDomain.BaseDirectory;
                strFilePath = strDirPath + "BarCode.txt";

                // FileMode.Create truncates any existing file, so each call leaves only this row's
                // labels.
                fsTextFile = new System.IO.FileStream(strFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                swTextFile = new StreamWriter(fsTextFile);

                swTextFile.Write(strPrintText);
                swTextFile.Close();
                fsTextFile.Close();
            }
            catch (Exception)
            {
                
            }
        }

        static public void StoreTransaction(int intTransType, long lngHeadNumber = 0)
        {
        }

        #endregion

        #endregion
    }
}
