/*
 * Provides the main MDI window that hosts every module's child windows and routes its menu and
 * toolbar commands. At load it registers itself and its status-bar controls with the module entry
 * classes (EAMember, EAAccounts, EAInventory, print and service-invoice classes, EAGeneralTools)
 * through static fields, then builds the menus and opens the home window. Generic commands such as
 * new, save, search, print, delete, browse, cancel and show or filter reports are passed to the
 * active MDI child by testing which child interface it implements, and the first match wins. The
 * remaining menu handlers call module entry methods with a transaction, report or group type code.
 * Log off closes every child, clears test mode and prompts for login again, exiting the
 * application when no login succeeds. Handlers that wrap their work in try/catch show the
 * exception message in a box titled after the operation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.UIL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using GeneralTools.EAL;
using DataAccess.BLL;

using Member.EAL;

using Inventory.BOL;
using Inventory.DAL;
using Inventory.EAL;

using Accounts.BOL;
using Accounts.DAL;
using Accounts.EAL;
using TransTools.BLL;

namespace Inventory.UIL
{
    public partial class frmMDIMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Write-only property with no getter: assigning it replaces the text of the main status
        /// label, which the module classes also receive at load.
        /// </summary>
        public string StatusMessage
        {
            set { this.tsStatusLabel.Text = value;  }
        }
        public frmMDIMain()
        {

            // Builds the designer controls; the Load handler and all menu handlers use these
            // controls, so this must run first.
            InitializeComponent();

        }
        #region Form Events

        /// <summary>
        /// Runs once when the window first loads, and the order matters. The module classes get
        /// their parent and status controls before any menu can open a window. The user-dependent
        /// menu setup then runs, followed by the test-mode and company-specific adjustments.
        /// </summary>
        private void frmMDIMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Each module entry class stores this form in a static field as its MDI parent;
                // the menu handlers below call into these classes, so the assignment must happen
                // before any of them runs.
                EAMember.frmMdiParent = this;
                EAAccounts.frmMdiParent = this;
                EAInventory.frmMdiParent = this;
                EAPrintInvoice.frmMdiParent = this;
                EAGeneralTools.frmMdiParent = this;
                ServiceInvoice.EAL.EAServiceInvoice.frmMdiParent = this;

                // Status controls are shared by reference, so text set by a module shows in this
                // form's status bar; EAInventory also gets the help label and the progress bar.
                EAPrintInvoice.StatusLabel = tsStatusLabel ;
                EAInventory.StatusLabel = tsStatusLabel;
                EAInventory.tsStatusHelp  = tsStatusHelp ;
                EAInventory.tsStatusMain  = tsStatusLabel;
                EAInventory.StatusProgress  = tsStatusProgress ;
                EAAccounts.StatusLabel = tsStatusLabel;
                EAPrintReceipt.StatusLabel = tsStatusLabel;
                EAGeneralTools.StatusLabel = tsStatusLabel;
                // Copies the inventory tax-calculation option into the accounts settings so that
                // accounts-side code reads the same setting.
                BOSettingAccounts.TaxCalculation = Inventory.BOL.BOGeneralOption.TaxCalculation;

                // The company code is passed through BLCommon.UnboxString and shown upper-cased in
                // the status strip.
                this.tsStatusCompany.Text = BasicTools.BLL.BLCommon.UnboxString(BOSoftwareCompany.CompanyCode, 250).ToUpper();

                // The login menu item shows "Log Off" followed by the current user name; LogInUser
                // sets it again after a later login.
                this.tsmFileLogin.Text = "Log Off " + BOGlobal.UserName;

                this.Text = BLGeneralTools.MainWindowCaption();

                // Same three calls, in the same order, that LogInUser makes after a new login:
                // reset the menus, hide tool buttons with argument 1, open the home window.
                ResetMenuVisibility();
                HideToolButons(1);
                ShowHomeWindow();

                // When test mode is off, the testing toolbar button and several menu items are
                // hidden; the asset register item is disabled rather than hidden, so it stays in
                // the menu greyed out.
                if (BOGlobal.TestMode == false)
                {
                    this.tsbTesting.Visible = false;
                }
                if (BOGlobal.TestMode == false)
                {
                    tsmAccMultiple.Visible = false;
                    tsmDamageProcessing.Visible = false;
                    tsmAccAssetRegister.Enabled = false;
                    tsmAccAssetValuation.Visible = false;

                    tsmItmSepStore.Visible = false;
                    tsmProcessStoreIssue.Visible = false;
                    tsmProcessStoreReturn.Visible = false;


                }
                // When the company number equals 13, the window icon is replaced with a resource
                // icon.
                if (BOSoftwareCompany.CompanyNumber == 13)
                {
                    Icon = Properties.Resources.IconDorteren;
                }
            }
            catch (System.Exception ex)
            {
                // An exception here stops the remaining load steps, but the window still opens
                // with whatever was set before the failure.
                MessageBox.Show(ex.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs each time a different MDI child becomes active. It hides the tool buttons with
        /// argument 0, then shows those that fit the new child, then applies the tab settings. The
        /// wait cursor is restored in finally, even when a step throws.
        /// </summary>
        private void frmMDIMain_MdiChildActivate(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                HideToolButons(0);
                ShowToolButons();
                WindowFormTabSettings();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "MdiChildActivate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for confirmation before the main window closes; answering No sets e.Cancel, which
        /// keeps the window and all its children open. Application.Exit in LogOffUser also raises
        /// this event.
        /// </summary>
        private void frmMDIMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure to exit the application?\nAny unsaved changes will be lost, continue?",
                    "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM: FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Keeps the main status label at half of the width left after 100 pixels: a 1100-pixel
        /// window gives a 500-pixel label.
        /// </summary>
        private void frmMDIMain_Resize(object sender, System.EventArgs e)
        {
            try
            {
                this.tsStatusLabel.Width = (this.Width - 100) / 2;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Resize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Child Window Operation

        /// <summary>
        /// Forwards New to the active child. Interfaces are tested in the order written, so a child
        /// that implements several of them gets only the first matching call. With no active child,
        /// or a child matching none of them, nothing happens.
        /// </summary>
        private void NewDetails(object sender, System.EventArgs e)
        {
            try
            {
                if (ActiveMdiChild is IWinChildMaster )
                {
                    ((IWinChildMaster)ActiveMdiChild).NewDetails();  
                }
                else if (ActiveMdiChild is IWinChildTransBasic)
                {
                    ((IWinChildTransBasic)ActiveMdiChild).NewDetails();
                }
                else if (ActiveMdiChild is IWinChildTransaction)
                {
                    ((IWinChildTransBasic)ActiveMdiChild).NewDetails();
                }
                else if (ActiveMdiChild is IWinChildPrintImport)
                {
                    ((IWinChildPrintImport)ActiveMdiChild).NewDetails();
                }
                else if (ActiveMdiChild is IWinChildReportTransaction)
                {
                    ((IWinChildReportTransaction)ActiveMdiChild).NewDetails();
                }
                else if (ActiveMdiChild is IWinChildShowSaveImport)
                {
                    ((IWinChildShowSaveImport)ActiveMdiChild).NewDetails();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "NewDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Forwards Save the same way as NewDetails; a report preview child receives SaveReport
        /// instead of SaveDetails.
        /// </summary>
        private void SaveDetails(object sender, System.EventArgs e)
        {
            try
            {
                if (ActiveMdiChild is IWinChildMaster )
                {
                    ((IWinChildMaster)ActiveMdiChild).SaveDetails();
                }
                else if (ActiveMdiChild is IWinChildTransBasic )
                {
                    ((IWinChildTransBasic)ActiveMdiChild).SaveDetails();
                }
                else if (ActiveMdiChild is IWinChildTransaction )
                {
                    ((IWinChildTransBasic)ActiveMdiChild).SaveDetails();
                }
                else if (ActiveMdiChild is IWinChildReportPreview)
                {
                    ((IWinChildReportPreview)ActiveMdiChild).SaveReport();
                }
                else if (ActiveMdiChild is IWinChildReportTransaction)
                {
                    ((IWinChildReportTransaction)ActiveMdiChild).SaveDetails();
                }
                else if (ActiveMdiChild is IWinChildShowSaveImport)
                {
                    ((IWinChildShowSaveImport)ActiveMdiChild).SaveDetails();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Forwards Search to master, transaction and report children; its error box is titled
        /// "FindDetails".
        /// </summary>
        private void SearchDetails(object sender, System.EventArgs e) 
        {
            try
            {
                if (this.ActiveMdiChild is IWinChildMaster )
                {
                    ((IWinChildMaster)ActiveMdiChild).SearchDetails();
                }
                else if (ActiveMdiChild is IWinChildTransBasic )
                {
                    ((IWinChildTransBasic)ActiveMdiChild).SearchDetails();
                }
                else if (ActiveMdiChild is IWinChildTransaction )
                {
                    ((IWinChildTransBasic)ActiveMdiChild).SearchDetails();
                }
                else if (ActiveMdiChild is IWinChildReports )
                {
                    ((IWinChildReports)ActiveMdiChild).SearchDetails();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Print preview and print share PrintDetails and differ only in the Preview flag: true
        /// here, false in PrintDocument.
        /// </summary>
        private void PrintPreview(object sender, System.EventArgs e)
        {
            try
            {
                PrintDetails(true);  
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintPreview", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void PrintDocument(object sender, System.EventArgs e)
        {
            try
            {
                PrintDetails(false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintDocument", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Transaction, print-import and report-transaction children receive the Preview flag.
        /// Report and report-preview children get PrintReport with no flag, so for them preview and
        /// print do the same thing.
        /// </summary>
        private void PrintDetails(bool Preview)
        {
            try
            {
                if (ActiveMdiChild is IWinChildTransaction)
                {
                    ((IWinChildTransaction)ActiveMdiChild).PrintDetails(Preview);
                }     
                else if (ActiveMdiChild is IWinChildReports )
                {
                    ((IWinChildReports)ActiveMdiChild).PrintReport();
                }     
                else if (ActiveMdiChild is IWinChildReportFilter )
                {
                    ((IWinChildReports)ActiveMdiChild).PrintReport();
                }                
                else if (ActiveMdiChild is IWinChildReportPreview )
                {
                    ((IWinChildReportPreview)ActiveMdiChild).PrintReport();
                }
                else if (ActiveMdiChild is IWinChildPrintImport)
                {
                    ((IWinChildPrintImport)ActiveMdiChild).PrintDetails(Preview);
                }
                else if (ActiveMdiChild is IWinChildReportTransaction)
                {
                    ((IWinChildReportTransaction)ActiveMdiChild).PrintDetails(Preview);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Delete is forwarded only to master and transaction children; any other child ignores the
        /// command.
        /// </summary>
        private void DeleteDetails(object sender, System.EventArgs e)
        {
            try
            {
                if (ActiveMdiChild is IWinChildMaster)
                {
                    ((IWinChildMaster)ActiveMdiChild).DeleteDetails();
                }
                else if (ActiveMdiChild is IWinChildTransaction)
                {
                    ((IWinChildTransaction)ActiveMdiChild).DeleteDetails();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "DeleteDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// blnNext is passed unchanged to the child's BrowseDetails. The children's interfaces are
        /// tested in the order written, and a child matching none of them is left unchanged.
        /// </summary>
        private void BrowseDetails(bool blnNext)
        {
            try
            {
                if (ActiveMdiChild is IWinChildInventory)
                {
                    ((IWinChildTranBrowse)ActiveMdiChild).BrowseDetails(blnNext);
                }
                else if (ActiveMdiChild is IWinChildTranBrowse)
                {
                    ((IWinChildTranBrowse)ActiveMdiChild).BrowseDetails(blnNext);
                }
                else if (ActiveMdiChild is IWinChildTransShowBrowse)
                {
                    ((IWinChildTransShowBrowse)ActiveMdiChild).BrowseDetails(blnNext);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "BrowseDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancel is forwarded only to children implementing IWinChildInventory.
        /// </summary>
        private void tsmEditCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ActiveMdiChild is IWinChildInventory)
                {
                    ((IWinChildInventory)ActiveMdiChild).CancelDetails();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "CancelDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unlike the other dispatchers, this one tells the user when the active child matches none
        /// of the listed interfaces; that includes the case where no child is open, because the
        /// type test is false for null.
        /// </summary>
        private void ShowReports(object sender, System.EventArgs e) 
        {
            try
            {
                if (this.ActiveMdiChild is IWinChildReports)
                {
                    ((IWinChildReports)ActiveMdiChild).ShowReport();
                }
                else if (ActiveMdiChild is IWinChildReportTransaction)
                {
                    ((IWinChildReportTransaction)ActiveMdiChild).ShowDetails();
                }
                else if (ActiveMdiChild is IWinChildReportFilter)
                {
                    ((IWinChildReportFilter)ActiveMdiChild).ReportFilter();
                }
                else if (ActiveMdiChild is IWinChildTransShow)
                {
                    ((IWinChildTransShow)ActiveMdiChild).ShowDetails();
                }
                else if (ActiveMdiChild is IWinChildShowSaveImport)
                {
                    ((IWinChildShowSaveImport)ActiveMdiChild).ShowDetails();
                }
                else
                {
                    MessageBox.Show("Child window not specified", "ShowReports", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReports", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only a report-filter child can take this command; any other child, or none, gets the
        /// information message.
        /// </summary>
        private void FilterReports(object sender, System.EventArgs e)
        {
            try
            {
                if (this.ActiveMdiChild is IWinChildReportFilter)
                {
                    ((IWinChildReportFilter)ActiveMdiChild).ReportFilter();
                }
                else
                {
                    MessageBox.Show("Child window not specified", "ReportFilter", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ReportFilter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #region File Menu Items

        /// <summary>
        /// Opens the database connection settings through BLDataAccess; exceptions are not caught
        /// here.
        /// </summary>
        private void tsmDataConnection_Click(object sender, System.EventArgs e)
        {
            BLDataAccess.DatabaseSettings();
        }

        /// <summary>
        /// Reopens the database connection only after the user confirms. A success message appears
        /// when ReopenConnection returns true; a false result shows nothing.
        /// </summary>
        private void tsmDataReconnect_Click(object sender, System.EventArgs e)
        {
            bool blnSuccess = false;
            try
            {
                if (MessageBox.Show("Are you sure to reopen the database connection", "Re-Connection",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BLDataAccess objBLDatabase = new BLDataAccess();
                    blnSuccess = objBLDatabase.ReopenConnection();
                    if (blnSuccess)
                    {
                        MessageBox.Show("Database reconnected successfully", "Re-Connection",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Re-Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Account Menu Items

        /// <summary>
        /// Each account entry menu opens an account transaction window for its eTransTypes code,
        /// with 0 as the second argument.
        /// </summary>
        private void tsmAccReceipts_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountTransaction((int)eTransTypes.ReceiptEntry, 0);
        }

        private void tsmAccPayments_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountTransaction((int)eTransTypes.PaymentEntry, 0);
        }

        private void tsmAccContra_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountTransaction((int)eTransTypes.ContraEntry, 0);
        }
        private void tsmAccJournal_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountTransaction((int)eTransTypes.JournalEntry, 0);
        }
        private void tsmAccBook_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountTransaction((int)eTransTypes.BookEntry, 0);
        }

        /// <summary>
        /// The account report handlers pass the report type and a delegate bound to
        /// EAInventory.ShowReportSource, which the accounts module uses to show the report.
        /// </summary>
        private void tsmAccDayBook_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountReports((int)Accounts.BOL.BOReportBasic.ReportType.DayBook, new ShowReportSource(EAInventory.ShowReportSource) , false);
        }
        private void tsmAccLedger_Click(object sender, System.EventArgs e)
        {
            // The report opens only while the ledger menu item is available, that is, laid out in
            // its menu.
            if (tsmAccLedger.Available)
            {
                EAAccounts.AccountReports((int)Accounts.BOL.BOReportBasic.ReportType.Ledger, new ShowReportSource(EAInventory.ShowReportSource), false);
            }
        }
        private void tsmAccCashBooks_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountReports((int)Accounts.BOL.BOReportBasic.ReportType.CashBook, new ShowReportSource(EAInventory.ShowReportSource), false);
        }

        private void tsmAccTrialBalance_Click(object sender, System.EventArgs e)
        {
            // Before opening the trial balance, the static stock-value delegates on
            // DAReportAccounts are pointed at new inventory query objects, so the accounts report
            // can read opening and closing stock values. The profit and loss and balance sheet
            // handlers do the same before their reports.
            DAReportAccounts.dlgCalcStockValueOpening = new CalculateOpeningStockValue(new DAReportDataQuery().CalculateOpeningStockValue);
            DAReportAccounts.dlgCalcStockValueClosing = new CalculateClosingStock(new DAReportDataQuery().CalculateClosingStockValue);

            EAAccounts.AccountReports((int)Accounts.BOL.BOReportBasic.ReportType.TrialBalance, new ShowReportSource(EAInventory.ShowReportSource), false);
        }
        private void tsmAccProfitLoss_Click(object sender, System.EventArgs e)
        {
            DAReportAccounts.dlgCalcStockValueOpening = new CalculateOpeningStockValue(new DAReportDataQuery().CalculateOpeningStockValue);
            DAReportAccounts.dlgCalcStockValueClosing = new CalculateClosingStock(new DAReportDataQuery().CalculateClosingStockValue);

            EAAccounts.AccountReports((int)Accounts.BOL.BOReportBasic.ReportType.ProfitnLoss, new ShowReportSource(EAInventory.ShowReportSource), false);
        }
        private void tsmAccBalanceSheet_Click(object sender, System.EventArgs e)
        {
            DAReportAccounts.dlgCalcStockValueOpening = new CalculateOpeningStockValue(new DAReportDataQuery().CalculateOpeningStockValue );
            DAReportAccounts.dlgCalcStockValueClosing = new CalculateClosingStock(new DAReportDataQuery().CalculateClosingStockValue  );

            EAAccounts.AccountReports((int)Accounts.BOL.BOReportBasic.ReportType.BalanceSheet, new ShowReportSource(EAInventory.ShowReportSource), false);
        }

        /// <summary>
        /// Customer credit summary and ageing use AccountReportExtended, which takes no third flag.
        /// </summary>
        private void tsmAccCreditSummary_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountReportExtended((int)Accounts.BOL.BOReportBasic.ReportType.CustomerCreditSummary, new ShowReportSource(EAInventory.ShowReportSource));
        }

        private void tsmAccAgeingReport_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountReportExtended((int)Accounts.BOL.BOReportBasic.ReportType.AgeingAccounts, new ShowReportSource(EAInventory.ShowReportSource));
        }

        private void tsmAccBankReconciliation_Click(object sender, System.EventArgs e)
        {
            EAAccounts.BankReconciliation();
        }
        /// <summary>
        /// Account masters open with code 1 from this item and code 2 from the account-groups item;
        /// this one first checks that its item is available.
        /// </summary>
        private void tsmEditLedger_Click(object sender, System.EventArgs e)
        {
            if (tsmEditLedger.Available)
            {
                EAAccounts.AccountMasters(1);
            }
        }
        private void tsmEditAccGroups_Click(object sender, System.EventArgs e)
        {
            EAAccounts.AccountMasters(2);
        }

        #endregion

        #region Member  Menu Items

        /// <summary>
        /// Backup and update are delegated to BLDataAccess with no error handling here.
        /// </summary>
        private void tsmDataBackup_Click(object sender, System.EventArgs e)
        {
            BLDataAccess.BackupDatabase();
        }

        private void tsmDataUpdate_Click(object sender, System.EventArgs e)
        {
            BLDataAccess.UpdateDatabase();   
        }

        /// <summary>
        /// Any exception from activating the database is swallowed with no message.
        /// </summary>
        private void tsmDataActive_Click(object sender, System.EventArgs e)
        {
            try
            {
                BLDataAccess.ActiveDatabase();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// After a company is created, the home window's basic information and the main caption are
        /// refreshed so that they show the new company.
        /// </summary>
        private void tsmCreateCompany_Click(object sender, System.EventArgs e)
        {
            try
            {
                EAGeneralTools.CreateCompany();
                frmHome.ShowBasicInformation();
                this.Text = BLGeneralTools.MainWindowCaption();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateCompany", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmToolsCreateUser_Click(object sender, System.EventArgs e)
        {
            EAGeneralTools.UserCreation();
        }

        private void tsmToolsPassword_Click(object sender, System.EventArgs e)
        {
            EAGeneralTools.UserPassword();
        }
        #endregion

        #region Invoice Menu Items

        private void tsmEditItems_Click(object sender, System.EventArgs e)
        {
            if (tsmEditItems.Available)
            {
                EAInventory.ItemCreation(1);
            }
        }
        /// <summary>
        /// Closes the active child unless its Name is "frmHomeWindow", so the home window stays
        /// open through this command.
        /// </summary>
        private void tsmFileClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.ActiveMdiChild != null) && this.ActiveMdiChild.Name != "frmHomeWindow")
                {
                    this.ActiveMdiChild.Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM FileClose", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Logs off, then refreshes the home window and the caption for whoever is logged in.
        /// LogOffUser replaces frmHome when a new login succeeds.
        /// </summary>
        private void tsmFileLogin_Click(object sender, System.EventArgs e)
        {
            try
            {
                
                LogOffUser();

                frmHome.ShowBasicInformation();

                this.Text = BLGeneralTools.MainWindowCaption();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Asks before logging off and returns at once on No. It closes every child window, clears
        /// test mode and asks for a new login. A successful login rebuilds the window through
        /// LogInUser. A failed login tries to exit the application.
        /// </summary>
        private void LogOffUser()
        {
            bool blnLogedIn = false;
            CancelEventArgs ea = new CancelEventArgs();
            try
            {
                if (MessageBox.Show("Are you sure to log off?", "Log Off User",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Closing the active child makes another child active, so the loop runs until none
                // is left, including the home window.
                while (this.ActiveMdiChild != null)
                {
                    this.ActiveMdiChild.Close();
                }
                
                // Test mode is reset before the new login so that it does not carry over into the
                // new session.
                BOGlobal.TestMode = false;
                // Returns true when the user completes a login; the argument false is passed as it
                // stands.
                blnLogedIn = EAGeneralTools.UserLogin(false);
                
                if (blnLogedIn)
                {
                    LogInUser();
                }
                else
                {
                    // Application.Exit raises FormClosing on the open forms, which shows the exit
                    // confirmation. If the user refuses, ea.Cancel becomes true and the loop
                    // offers the login again, until a login succeeds or an exit goes through.
                    Application.Exit(ea);
                    while (ea.Cancel)
                    {
                        blnLogedIn = EAGeneralTools.UserLogin(false);
                        if (!blnLogedIn)
                        {
                            Application.Exit(ea);
                        }
                        else
                        {
                            LogInUser();
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Log Off", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the session view after a login. A new home window is created because LogOffUser
        /// closed the previous one. The login item text and the menu and tool-button setup then
        /// follow the same steps as at load.
        /// </summary>
        private void LogInUser()
        {
            try
            {
                frmHome = new frmHomeWindow();

                this.tsmFileLogin.Text = "Log Off " + BOGlobal.UserName;

                ResetMenuVisibility();
                HideToolButons(1);
                ShowHomeWindow();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Log In", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The toolbar login button calls LogOffUser directly; unlike the menu item, it does not
        /// refresh the home information or the caption afterward.
        /// </summary>
        private void tsbLogin_Click(object sender, System.EventArgs e)
        {
            try
            {
                LogOffUser();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the item unit master through EAInventory.
        /// </summary>
        private void tsmMasterUnits_Click(object sender, System.EventArgs e)
        {
            EAInventory.CreateItemUnit();
        }
        /// <summary>
        /// Opens a sales invoice, then moves focus to the active control of the active child. If
        /// that child has no active control, the message tells the user to switch windows with
        /// Ctrl+Tab and correct the validation.
        /// </summary>
        private void tsmSalesInvoice_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (tsmSalesInvoice.Available)
                {
                    EAInventory.SalesTransaction((int)eTransTypes.Sales, 0);
                }
                if (ActiveMdiChild.ActiveControl == null)
                {
                    MessageBox.Show("Can not focus to new window as data validation failed\nPress (Ctrl + Tab) to switch window and correct validation",
                                    "SalesInvoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ActiveMdiChild.ActiveControl.Focus();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The purchase invoice opens only while its menu item is available; no focus step follows,
        /// unlike the sales invoice.
        /// </summary>
        private void tsmPurchaseInvoice_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (tsmPurchaseInvoice.Available)
                {
                    EAInventory.PurchaseTransaction((int)eTransTypes.Purchase, 0);
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Purchase return and purchase order use the same PurchaseTransaction entry as the
        /// purchase invoice, with different eTransTypes codes.
        /// </summary>
        private void tsmPurchaseReturn_Click(object sender, System.EventArgs e)
        {
            EAInventory.PurchaseTransaction((int)eTransTypes.PurchaseReturn, 0);
        }

        private void tsmPurchaseOrder_Click(object sender, System.EventArgs e)
        {
            EAInventory.PurchaseTransaction((int)eTransTypes.PurchaseOrder, 0);
        }
        #endregion

        #region DataBase Menu Items
        /// <summary>
        /// Opens the database preview through BLDataAccess.
        /// </summary>
        private void tsmDataPreview_Click(object sender, System.EventArgs e)
        {
            BLDataAccess.DatabasePreview();
        }

        /// <summary>
        /// Item groups and categories share CreateMasterBasic and differ only in the eGroupType
        /// value passed.
        /// </summary>
        private void tsmEditItmGroup_Click(object sender, System.EventArgs e)
        {
            EAInventory.CreateMasterBasic((int)Inventory.BOL.eGroupType.ItemGroup);
        }

        private void tsmMasterCategory_Click(object sender, System.EventArgs e)
        {
            EAInventory.CreateMasterBasic((int)Inventory.BOL.eGroupType.Category);
        }
        /// <summary>
        /// Opens the HSN code master.
        /// </summary>
        private void tsmMasterCode_Click(object sender, System.EventArgs e)
        {
            EAInventory.CreateHSNMaster();
        }

        /// <summary>
        /// Availability is checked on tsmMasterItemDetails. ItemCreation is then called with 2,
        /// where the edit-items menu passes 1.
        /// </summary>
        private void tsmMasterItem_Click(object sender, System.EventArgs e)
        {
            if (tsmMasterItemDetails.Available)
            {
                EAInventory.ItemCreation(2);
            }
        }

        /// <summary>
        /// Opens ledger details from the inventory module while that menu item is available.
        /// </summary>
        private void tsmEditAccDetails_Click(object sender, System.EventArgs e)
        {
            if (tsmEditAccDetails.Available)
            {
                EAInventory.LedgerDetails();
            }
        }

        #endregion

        #region Report Menu Items

        /// <summary>
        /// The sale statement menu opens the ItemMovement report. The stock reports go through
        /// three entry points: ShowReports with a false flag, ShowReportsItem and
        /// ShowReportExtended.
        /// </summary>
        private void tsmRptSaleStatement_Click(object sender, System.EventArgs e)
        {
            EAInventory.ShowReports((int)Inventory.BOL.ReportNumbers.ItemMovement, false);
        }

        private void tsmRptStockLedger_Click(object sender, System.EventArgs e)
        {
            EAInventory.ShowReports((int)Inventory.BOL.ReportNumbers.StockLedger, false);
        }

        private void tsmRptStockRegister_Click(object sender, System.EventArgs e)
        {
            EAInventory.ShowReportsItem((int)Inventory.BOL.ReportNumbers.StockRegister);
        }

        private void tsmRptStockValuation_Click(object sender, System.EventArgs e)
        {
            EAInventory.ShowReportExtended((int)Inventory.BOL.ReportNumbers.StockValue);
        }

        private void tsmRptStockSummary_Click(object sender, System.EventArgs e)
        {
            EAInventory.ShowReportExtended((int)Inventory.BOL.ReportNumbers.StockSummary);
        }

        #endregion

        #region Utility Item Menus

        /// <summary>
        /// Excel and FoxPro imports are delegated to EAInventory with no error handling here.
        /// </summary>
        private void tsmToolsReadExcel_Click(object sender, System.EventArgs e)
        {
            EAInventory.ReadExcel();
        }

        private void tsmToolsReadFoxPro_Click(object sender, System.EventArgs e)
        {
            EAInventory.ReadFoxPro();
        }

        /// <summary>
        /// Physical stock, stock adjustment and damage stock all open StockTransaction with their
        /// own eTransTypes code and 0, and each has its own error caption.
        /// </summary>
        private void tsmProcessPhysicalStock_Click(object sender, System.EventArgs e)
        {
            try
            {
                EAInventory.StockTransaction((int)eTransTypes.PhysicalStock, 0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Physical Stock", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmProcessStockAdjust_Click(object sender, System.EventArgs e)
        {
            try
            {
                EAInventory.StockTransaction((int)eTransTypes.StockAdjust, 0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Stock Adjust", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmProcessDamageStock_Click(object sender, System.EventArgs e)
        {
            try
            {
                EAInventory.StockTransaction((int)eTransTypes.DamageStock, 0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Damage Stock", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the inventory options through EAInventory.
        /// </summary>
        private void tsmOptionsInventory_Click(object sender, System.EventArgs e)
        {
            EAInventory.OptionInventory();
        }
        #endregion

        #endregion
    }
}
