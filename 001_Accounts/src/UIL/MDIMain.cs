/*
 * Builds the main MDI window in code: menu groups for files, masters, transactions, reports,
 * tools, data and windows, plus a status label. On load, it hands itself and that label to the
 * EAAccounts, EAGeneralTools and EAPrintReceipt entry points. It also enables each privileged menu
 * item by the current user's rights. The File commands do no work of their own: each checks which
 * IWinChild interfaces the active child implements and calls the matching method, doing nothing
 * when there is no child or no interface matches.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.EAL;
using Accounts.BOL;
using Accounts.EAL;

namespace Accounts.UIL
{
    /// <summary>
    /// Main window of the Accounts program: an MDI parent whose menu opens the EAAccounts entry
    /// points (masters, vouchers, reports, tools) and the GeneralTools ones (company, year, users,
    /// settings). File commands are handed to the active child through the IWinChild interfaces.
    /// </summary>
    public class MDIMain : Form
    {
        private MenuStrip msMain;
        private StatusStrip ssMain;
        private ToolStripStatusLabel tsStatusLabel;

        public MDIMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items are made through MenuItem, with an optional privilege in the Tag. The last group
        /// added, Window, also becomes the MDI window list, so it must stay last.
        /// </summary>
        private void InitializeComponent()
        {
            msMain = new MenuStrip();
            ssMain = new StatusStrip();
            tsStatusLabel = new ToolStripStatusLabel();
            SuspendLayout();

            msMain.Items.Add(MenuGroup("&File",
                MenuItem("&New", Keys.Control | Keys.N, (s, e) => NewDetails()),
                MenuItem("&Save", Keys.Control | Keys.S, (s, e) => SaveDetails()),
                MenuItem("&Find", Keys.Control | Keys.F, (s, e) => SearchDetails()),
                MenuItem("&Delete", Keys.None, (s, e) => DeleteDetails()),
                MenuItem("S&how", Keys.Control | Keys.Shift | Keys.S, (s, e) => ShowDetails()),
                MenuItem("&Print", Keys.Control | Keys.P, (s, e) => PrintDetails(false)),
                MenuItem("Print Pre&view", Keys.None, (s, e) => PrintDetails(true)),
                MenuItem("&Close", Keys.Control | Keys.W, (s, e) => { if (ActiveMdiChild != null) ActiveMdiChild.Close(); }),
                MenuItem("E&xit", Keys.None, (s, e) => Close())));

            msMain.Items.Add(MenuGroup("&Masters",
                MenuItem("&Ledgers", Keys.None, (s, e) => EAAccounts.AccountMasters(1), eAppPrivileges.PRV_MST_ACC_LedgerHeads),
                MenuItem("Ledger &Groups", Keys.None, (s, e) => EAAccounts.AccountMasters(2), eAppPrivileges.PRV_MST_ACC_LedgerGroup),
                MenuItem("Ledger &Details", Keys.None, (s, e) => EAAccounts.AccountMasters(5), eAppPrivileges.PRV_MST_ACC_LedgerHeads),
                MenuItem("&Cost Centres", Keys.None, (s, e) => EAAccounts.AccountMasters(3), eAppPrivileges.PRV_MST_ACC_CostCentre),
                MenuItem("Cost Centre G&roups", Keys.None, (s, e) => EAAccounts.CreateCostCentreGroup(), eAppPrivileges.PRV_MST_ACC_CostGroup),
                MenuItem("Credit C&ards", Keys.None, (s, e) => EAAccounts.AccountMasters(6), 11307),
                MenuItem("&Salesman", Keys.None, (s, e) => EAAccounts.CreateSalesman()),
                MenuItem("Asset &Items", Keys.None, (s, e) => EAAccounts.CreateAssetItem(), GeneralTools.BOL.eAppPrivileges.PRV_MST_GEN_AssetItems),
                MenuItem("Asset Cla&sses", Keys.None, (s, e) => EAAccounts.CreateAssetClass(), GeneralTools.BOL.eAppPrivileges.PRV_MST_GEN_AssetClass)));

            msMain.Items.Add(MenuGroup("&Transactions",
                MenuItem("&Receipts", Keys.F5, (s, e) => EAAccounts.AccountTransaction(11), eAppPrivileges.PRV_TRN_ACC_ReceiptEntry),
                MenuItem("&Payments", Keys.F6, (s, e) => EAAccounts.AccountTransaction(12), eAppPrivileges.PRV_TRN_ACC_PaymentEntry),
                MenuItem("&Contra", Keys.F7, (s, e) => EAAccounts.AccountTransaction(13), eAppPrivileges.PRV_TRN_ACC_ContraEntry),
                MenuItem("&Journal", Keys.F8, (s, e) => EAAccounts.AccountTransaction(20), eAppPrivileges.PRV_TRN_ACC_JournalEntry),
                MenuItem("&Book Entry", Keys.None, (s, e) => EAAccounts.AccountTransaction(14), eAppPrivileges.PRV_TRN_ACC_BookEntry),
                MenuItem("&Multiple Entry", Keys.None, (s, e) => EAAccounts.AccountTransaction(16), eAppPrivileges.PRV_TRN_ACC_MultipleEntry),
                MenuItem("Cost Centre Recei&pt", Keys.None, (s, e) => EAAccounts.AccountTransaction(21), eAppPrivileges.PRV_TRN_ACC_ReceiptCostCentre),
                MenuItem("Cost Centre Pa&yment", Keys.None, (s, e) => EAAccounts.AccountTransaction(22), eAppPrivileges.PRV_TRN_ACC_PaymentCostCentre),
                MenuItem("Journal Rece&ipt", Keys.None, (s, e) => EAAccounts.AccountTransaction(23)),
                MenuItem("Journal Pa&yment", Keys.None, (s, e) => EAAccounts.AccountTransaction(24)),
                MenuItem("Co&llection Receipts", Keys.None, (s, e) => EAAccounts.AccountTransaction(25), 51316),
                MenuItem("C&ustomer Vouchers", Keys.None, (s, e) => EAAccounts.CustomerVoucherEntry()),
                MenuItem("Asset P&urchase", Keys.None, (s, e) => EAAccounts.AssetItemTransaction(63), GeneralTools.BOL.eAppPrivileges.PRV_TRN_GEN_AssetPurchase),
                MenuItem("Asset &Donation", Keys.None, (s, e) => EAAccounts.AssetItemTransaction(64), GeneralTools.BOL.eAppPrivileges.PRV_TRN_GEN_ReceiveDonation),
                MenuItem("Asset D&isposal", Keys.None, (s, e) => EAAccounts.AssetItemTransaction(65), GeneralTools.BOL.eAppPrivileges.PRV_TRN_GEN_AssetDisposal),
                MenuItem("Asset &Hand Over", Keys.None, (s, e) => EAAccounts.AssetItemHandOver()),
                MenuItem("&Employee Wages", Keys.None, (s, e) => EAAccounts.OtherTransaction(36), eAppPrivileges.PRV_TRN_ACC_EmployeeWages),
                MenuItem("Mark &Attendance", Keys.None, (s, e) => EAAccounts.OtherTransaction(71), eAppPrivileges.PRV_TRN_ACC_EmployeeWages),
                MenuItem("Contact Post&pone", Keys.None, (s, e) => EAAccounts.CreateContactPostpone(), 51317),
                MenuItem("Receipt Co&nversion", Keys.None, (s, e) => EAAccounts.ReceiptConversion())));

            msMain.Items.Add(MenuGroup("&Reports",
                MenuItem("&Day Book", Keys.None, (s, e) => EAAccounts.AccountReports(1, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_DayBook),
                MenuItem("Account &Ledger", Keys.None, (s, e) => EAAccounts.AccountReports(2, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_Ledger),
                MenuItem("Account &Books", Keys.None, (s, e) => EAAccounts.AccountReports(3, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_AccountBooks),
                MenuItem("&Trial Balance", Keys.None, (s, e) => EAAccounts.AccountReports(4, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_TrialBalance),
                MenuItem("&Profit and Loss", Keys.None, (s, e) => EAAccounts.AccountReports(5, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_ProfitAndLoss),
                MenuItem("Balance &Sheet", Keys.None, (s, e) => EAAccounts.AccountReports(6, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_BalanceSheet),
                MenuItem("Ledger S&chedule", Keys.None, (s, e) => EAAccounts.AccountReports(8, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_AccountSummery),
                MenuItem("&Ageing", Keys.None, (s, e) => EAAccounts.AccountReports(9, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_AgeingReport),
                MenuItem("Bank &Reconciliation", Keys.None, (s, e) => EAAccounts.AccountReports(10, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_BankReconciliation),
                MenuItem("&Voucher Listing", Keys.None, (s, e) => EAAccounts.AccountReports(12, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_VoucherListing),
                MenuItem("&Fund Flow", Keys.None, (s, e) => EAAccounts.AccountReports(13, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_FundFlowReport),
                MenuItem("Book S&ummary", Keys.None, (s, e) => EAAccounts.AccountReports(14, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_BookSummaryReport),
                MenuItem("Book &Monthly Statement", Keys.None, (s, e) => EAAccounts.AccountReports(15, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_BookMonthlyStatement),
                MenuItem("C&ost Centre Report", Keys.None, (s, e) => EAAccounts.AccountReports(21, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_CostCentreReport),
                MenuItem("Sub L&edger", Keys.None, (s, e) => EAAccounts.AccountSubLedger(31, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_Ledger),
                MenuItem("Ledger List &View", Keys.None, (s, e) => EAAccounts.AccountReportExtended(32, EAAccounts.ShowReportSource), eAppPrivileges.PRV_RPT_ACC_ViewListLedgerMaster),
                MenuItem("Asset Re&gister", Keys.None, (s, e) => EAAccounts.ReportsAdditional(52), GeneralTools.BOL.eAppPrivileges.PRV_RPT_GEN_AssetRegister)));

            msMain.Items.Add(MenuGroup("T&ools",
                MenuItem("Ledger &Opening", Keys.None, (s, e) => EAAccounts.LedgerOpening(), eAppPrivileges.PRV_TRN_ACC_LedgerOpening),
                MenuItem("Ledger &Grouping", Keys.None, (s, e) => EAAccounts.LedgerGrouping(), eAppPrivileges.PRV_OTH_ACC_LedgerGrouping),
                MenuItem("Ledger &Merging", Keys.None, (s, e) => EAAccounts.LedgerMerging(), eAppPrivileges.PRV_OTH_ACC_LedgerMerging),
                MenuItem("&HSN Code Merging", Keys.None, (s, e) => EAAccounts.HSNCodeMerging(), 51327),
                MenuItem("&Bank Reconciliation", Keys.None, (s, e) => EAAccounts.BankReconciliation(), eAppPrivileges.PRV_TRN_ACC_BankReconciliation),
                MenuItem("&Repost Transactions", Keys.None, (s, e) => EAAccounts.RepostTransaction(), eAppPrivileges.PRV_TRN_ACC_AccountsReposting),
                MenuItem("Account &Options", Keys.None, (s, e) => EAAccounts.OptionAccounts(), eAppPrivileges.PRV_SET_ACC_AccountOptions),
                MenuItem("&Date Settings", Keys.None, (s, e) => EAGeneralTools.DateSettings(), 41105),
                MenuItem("&Year Settings", Keys.None, (s, e) => EAGeneralTools.YearSettings(), 41104),
                MenuItem("&Create Company", Keys.None, (s, e) => EAGeneralTools.CreateCompany(), GeneralTools.BOL.eAppPrivileges.PRV_MST_GEN_Company),
                MenuItem("&Select Company", Keys.None, (s, e) => { EAGeneralTools.SelectCompany(); Text = GeneralTools.BLL.BLGeneralTools.MainWindowCaption(); }),
                MenuItem("&User Creation", Keys.None, (s, e) => EAGeneralTools.UserCreation(), GeneralTools.BOL.eAppPrivileges.PRV_SET_GEN_SecuritySettings),
                MenuItem("User &Privileges", Keys.None, (s, e) => EAGeneralTools.UserPrivileges(this), GeneralTools.BOL.eAppPrivileges.PRV_SET_GEN_SecuritySettings),
                MenuItem("User Pass&word", Keys.None, (s, e) => EAGeneralTools.UserPassword())));

            msMain.Items.Add(MenuGroup("&Data",
                MenuItem("&Backup Database", Keys.None, (s, e) => BLDataAccess.BackupDatabase(), 71101),
                MenuItem("&Update Database", Keys.None, (s, e) => BLDataAccess.UpdateDatabase(), 71102),
                MenuItem("Database &Connection", Keys.None, (s, e) => BLDataAccess.DatabaseSettings(), 71105)));

            msMain.Items.Add(MenuGroup("&Window",
                MenuItem("&Cascade", Keys.None, (s, e) => LayoutMdi(MdiLayout.Cascade)),
                MenuItem("Tile &Vertical", Keys.None, (s, e) => LayoutMdi(MdiLayout.TileVertical)),
                MenuItem("Tile &Horizontal", Keys.None, (s, e) => LayoutMdi(MdiLayout.TileHorizontal)),
                MenuItem("Close &All", Keys.None, (s, e) => { foreach (Form child in MdiChildren) child.Close(); })));
            msMain.MdiWindowListItem = (ToolStripMenuItem)msMain.Items[msMain.Items.Count - 1];

            tsStatusLabel.Text = "Ready";
            ssMain.Items.Add(tsStatusLabel);

            Controls.Add(ssMain);
            Controls.Add(msMain);
            MainMenuStrip = msMain;
            ClientSize = new System.Drawing.Size(1024, 700);
            IsMdiContainer = true;
            Name = "MDIMain";
            Text = "Accounts";
            WindowState = FormWindowState.Maximized;
            Load += MDIMain_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Wraps the items in a top-level group; the load step walks only these groups' direct
        /// drop-down items.
        /// </summary>
        private static ToolStripMenuItem MenuGroup(string strText, params ToolStripItem[] tsmItems)
        {
            ToolStripMenuItem tsmGroup = new ToolStripMenuItem(strText);
            tsmGroup.DropDownItems.AddRange(tsmItems);
            return tsmGroup;
        }

        /// <summary>
        /// The privilege is taken as an object, so enum members from either namespace and plain
        /// numbers can all be stored; leaving it null keeps the item out of the privilege check.
        /// </summary>
        private static ToolStripMenuItem MenuItem(string strText, Keys keyShortcut, EventHandler evtClick, object objPrivilege = null)
        {
            ToolStripMenuItem tsmItem = new ToolStripMenuItem(strText, null, evtClick);
            tsmItem.ShortcutKeys = keyShortcut;
            tsmItem.Tag = objPrivilege;
            return tsmItem;
        }

        /// <summary>
        /// Runs as the window loads, so the entry points hold this window before any menu item can
        /// open a child. Convert.ToInt64 turns an enum Tag into its number, so enum and literal
        /// tags both reach MenuPrivilegeStatus as plain decimal text.
        /// </summary>
        private void MDIMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The entry points open their screens as children of this window and write their
                // progress into its status label.
                EAAccounts.frmMdiParent = this;
                EAGeneralTools.frmMdiParent = this;
                EAAccounts.StatusLabel = tsStatusLabel;
                EAPrintReceipt.StatusLabel = tsStatusLabel;
                EAGeneralTools.StatusLabel = tsStatusLabel;
                // The caption comes from BLGeneralTools, and the Select Company item refreshes it
                // the same way.
                Text = GeneralTools.BLL.BLGeneralTools.MainWindowCaption();
                // An item with a privilege number in its Tag is enabled by the logged-in user's
                // privileges; the others stay as they are.
                foreach (ToolStripMenuItem tsmGroup in msMain.Items)
                    foreach (ToolStripItem tsmItem in tsmGroup.DropDownItems)
                        if (tsmItem.Tag != null) tsmItem.Enabled = GeneralTools.BLL.BLMstrUserPrivileges.MenuPrivilegeStatus(Convert.ToInt64(tsmItem.Tag).ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MDIMain Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Methods

        private void NewDetails()
        {
            try
            {
                // A child implementing IWinChildMaster is served as a master even if it also
                // implements a transaction interface; exceptions here are discarded.
                if (ActiveMdiChild is IWinChildMaster) (ActiveMdiChild as IWinChildMaster).NewDetails();
                else if (ActiveMdiChild is IWinChildTransBasic) (ActiveMdiChild as IWinChildTransBasic).NewDetails();
            }
            catch (Exception)
            {
            }
        }

        private void SaveDetails()
        {
            try
            {
                // Save and Delete show an error in a message box instead of discarding it as New,
                // Find, Show and Print do.
                if (ActiveMdiChild is IWinChildMaster) (ActiveMdiChild as IWinChildMaster).SaveDetails();
                else if (ActiveMdiChild is IWinChildTransBasic) (ActiveMdiChild as IWinChildTransBasic).SaveDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SearchDetails()
        {
            try
            {
                if (ActiveMdiChild is IWinChildMaster) (ActiveMdiChild as IWinChildMaster).SearchDetails();
                else if (ActiveMdiChild is IWinChildTransBasic) (ActiveMdiChild as IWinChildTransBasic).SearchDetails();
                else if (ActiveMdiChild is IWinChildReports) (ActiveMdiChild as IWinChildReports).SearchDetails();
            }
            catch (Exception)
            {
            }
        }

        private void ShowDetails()
        {
            try
            {
                if (ActiveMdiChild is IWinChildTransShow) (ActiveMdiChild as IWinChildTransShow).ShowDetails();
            }
            catch (Exception)
            {
            }
        }

        private void DeleteDetails()
        {
            try
            {
                if (ActiveMdiChild is IWinChildMaster) (ActiveMdiChild as IWinChildMaster).DeleteDetails();
                else if (ActiveMdiChild is IWinChildTransaction) (ActiveMdiChild as IWinChildTransaction).DeleteDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PrintDetails(bool blnPreview)
        {
            try
            {
                // Report children print without the preview flag; only transaction children
                // receive it.
                if (ActiveMdiChild is IWinChildReports) (ActiveMdiChild as IWinChildReports).PrintReport();
                else if (ActiveMdiChild is IWinChildTransaction) (ActiveMdiChild as IWinChildTransaction).PrintDetails(blnPreview);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
