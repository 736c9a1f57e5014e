/*
 * Handles the main MDI window's menu and toolbar clicks. Most handlers pass a fixed report number
 * or transaction type straight to an opener in EAInventory, EAAccounts, EAGeneralTools,
 * EAServiceInvoice or BLDataAccess. Commands that act on the current document (import, page setup,
 * barcode printing) test ActiveMdiChild against child-window interfaces and call the matching
 * method, so the toolbar follows whichever child is in front. HideToolButons clears the toolbar
 * and ShowToolButons turns on the buttons that the active child's interfaces support; with no
 * recognised child, the create and report buttons follow their menu items' Available state.
 * ShowHomeWindow builds the home child and its background, and WindowFormTabSettings keeps one tab
 * for each open child.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Timers;

using TransTools.BLL;

using BasicTools.BLL;
using BasicTools.BOL;

using DataAccess.BLL;

using ServiceInvoice.EAL;

using Accounts.BOL;
using Accounts.DAL;
using Accounts.EAL;
using Accounts.BLL;

using Inventory.EAL;
using Inventory.BLL;
using Inventory.BOL;

using GeneralTools.BLL;
using GeneralTools.BOL;
using GeneralTools.EAL;
using GeneralTools.DAL;
using GeneralTools.UIL;

namespace Inventory.UIL
{
    public partial class frmMDIMain : Form
    {
        /// <summary>
        /// Create SettingsColumn
        /// </summary>
        private void tsmSettingsColumn_Click(object sender, EventArgs e)
        {
            // There is no try block, so an exception from the opener is not caught by this click
            // handler.
            EAInventory.SettingsColumn();
        }

        /// <summary>
        /// Create OptionGeneral
        /// </summary>
        private void tsmOptionsGeneral_Click(object sender, EventArgs e)
        {
            // General options come from the inventory module's opener, while the accounts options
            // under Tools go through EAAccounts.
            EAInventory.OptionGeneral();
        }

        /// <summary>
        /// Create SeriesCreation
        /// </summary>
        private void tsmCreateSeries_Click(object sender, EventArgs e)
        {
            // Series creation is opened from EAGeneralTools, but the next-number screen below is
            // opened from EAInventory.
            EAGeneralTools.SeriesCreation();
        }

        /// <summary>
        /// Open SeriesNextNumber
        /// </summary>
        private void tsmSeriesNumber_Click(object sender, EventArgs e)
        {
            EAInventory.SeriesNextNumber();
        }

        /// <summary>
        /// Create ServiceCreation
        /// </summary>
        private void tsmEditService_Click(object sender, EventArgs e)
        {
            // The service master is opened through the service invoice module rather than
            // EAInventory.
            EAServiceInvoice.ServiceCreation();
        }

        /// <summary>
        /// Show ShowCalculator
        /// </summary>
        private void tsbToolsCalculator_Click(object sender, EventArgs e)
        {
            // Available is false while the menu item is hidden, so the calculator opens only when
            // the item is shown. If this handler is reached while the item is hidden, it does
            // nothing.
            if (tsbToolsCalculator.Available)
            {
                EAGeneralTools.ShowCalculator();
            }
        }

        /// <summary>
        /// Open Settings Form
        /// </summary>
        private void tsmToolsDateSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (tsmToolsDateSettings.Available)
                {
                    // The settings call comes first, so the home panel and the caption are rebuilt
                    // only after it returns and can show the changed values.
                    EAGeneralTools.DateSettings();
                    // frmHome is the child built by ShowHomeWindow. If it has not been created,
                    // this call throws, the caption is left unchanged and the catch shows the
                    // message.
                    frmHome.ShowBasicInformation();

                    // The caption is rebuilt from BLGeneralTools rather than kept, so it picks up
                    // whatever the settings call changed.
                    Text = BLGeneralTools.MainWindowCaption();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Date Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Open Settings Form
        /// </summary>
        private void tsmToolsYearSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (tsmToolsYearSettings.Available)
                {
                    // This follows the same order as the date settings: change the year, refresh
                    // the home panel, then rebuild the caption.
                    EAGeneralTools.YearSettings();
                    frmHome.ShowBasicInformation();

                    Text = BLGeneralTools.MainWindowCaption();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Year Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Menu Items - Sales Transactions...

        /// <summary>
        /// Create SalesReturn
        /// </summary>
        private void tsmSalesReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // New sales documents from this menu pass only their transaction type, with 0 as
                // the second argument.
                EAInventory.SalesTransaction((int)eTransTypes.SalesReturn, 0);
                // Activate and Focus assume the call left a child open. If there is no active
                // child, or the child has no ActiveControl, the dereference throws and the catch
                // reports it.
                ActiveMdiChild.Activate();
                ActiveMdiChild.ActiveControl.Focus();
            }
            catch (Exception Ex)
            {
                // Every sales handler here except delivery reports failures under this same
                // generic caption.
                MessageBox.Show(Ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Create New Quotation
        /// </summary>
        private void tsmSalesQuotation_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the same open, activate and focus order as the sales return, with the
                // quotation type.
                EAInventory.SalesTransaction((int)eTransTypes.Quotation, 0);
                ActiveMdiChild.Activate();
                ActiveMdiChild.ActiveControl.Focus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Create New SalesOrder
        /// </summary>
        private void tsmSalesOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the same open, activate and focus order, with the sales order type.
                EAInventory.SalesTransaction((int)eTransTypes.SalesOrder, 0);
                ActiveMdiChild.Activate();
                ActiveMdiChild.ActiveControl.Focus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Menu Items - Sales Transactions...
      
        #region Menu Items - Reports...

        /// <summary>
        /// Show ShowReports
        /// </summary>
        private void tsmRptInvoiceWise_Click(object sender, EventArgs e)
        {
            // Report numbers 1, 2, 4, 5 and 7 go through ShowReportsFilter in this file. Other
            // numbers go through ShowReports or ShowReportExtended, and each handler pairs its
            // number with one opener.
            EAInventory.ShowReportsFilter(1, false);
        }

        /// <summary>
        /// Show ShowReports
        /// </summary>
        private void tsmRptItemWise_Click(object sender, EventArgs e)
        {
            // The item-wise report uses 2, and the two summaries below use 4 and 5. Each number is
            // passed unchanged to the filter opener.
            EAInventory.ShowReportsFilter(2, false);
        }

        /// <summary>
        /// Show ShowReports
        /// </summary>
        private void tsmRptInvoiceSummery_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportsFilter(4, false);
        }

        /// <summary>
        /// Show ShowReports
        /// </summary>
        private void tsmRptItemSummery_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportsFilter(5, false);
        }

        /// <summary>
        /// Show TaxReports
        /// </summary>
        private void tsmRptTaxReports_Click(object sender, EventArgs e)
        {
            // ShowReportExtended receives 21, 22 and 8 in this file. Unlike the other report
            // openers, it takes no second flag.
            EAInventory.ShowReportExtended(21);
        }

        /// <summary>
        /// Show SalesTaxReturnFiling
        /// </summary>
        private void tsmRptTaxFiling_Click(object sender, EventArgs e)
        {
            EAInventory.SalesTaxReturnFiling();
        }

        #endregion Menu Items - Reports...

        #region Menu Items - View...

        /// <summary>
        /// Show ToolBar
        /// </summary>
        private void tsmViewToolbar_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips the toolbar's current visibility. The empty catch discards any
                // exception, so a failure leaves the toolbar as it was and shows no message.
                tsMain.Visible = !(tsMain.Visible);
            }
            catch(Exception) { }
        }

        /// <summary>
        /// Show StatusBar
        /// </summary>
        private void tsmViewStatusbar_Click(object sender, EventArgs e)
        {
            try
            {
                // The status bar is toggled the same way as the toolbar, and errors are discarded
                // in the same way.
                ssMain.Visible = !(ssMain.Visible);
            }
            catch (Exception) { }
        }

        #endregion Menu Items - View...

        #region Menu Items - Tools...

        /// <summary>
        /// Open OptionAccounts
        /// </summary>
        private void tsmOptionsAccounts_Click(object sender, EventArgs e)
        {
            EAAccounts.OptionAccounts();
        }
 
        #endregion Menu Items - Tools...

        #region Menu Items - Reports...
        
        /// <summary>
        /// Show GroupReports
        /// </summary>
        private void tsmRptGroupReports_Click(object sender, EventArgs e)
        {
            // Group reports use ShowReports without the filter variant. Every ShowReports and
            // ShowReportsFilter call in this file passes false as the flag.
            EAInventory.ShowReports(6, false);
        }

        /// <summary>
        /// Show InvoiceRegister
        /// </summary>
        private void tsmRptInvoiceRegister_Click(object sender, EventArgs e)
        {
            // Like the calculator, the invoice register opens only while its menu item is
            // Available.
            if (tsmRptInvoiceRegister.Available)
            {
                EAInventory.ShowReportsFilter(7, false);
            }
        }
        
        #endregion Menu Items - Reports...
        
        #region Menu Items - Service Invoice...

        /// <summary>
        /// Create New ServiceReceipt
        /// </summary>
        private void tsmAccServiceReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                // Service documents pass their type with 0. The empty catch means a failure to
                // open shows no message, unlike the sales handlers.
                EAServiceInvoice.ServiceTransactions((int)eTransTypes.ServiceReceipt, 0);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Create New ServicePayment
        /// </summary>
        private void tsmAccServicePayment_Click(object sender, EventArgs e)
        {
            try
            {
                EAServiceInvoice.ServiceTransactions((int)eTransTypes.ServicePayment, 0);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Create New ServiceCreditNote
        /// </summary>
        private void tsmAccServiceCreditNote_Click(object sender, EventArgs e)
        {
            try
            {
                EAServiceInvoice.ServiceTransactions((int)eTransTypes.ServiceCreditNote, 0);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Create New ServiceDebitNote
        /// </summary>
        private void tsmAccServiceDebitNote_Click(object sender, EventArgs e)
        {
            try
            {
                EAServiceInvoice.ServiceTransactions((int)eTransTypes.ServiceDebitNote, 0);
            }
            catch (Exception) { }
        }
        #endregion Menu Items - Service Invoice...

        #region Menu Items - Master...

        /// <summary>
        /// Click On Testing
        /// </summary>
        private void tsbTesting_Click(object sender, EventArgs e)
        {
            // The testing window is created only in test mode; outside it the click does nothing.
            // Each click makes a new non-modal window, so repeated clicks open several.
            if (BOGlobal.TestMode)
            {
                new frmTestingWindow().Show();
            }
        }

        /// <summary>
        /// Create MasterBatch
        /// </summary>
        private void tsmMasterBatch_Click(object sender, EventArgs e)
        {
            EAInventory.CreateItemBatch();
        }

        /// <summary>
        /// Create Item PriceDefinition
        /// </summary>
        private void tsmEditItemPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Batch type 4 switches to the batch-wise price definition. Every other value,
                // including 0, opens the plain price definition.
                if (Inventory.BOL.BOGeneralOption.ItemBatchType == 4)
                {
                    EAInventory.BatchPriceDefinition();
                }
                else
                {
                    EAInventory.PriceDefinition();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Create ItemGrouping
        /// </summary>
        private void tsmEditItemGrouping_Click(object sender, EventArgs e)
        {
            // Item grouping comes from EAInventory, and the ledger grouping handler below uses
            // EAAccounts.
            EAInventory.ItemGrouping();
        }

        /// <summary>
        /// Create LedgerGrouping
        /// </summary>
        private void tsmEditLedgerGrouping_Click(object sender, EventArgs e)
        {
            EAAccounts.LedgerGrouping();
        }

        /// <summary>
        /// Create New CostCentre
        /// </summary>
        private void tsmMasterCostCentres_Click(object sender, EventArgs e)
        {
            // A newly constructed cost centre object is built outside the try block and handed to
            // the opener, so an exception from its constructor is not caught here.
            BOCostCentreName boCostCentre = new BOCostCentreName();
            try
            {
                EAAccounts.CreateCostCentre(boCostCentre);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Create StockConvertion
        /// </summary>
        private void tsmProcessStockConvertion_Click(object sender, EventArgs e)
        {
            EAInventory.StockConversion();
        }

        /// <summary>
        /// Create DataImporting
        /// </summary>
        private void tsmToolsDataImporting_Click(object sender, EventArgs e)
        {
            EAInventory.DataImporting();
        }

        /// <summary>
        /// Create CreateAreaCode
        /// </summary>
        private void tsmMasterAreaCode_Click(object sender, EventArgs e)
        {
            // CreateMasterBasic takes a master kind number: 11 for area codes here, 12 for state
            // codes and 3 for price groups.
            EAInventory.CreateMasterBasic(11);
        }
        
        /// <summary>
        /// Click On FileSetup
        /// </summary>
        private void tsmFileSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // Page setup applies only to report preview children. With any other active child,
                // or none, the click does nothing.
                if (ActiveMdiChild is IWinChildReportPreview)
                {
                    ((IWinChildReportPreview)ActiveMdiChild).PageSetup();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Create CreateStateCode
        /// </summary>
        private void tsmMasterStateCode_Click(object sender, EventArgs e)
        {
            // State codes use the same basic master opener as area codes, with 12.
            EAInventory.CreateMasterBasic(12);
        }
        
        /// <summary>
        /// Show SalesProfitTopTen
        /// </summary>
        private void tsmRepSalesProfit_Click(object sender, EventArgs e)
        {
            // Sales profit goes through ShowReportExtended with 22.
            EAInventory.ShowReportExtended(22);
        }

        /// <summary>
        /// Show ReportItemMovement
        /// </summary>
        private void tsmRptItemMovement_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(23, false);
        }

        /// <summary>
        /// Show BatchStockReports
        /// </summary>
        private void tsmRptBatchStockReports_Click(object sender, EventArgs e)
        {
            // Batch stock and batch expiry reports pass 15 and 17 to ShowReports.
            EAInventory.ShowReports(15, false);
        }

        /// <summary>
        /// Show BatchExpiryReports
        /// </summary>
        private void tsmRptBatchExpiryReports_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(17, false);
        }

        #endregion Menu Items - Master...

        #region Main Tool Buttons...

        /// <summary>
        /// Click On Previous
        /// </summary>
        private void tsbPrevious_Click(object sender, EventArgs e)
        {
            // The Previous and Next buttons share BrowseDetails. It receives false here and true
            // from the Next button.
            BrowseDetails(false);
        }

        /// <summary>
        /// Click On Next
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            BrowseDetails(true);
        }

        /// <summary>
        /// Click On Import
        /// </summary>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order and stop at the first match. A child that implements
                // more than one import interface has only the first matching ImportDetails called,
                // and a child with none of them is ignored.
                if (ActiveMdiChild is IWinChildInventory)
                {
                    ((IWinChildInventory)ActiveMdiChild).ImportDetails();
                }
                else if (ActiveMdiChild is IWinChildPrintImport)
                {
                    ((IWinChildPrintImport)ActiveMdiChild).ImportDetails();
                }
                else if (ActiveMdiChild is IWinChildShowSaveImport)
                {
                    ((IWinChildShowSaveImport)ActiveMdiChild).ImportDetails();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ImportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Main Tool Buttons...

        /// <summary>
        /// Click On HelpAbout
        /// </summary>
        private void tsmHelpAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog is modal, so control returns here only after the about box closes,
                // and any exception it raises is shown under the generic caption.
                using (frmAboutScreen frmAbout = new frmAboutScreen()) frmAbout.ShowDialog();      // for Mono: disposed once closed
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Menu Items - Reports...

        /// <summary>
        /// Show GeneralReports
        /// </summary>
        private void tsmRptGeneral_Click(object sender, EventArgs e)
        {
            if (tsmRptGeneral.Available)
            {
                // The general report opens only while tsmRptGeneral is Available, the same
                // condition that decides whether the default toolbar Report button is shown.
                EAInventory.ShowReports(31, false);
            }
        }

        /// <summary>
        /// Show DateSummaryReport
        /// </summary>
        private void tsmRptDateSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportExtended(8);
        }

        #endregion Menu Items - Reports...
        
        #region Menu Items - Tools...

        /// <summary>
        /// Create StockRecalculation
        /// </summary>
        private void tsmStockRecalculation_Click(object sender, EventArgs e)
        {
            // Stock recalculation opens with no Available check and no error handling here.
            EAInventory.StockRecalculation();
        }

        #endregion Menu Items - Tools...
        
        #region Menu Items - Barcode...

        /// <summary>
        /// Create BarCodeSettings
        /// </summary>
        private void tsmSettingsBarCode_Click(object sender, EventArgs e)
        {
            EAInventory.BarCodeSettings();
        }

        /// <summary>
        /// Create BarCodePrinting
        /// </summary>
        private void tsmAccessBarCodePrinting_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless the menu item is Available.
                if (tsmAccessBarCodePrinting.Available)
                {
                    // An active child that implements IWinChildBarCodePrint gets the request.
                    // Otherwise a standalone barcode screen opens with null as its argument.
                    if (ActiveMdiChild is IWinChildBarCodePrint)
                    {
                        ((IWinChildBarCodePrint)ActiveMdiChild).BarCodePrinting();
                    }
                    else
                    {
                        EAInventory.BarCodePrinting(null);
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion Menu Items - Barcode...
        
        #region Menu Items - Option Financial Year...

        /// <summary>
        /// Create CreateFiscalYear
        /// </summary>
        private void tsmFinancialYear_Click(object sender, EventArgs e)
        {
            // The dialog is created outside the try block, so an exception from its constructor is
            // not caught here.
            frmFinancialYear dlgFinanceOption = new frmFinancialYear();
            try
            {
                // Both delegates are set before ShowDialog. They point the dialog at
                // CreateYearOpeningStock and CreateYearOpeningBalance on new BL objects, so the
                // dialog can call them while it runs.
                dlgFinanceOption.dlgStockOpening = new CreateItemOpening(new BLMstrItemOpening().CreateYearOpeningStock);
                dlgFinanceOption.dlgLedgerOpening = new CreateLedgerOpening(new BLMstrLedgerOpening().CreateYearOpeningBalance);
                dlgFinanceOption.ShowDialog();
                dlgFinanceOption.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "EAGeneralTools:CreateFiscalYear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Menu Items - Option Financial Year...
        
        /// <summary>
        /// Create SettingsPrinting
        /// </summary>
        private void tsmSettingsPrinting_Click(object sender, EventArgs e)
        {
            EAInventory.SettingsPrinting();
        }

        /// <summary>
        /// Create SettingsOthers
        /// </summary>
        private void tsmSettingsOthers_Click(object sender, EventArgs e)
        {
            EAInventory.SettingsOthers();
        }

        /// <summary>
        /// Show PriceModification
        /// </summary>
        private void tsmAccessPriceModification_Click(object sender, EventArgs e)
        {
            EAInventory.PriceModification();
        }

        /// <summary>
        /// Show MultipleItemCode
        /// </summary>
        private void tsmAccessMultipleItemCode_Click(object sender, EventArgs e)
        {
            EAInventory.MultipleItemCode();
        }

        #region Menu Items Data Tools...

        /// <summary>
        /// Create LedgerMerging
        /// </summary>
        private void tsmToolsMergeLedgers_Click(object sender, EventArgs e)
        {
            // Ledger merging and HSN code merging come from EAAccounts, and item merging comes
            // from EAInventory.
            EAAccounts.LedgerMerging();
        }

        /// <summary>
        /// Create ItemMerging
        /// </summary>
        private void tsmToolsMergeItems_Click(object sender, EventArgs e)
        {
            EAInventory.ItemMerging();
        }

        /// <summary>
        /// Create HSNCodeMerging
        /// </summary>
        private void tsmToolsMergeHSNCode_Click(object sender, EventArgs e)
        {
            EAAccounts.HSNCodeMerging();
        }

        #endregion Menu Items Data Tools

        /// <summary>
        /// Show ViewLedger
        /// </summary>
        private void tsmViewLedger_Click(object sender, EventArgs e)
        {
            // The 32 here goes to EAAccounts. It is separate from the 32 that the top-ten report
            // passes to EAInventory.ShowReports.
            EAAccounts.AccountReportExtended(32);
        }

        /// <summary>
        /// Show ShowReports
        /// </summary>
        private void tsmRptCustomerSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(9, false);
        }

        /// <summary>
        /// Show CostCentreReports
        /// </summary>
        private void tsmAccCostCentreReport_Click(object sender, EventArgs e)
        {
            EAAccounts.AccountReports(24);
        }
        
        #region Data Access Point...

        /// <summary>
        /// Download Database
        /// </summary>
        private void tsmDataDownloads_Click(object sender, EventArgs e)
        {
            // Download, export, data server setup and multiple backup all call static BLDataAccess
            // methods directly, with no error handling in this form.
            BLDataAccess.DownloadDatabase();
        }

        /// <summary>
        /// Export Database
        /// </summary>
        private void tsmDataExport_Click(object sender, EventArgs e)
        {
            BLDataAccess.ExportDatabase();
        }
        
        /// <summary>
        /// Show Communication
        /// </summary>
        private void tsmCommunication_Click(object sender, EventArgs e)
        {
            EAGeneralTools.ConfigureCommunication();
        }

        #endregion Data Access Point...
        
         #region Main Tool Buttons...

        /// <summary>
        /// Click On ItemCreation
        /// </summary>
        private void tsmMasterItemBasic_Click(object sender, EventArgs e)
        {
            // Item creation opens only while the menu item is Available, and it is passed 0.
            if (tsmMasterItemBasic.Available)
            {
                EAInventory.ItemCreation(0);
            }
        }
        #endregion Main Tool Buttons...
        
        /// <summary>
        /// Show AreaReports
        /// </summary>
        private void tsmRptAreaWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(10, false);
        }
        
        #region Toolstip...

        /// <summary>
        /// Hide all Button
        /// </summary>
        private void HideToolButons(byte bytWinType)
        {
            try
            {
                // Every button and separator is hidden first, so the result never depends on what
                // the previous child window showed.
                tsbNew.Visible = false;
                tsbSave.Visible = false;
                tsbFind.Visible = false;

                tsbShow.Visible = false;
                tsbPrint.Visible = false;

                tsbDelete.Visible = false;
                tsbPreview.Visible = false;

                tsbPrevious.Visible = false;
                tsbNext.Visible = false;
                tsbImport.Visible = false;
                tsbCancel.Visible = false;

                tsbFilter.Visible = false;
                tsbReport.Visible = false;
                tsbReportLedger.Visible = false;

                tsbCreateItems.Visible = false;
                tsbCreateLedger.Visible = false;
                tsbCreateInvoice.Visible = false;
                tsbCreatePurchase.Visible = false;

                tsSepMaster.Visible = false;
                tsSepCreate.Visible = false;
                tsSepSave.Visible = false;

                tsSepPrint.Visible = false;
                tsSepDelete.Visible = false;
                tsSepReport.Visible = false;

                // Only window type 1 restores the default create and report buttons. Any other
                // value leaves the whole strip hidden.
                if (bytWinType == 1)
                {
                    // For the buttons, these true assignments are replaced a few lines down, where
                    // each button takes its menu item's Available state. The two separators stay
                    // true.
                    tsbCreateItems.Visible = true;
                    tsbCreateLedger.Visible = true;
                    tsbCreateInvoice.Visible = true;
                    tsbCreatePurchase.Visible = true;
                   
                    tsbReport.Visible = true;
                    tsbReportLedger.Visible = true;

                    tsSepMaster.Visible = true;
                    tsSepCreate.Visible = true;

                    // A create or report button appears only if the matching menu item is
                    // Available, so the toolbar does not offer a command that the menu hides.
                    tsbCreateItems.Visible = tsmEditItems.Available;

                    tsbCreateLedger.Visible = tsmEditLedger.Available;

                    tsbCreateInvoice.Visible = tsmSalesInvoice.Available;
                    tsbCreatePurchase.Visible = tsmPurchaseInvoice.Available;

                    tsbReportLedger.Visible = tsmAccLedger.Available;
                    tsbReport.Visible = tsmRptGeneral.Available;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Show the Basic Buttons
        /// </summary>
        private void ShowToolButons()
        {
            // This flag is set when the active child matches any interface except
            // IWinChildTranBrowse. It stays false with no child, or with only browse support, and
            // the default buttons at the end are then shown.
            bool blnWinTypeExists = false;
            try
            {
                // These are separate if statements, not else-if, so a child that implements
                // several interfaces gets the union of their buttons. Apart from the filter and
                // create buttons, this method only turns buttons on; buttons already visible stay
                // visible, and clearing is left to HideToolButons.
                if (ActiveMdiChild is IWinChildMaster)
                {
                    blnWinTypeExists = true;
                    tsbNew.Visible = true;
                    tsbSave.Visible = true;
                    tsbFind.Visible = true;

                    tsbDelete.Visible = true;
                    tsSepSave.Visible = true;
                       tsSepDelete.Visible = true;
                }
                if (ActiveMdiChild is IWinChildTransBasic)
                {
                    blnWinTypeExists = true;
                    tsbNew.Visible = true;
                    tsbSave.Visible = true;
                    tsbFind.Visible = true;

                    tsSepSave.Visible = true;
                }
                // Browse support adds the previous and next buttons but does not set
                // blnWinTypeExists. A child with only this interface therefore also gets the
                // default create buttons.
                if (ActiveMdiChild is IWinChildTranBrowse)
                {
                    tsbPrevious.Visible = true;
                    tsbNext.Visible = true;

                    tsSepReport.Visible = true;
                }
                // A transaction child shows the largest set: editing, printing, import, preview,
                // browsing and cancel.
                if (ActiveMdiChild is IWinChildTransaction)
                {
                    blnWinTypeExists = true;
                    tsbNew.Visible = true;
                    tsbSave.Visible = true;
                    tsbFind.Visible = true;

                    tsbDelete.Visible = true;
                    tsbPrint.Visible = true;

                    tsbImport.Visible = true;

                    tsbPreview.Visible = true;
                    tsbPrevious.Visible = true;
                    tsbNext.Visible = true;
                    tsbCancel.Visible = true;

                    tsSepSave.Visible = true;
                    tsSepPrint.Visible = true;
                    tsSepReport.Visible = true;

                    tsSepDelete.Visible = true;
                }
                if (ActiveMdiChild is IWinChildTransShow)
                {
                    blnWinTypeExists = true;
                    tsbShow.Visible = true;
                }
                if (ActiveMdiChild is IWinChildPrintImport)
                {
                    blnWinTypeExists = true;
                    tsbImport.Visible = true;
                }
                // Report children get show, print and preview but no new or save.
                if (ActiveMdiChild is IWinChildReports)
                {
                    blnWinTypeExists = true;
                    tsbShow.Visible = true;
                    tsbPrint.Visible = true;

                    tsbPreview.Visible = true;

                    tsSepPrint.Visible = true;
                    tsSepReport.Visible = true;
                }
                if (ActiveMdiChild is IWinChildReportTransaction)
                {
                    blnWinTypeExists = true;
                    tsbNew.Visible = true;
                    tsbSave.Visible = true;
                    tsbShow.Visible = true;

                    tsSepSave.Visible = true;
                }
                if (ActiveMdiChild is IWinChildReportFilter)
                {
                    blnWinTypeExists = true;

                    tsbFilter.Visible = true;

                    tsbShow.Visible = true;
                    tsbPrint.Visible = true;

                    tsbPreview.Visible = true;

                    tsSepPrint.Visible = true;
                    tsSepReport.Visible = true;

                    // The child decides whether the filter button stays: the true set above is
                    // replaced by the result of ShowFilter.
                    tsbFilter.Visible = ((IWinChildReportFilter)ActiveMdiChild).ShowFilter();
                }
                if (ActiveMdiChild is IWinChildShowSaveImport)
                {
                    blnWinTypeExists = true;
                    tsbNew.Visible = true;

                    tsbSave.Visible = true;
                    tsbShow.Visible = true;

                    tsbImport.Visible = true;

                    tsSepSave.Visible = true;
                }

                // With no child, or no recognised interface, the same default buttons as
                // HideToolButons(1) are shown, each gated by its menu item's Available state.
                if (ActiveMdiChild == null || !blnWinTypeExists)
                {
                    tsbCreateItems.Visible = true;
                    tsbCreateLedger.Visible = true;
                    tsbCreateInvoice.Visible = true;
                    tsbCreatePurchase.Visible = true;
                   
                    tsbReport.Visible = true;
                    tsbReportLedger.Visible = true;

                    tsSepMaster.Visible = true;
                    tsSepCreate.Visible = true;

                    tsbCreateItems.Visible = tsmEditItems.Available;

                    tsbCreateLedger.Visible = tsmEditLedger.Available;

                    tsbCreateInvoice.Visible = tsmSalesInvoice.Available;
                    tsbCreatePurchase.Visible = tsmPurchaseInvoice.Available;
                   
                    tsbReportLedger.Visible = tsmAccLedger.Available;
                    tsbReport.Visible = tsmRptGeneral.Available;
                }
            }
            catch (Exception) { }
        }

        #endregion Toolstip...
        
        /// <summary>
        /// Show Home Window
        /// </summary>
        void ShowHomeWindow()
        {
            byte bytWindtowOption = 0;
            string strBackImagePath = "";
            try
            {
                // A new home child is built on every call, including after Close All, and the
                // field is replaced with it.
                frmHome = new frmHomeWindow();
                frmHome.MdiParent = this;
                // The home window receives references to this form's own toolbar and status strip.
                frmHome.tsHome = this.tsMain;
                frmHome.sbHome = ssMain;
                // The three delegates route clicks on the home icons back to this form's
                // GeneralReport, AccountBookReport and SalesInvoiceReport methods.
                frmHome.dlgClickGeneral = new HomeIconClickGeneral(GeneralReport);
                frmHome.dlgClickLedger = new HomeIconClickLedger(AccountBookReport);
                frmHome.dlgClickSales = new HomeIconClickSales(SalesInvoiceReport);
                // The window is shown before ShowBasicInformation fills it in, and the same
                // refresh is repeated after the date and year settings change.
                frmHome.Show();
                frmHome.ShowBasicInformation();
                // The financial year menu item is enabled only for administrators and disabled for
                // everyone else.
                tsmFinancialYear.Enabled = BOGlobal.IsAdministrator;

                // The wait cursor covers the registry reads and image loading below, and the
                // finally block restores it whether or not they fail.
                Cursor.Current = Cursors.WaitCursor;
                this.DoubleBuffered = true;
                // The image path is read from the registry under the product name. If no file
                // exists at that path, the custom image branch is skipped.
                strBackImagePath = new BLRegistry().GetRegistry(Application.ProductName, "HomeImagePath");
                if (File.Exists(strBackImagePath))
                {
                    // The stored layout byte is cast straight to ImageLayout, so for example 3
                    // gives Stretch and 4 gives Zoom. The custom image goes on the MDI parent
                    // itself, not on frmHome.
                    bytWindtowOption = BLCommon.UnboxByte(new BLRegistry().GetRegistry(Application.ProductName, "HomeImageLayout"));
                    this.BackgroundImageLayout = (ImageLayout)bytWindtowOption;
                    this.BackgroundImage = Image.FromFile(strBackImagePath);
                }
                else if (BOSoftwareCompany.CompanyNumber != 11)
                {
                    // Without a custom image, company number 13 gets its own icon and home
                    // picture, 12 gets only a home picture, and 11 or any other number keeps the
                    // defaults.
                    if (BOSoftwareCompany.CompanyNumber == 13)
                    {
                        this.Icon = Properties.Resources.IconDorteren;
                        frmHome.BackgroundImage = (Image)Properties.Resources.HomeDorteren;
                    }
                    else if (BOSoftwareCompany.CompanyNumber == 12)
                    {
                        frmHome.BackgroundImage = (Image)Properties.Resources.HomeEquips;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ShowHomeWindow", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Show Files on Tab
        /// </summary>
        private void WindowFormTabSettings()
        {
            TabPage tbfNew;

            try
            {
                // With no child open, the tab strip is hidden.
                if (ActiveMdiChild == null)
                {
                    tabWinForms.Visible = false;
                }
                else
                {
                    // Each activated child is maximized, so the tabs switch between full-size
                    // windows.
                    ActiveMdiChild.WindowState = FormWindowState.Maximized;

                    if (ActiveMdiChild.Tag == null)
                    {
                        tbfNew = new TabPage(ActiveMdiChild.Text);
                        // The tab and the form each point to the other, which lets a tab change
                        // find its form and lets the close handler find the tab. The form holds
                        // its tab before the tab is selected: selecting it activates the form
                        // again (under Mono even when it is already active), and that second
                        // pass must find the tab instead of making another one.
                        tbfNew.Tag = ActiveMdiChild;
                        ActiveMdiChild.Tag = tbfNew;

                        // Setting Parent adds the page to tabWinForms. The tab text is the child's
                        // caption at this moment and is not updated here later.
                        tbfNew.Parent = tabWinForms;
                        tabWinForms.SelectedTab = tbfNew;
                        // The close handler is attached only when the tab is created, so each
                        // child gets it once however often it is activated.
                        ActiveMdiChild.FormClosed += new FormClosedEventHandler(frmMDIMain_FormClosed);
                    }

                    if (!tabWinForms.Visible)
                    {
                        tabWinForms.Visible = true;
                    }

                    // Every child that reaches this point has a Tag, so its tab is selected and
                    // the form takes focus. A child that already had a tab takes only this path.
                    if (ActiveMdiChild.Tag != null)
                    {
                        tabWinForms.SelectedTab = (TabPage)ActiveMdiChild.Tag;
                        ActiveMdiChild.Focus();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "WindowFormTabSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Closing...

        /// <summary>
        /// Exit application
        /// </summary>
        private void tsmFileExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Application.Exit runs only when the user answers Yes; No leaves every window
                // open.
                if (MessageBox.Show("Are you sure to exit the application?\nAny unsaved changes will be lost, continue?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Application.Exit();
                }
            }
            catch (Exception) { }
        }
        
        #endregion Closing...

        /// <summary>
        /// Create SettingsInventory
        /// </summary>
        private void tsmSettingsInventory_Click(object sender, EventArgs e)
        {
            EAInventory.SettingsInventory();
        }

        /// <summary>
        /// Create ItemCostUpdation
        /// </summary>
        private void tsmUpdateItemCost_Click(object sender, EventArgs e)
        {
            EAInventory.ItemCostUpdation();
        }

        /// <summary>
        /// Create SalesReconciliation
        /// </summary>
        private void tsmAccessSalesReconciliation_Click(object sender, EventArgs e)
        {
            EAInventory.SalesReconciliation();
        }
       
        /// <summary>
        /// Create DataValidation
        /// </summary>
        private void tsmDataValidation_Click(object sender, EventArgs e)
        {
            EAInventory.DataValidation();
        }

        #region Tool - Windows...

        /// <summary>
        /// Arrange Vertically
        /// </summary>
        private void tsmWinVertical_Click(object sender, EventArgs e)
        {
            // Each arrangement handler has an empty catch, so a layout error is discarded without
            // a message.
            try
            {
                // Display windows tiled vertically.
                this.LayoutMdi(MdiLayout.TileVertical);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Arrange Horizontally
        /// </summary>
        private void tsmWinHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                // Display windows tiled horizontally.
                this.LayoutMdi(MdiLayout.TileHorizontal);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Arrange Cascade
        /// </summary>
        private void tsmWinCascade_Click(object sender, EventArgs e)
        {
            try
            {
                // Display windows in a cascade layout.
                this.LayoutMdi(MdiLayout.Cascade);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Arrange Icons
        /// </summary>
        private void tsmWinArrange_Click(object sender, EventArgs e)
        {
            try
            {
                // Arrange the icons of minimized windows.
                this.LayoutMdi(MdiLayout.ArrangeIcons);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Windows Close All
        /// </summary>
        private void tsmWinClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the active child makes another one active, so the loop repeats until
                // ActiveMdiChild is null. The home window is an MDI child too and is closed with
                // the rest.
                while (ActiveMdiChild != null)
                {
                    ActiveMdiChild.Close();
                }
                // The home window is then rebuilt from scratch, with new delegates and background.
                ShowHomeWindow();
            }
            catch (Exception) { }
        }
        
        #endregion Tool - Windows...

        #region Menu Items Access...

        /// <summary>
        /// Create ChangeItemValues
        /// </summary>
        private void tsmAccessChangeItemValues_Click(object sender, EventArgs e)
        {
            EAInventory.ChangeItemValues();
        }
        
        #endregion Menu Items Access...

        /// <summary>
        /// Create DataServers
        /// </summary>
        private void tsmDataServers_Click(object sender, EventArgs e)
        {
            BLDataAccess.CreateDataServers();
        }

        #region Menu Tools Logs...

        /// <summary>
        /// Show ReportTopTen
        /// </summary>
        private void tsmRptReportTopTen_Click(object sender, EventArgs e)
        {
            // Report 32 here goes to EAInventory.ShowReports, separately from the 32 passed to
            // EAAccounts for the ledger view.
            EAInventory.ShowReports(32, false);
        }

        /// <summary>
        /// Create TransactionTrash
        /// </summary>
        private void tsmRptReportTrash_Click(object sender, EventArgs e)
        {
            EAInventory.TransactionTrashReport();
        }

        /// <summary>
        /// Click On ReportMainTrans
        /// </summary>
        private void tsmRptReportMainTrans_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(34, false);
        }

        #endregion Menu Tools Logs...

        /// <summary>
        /// Create Privileges
        /// </summary>
        private void tsmToolsPrivileges_Click(object sender, EventArgs e)
        {
             // The privileges screen is given this main form itself as its argument.
             EAGeneralTools.UserPrivileges(this);
        }

        /// <summary>
        /// Show LiabilityReport
        /// </summary>
        private void tsmRptLiability_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(18, false);
        }

        /// <summary>
        /// Create EditItemCode
        /// </summary>
        private void tsmEditItemCode_Click(object sender, EventArgs e)
        {
            EAInventory.EditItemCode();
        }

        /// <summary>
        /// Create ExcelPriceUpdatation
        /// </summary>
        private void tsmExcelPriceUpdate_Click(object sender, EventArgs e)
        {
            EAInventory.ExcelPriceUpdation();
        }

        /// <summary>
        /// Click On viewItem
        /// </summary>
        private void tsmViewItem_Click(object sender, EventArgs e)
        {
            // The item view goes through ShowReports with 24.
            EAInventory.ShowReports(24, false);
        }

        /// <summary>
        /// Create CreatePriceGroup
        /// </summary>
        private void tsmMasterPriceGroup_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(3);
        }

        /// <summary>
        /// Click On ListWagesDetails
        /// </summary>
        private void tsmAccessWagesEntry_Click(object sender, EventArgs e)
        {
            // Wages entry goes through the accounts module's OtherTransaction with the
            // EmployeeWages type and 0.
            EAAccounts.OtherTransaction((int)eTransTypes.EmployeeWages, 0);
        }

        /// <summary>
        /// Click On SettingsPriceType
        /// </summary>
        private void tsmSettingsPriceType_Click(object sender, EventArgs e)
        {
            EAInventory.SettingsPriceType();
        }

        /// <summary>
        /// Create LedgerOpening
        /// </summary>
        private void tsmLedgerOpening_Click(object sender, EventArgs e)
        {
            // Ledger and stock openings open their editors directly here, while the financial year
            // dialog reaches year opening creation through its delegates.
            EAAccounts.LedgerOpening();
        }

        /// <summary>
        /// Create Item StockOpening
        /// </summary>
        private void tsmStockOpening_Click(object sender, EventArgs e)
        {
            EAInventory.ItemStockOpening();
        }

        /// <summary>
        /// Create Item StockAdjustment Inward
        /// </summary>
        private void tsmProcessTransInward_Click(object sender, EventArgs e)
        {
            // Transfer inward and outward both use the purchase transaction opener and differ only
            // in the transaction type.
            EAInventory.PurchaseTransaction((int)eTransTypes.TransferInward, 0);
        }

        /// <summary>
        /// Create Item StockAdjustment Outward
        /// </summary>
        private void tsmProcessTransOutward_Click(object sender, EventArgs e)
        {
            EAInventory.PurchaseTransaction((int)eTransTypes.TransferOutward, 0);
        }

        /// <summary>
        /// Create Back Up
        /// </summary>
        private void tsmDataBackupMultiple_Click(object sender, EventArgs e)
        {
            BLDataAccess.BackupMultipleDatabase();
        }

        /// <summary>
        /// Create New SalesDelivery
        /// </summary>
        private void tsmSalesDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                // Delivery follows the other sales handlers' open, activate and focus order, but
                // its catch is empty, so a failure shows no message.
                EAInventory.SalesTransaction((int)eTransTypes.DeliveryChellan, 0);
                ActiveMdiChild.Activate();
                ActiveMdiChild.ActiveControl.Focus();
            }
            catch (Exception) { }
        }
    }
}
