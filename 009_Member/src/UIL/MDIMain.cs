/*
 * Runs the main MDI window of the member and accounts program: it builds the menu bar, toolbar and
 * status bar, and routes each command one of two ways. Generic commands (New, Save, Find, Show,
 * Print, Preview, Delete) go to whichever child is active, through IWinChildTransaction,
 * IWinChildReports or IWinChildMaster. Screen-opening commands call static entry points on
 * EAMember, EAAccounts, EAGeneralTools and BLDataAccess, passing numeric codes. The Load handler
 * must register this form as frmMdiParent on EAMember and EAAccounts before those entry points are
 * used. The toolbar buttons and the File and Edit menu items share the same private helpers, so
 * both routes behave the same.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.EAL;
using DataAccess.BLL;

namespace Member.UIL
{
    /// <summary>
    /// The form is an MDI container that opens maximized. Apart from the code below, its only hook
    /// is Load, which is wired up in InitializeComponent.
    /// </summary>
    public class MDIMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the components created with it, which in InitializeComponent is only the tooltip;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shown or hidden by the View &gt; Status Bar item, which starts checked to match.
        /// </summary>
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsSecurity;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsUserCreation;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsUserPrivileges;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsUserPassword;
        /// <summary>
        /// Shown or hidden by the View &gt; Toolbar item; it starts visible because that item
        /// starts checked.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbLogin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbShow;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbReport;
        private System.Windows.Forms.ToolStripButton tsbSupport;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton tsbAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmCreateCompany;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectCompany;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsDateSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStripMenuItem tsmFileNew;
        private System.Windows.Forms.ToolStripMenuItem tsmFileClose;
        private System.Windows.Forms.ToolStripSeparator tsmFileSep1;
        private System.Windows.Forms.ToolStripMenuItem tsmFileSave;
        private System.Windows.Forms.ToolStripMenuItem tsmFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem tsmFileShow;
        private System.Windows.Forms.ToolStripSeparator tsmFileSep2;
        private System.Windows.Forms.ToolStripMenuItem tsmFilePrint;
        private System.Windows.Forms.ToolStripMenuItem tsmFilePreview;
        private System.Windows.Forms.ToolStripMenuItem tsmFileSetup;
        private System.Windows.Forms.ToolStripSeparator tsmFileSep3;
        private System.Windows.Forms.ToolStripMenuItem tsmFileExit;
        private System.Windows.Forms.ToolStripMenuItem tsmEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmEditItems;
        private System.Windows.Forms.ToolStripMenuItem tsmEditItmGroup;
        private System.Windows.Forms.ToolStripSeparator tsmEditSep2;
        private System.Windows.Forms.ToolStripMenuItem tsmEditLedger;
        private System.Windows.Forms.ToolStripMenuItem tsmEditLedgerGroups;
        private System.Windows.Forms.ToolStripSeparator tsmEditSep3;
        private System.Windows.Forms.ToolStripMenuItem tsmEditSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmEditDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmAccounts;
        private System.Windows.Forms.ToolStripMenuItem tsmAccReceipts;
        private System.Windows.Forms.ToolStripMenuItem tsmAccPayments;
        private System.Windows.Forms.ToolStripSeparator tsmAccSep1;
        private System.Windows.Forms.ToolStripMenuItem tsmAccBook;
        private System.Windows.Forms.ToolStripMenuItem tsmAccContra;
        private System.Windows.Forms.ToolStripMenuItem tsmAccJournal;
        private System.Windows.Forms.ToolStripSeparator tsmAccSep2;
        private System.Windows.Forms.ToolStripMenuItem costCentreVoucherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmAccCostReceipt;
        private System.Windows.Forms.ToolStripMenuItem tsmAccCostPayment;
        private System.Windows.Forms.ToolStripMenuItem memberVoucherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmAccMemPayment;
        private System.Windows.Forms.ToolStripMenuItem tsmAccMemSubscription;
        private System.Windows.Forms.ToolStripMenuItem tsmAccMemFine;
        private System.Windows.Forms.ToolStripMenuItem tsmAccMemReceipt;
        private System.Windows.Forms.ToolStripSeparator tsmAccSep3;
        private System.Windows.Forms.ToolStripMenuItem tsmAccDayBook;
        private System.Windows.Forms.ToolStripMenuItem tsmAccLedger;
        private System.Windows.Forms.ToolStripMenuItem tsmAccCashBooks;
        private System.Windows.Forms.ToolStripSeparator tsmAccSep4;
        private System.Windows.Forms.ToolStripMenuItem tsmAccTrialBalance;
        private System.Windows.Forms.ToolStripMenuItem tsmAccProfitLoss;
        private System.Windows.Forms.ToolStripMenuItem tsmData;
        private System.Windows.Forms.ToolStripMenuItem tsmDataBackup;
        private System.Windows.Forms.ToolStripMenuItem tsmDataUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmDataConnection;
        private System.Windows.Forms.ToolStripSeparator tsmDataSep1;
        private System.Windows.Forms.ToolStripMenuItem tsmDataActive;
        private System.Windows.Forms.ToolStripMenuItem tsmWindows;
        private System.Windows.Forms.ToolStripMenuItem tsmWinNew;
        private System.Windows.Forms.ToolStripMenuItem tsmWinCascade;
        private System.Windows.Forms.ToolStripMenuItem tsmWinVertical;
        private System.Windows.Forms.ToolStripMenuItem tsmWinHorizontal;
        private System.Windows.Forms.ToolStripMenuItem tsmWinClose;
        private System.Windows.Forms.ToolStripMenuItem tsmWinArrange;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpContents;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpIndex;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpSearch;
        private System.Windows.Forms.ToolStripSeparator tsmHelpSep1;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmViewToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmViewStatusbar;
        private System.Windows.Forms.ToolStripMenuItem tsmEditMember;
        private System.Windows.Forms.ToolStripMenuItem tsmEditMemberTypes;
        private System.Windows.Forms.ToolStripSeparator tsmEditSep1;
        private System.Windows.Forms.ToolStripMenuItem tsmAccLedgerReposting;

        /// <summary>
        /// Releases the component container only when disposing is true; the base call then
        /// disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds every menu, toolbar and status item with layout suspended, then resumes layout
        /// once at the end. The Delete shortcut is Control combined with
        /// RButton|MButton|Back|Space, which is 2|4|8|32 = 46, the value of Keys.Delete, so the
        /// shortcut is Ctrl+Delete. Other shortcuts are Ctrl+N, S, D, P, W, Q, I, L, F,
        /// Ctrl+Shift+L for the account ledger, F7 for date settings and Shift+F7 for company
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIMain));
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFilePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditItems = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditItmGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditLedger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditLedgerGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditMember = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditMemberTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmViewToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmViewStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccounts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccReceipts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccPayments = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAccBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccContra = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccJournal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.costCentreVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccCostReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccCostPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.memberVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccMemReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccMemPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccMemSubscription = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccMemFine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAccDayBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccLedger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccCashBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAccTrialBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccProfitLoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmToolsDateSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmToolsSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmToolsUserCreation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmToolsUserPrivileges = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmToolsUserPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCreateCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDataBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDataUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDataConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDataSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDataActive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWinNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWinCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWinVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWinHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWinClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWinArrange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbLogin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbShow = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReport = new System.Windows.Forms.ToolStripButton();
            this.tsbSupport = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAbout = new System.Windows.Forms.ToolStripButton();
            this.tsmAccLedgerReposting = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.ssMain.Location = new System.Drawing.Point(0, 431);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(898, 22);
            this.ssMain.TabIndex = 2;
            this.ssMain.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel.Text = "Status";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmEdit,
            this.viewMenu,
            this.tsmAccounts,
            this.toolsMenu,
            this.tsmData,
            this.tsmWindows,
            this.tsmHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(898, 24);
            this.menuStrip.TabIndex = 10;
            this.menuStrip.Text = "MenuStrip";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFileNew,
            this.tsmFileClose,
            this.tsmFileSep1,
            this.tsmFileSave,
            this.tsmFileSaveAs,
            this.tsmFileShow,
            this.tsmFileSep2,
            this.tsmFilePrint,
            this.tsmFilePreview,
            this.tsmFileSetup,
            this.tsmFileSep3,
            this.tsmFileExit});
            this.tsmFile.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Size = new System.Drawing.Size(37, 20);
            this.tsmFile.Text = "&File";
            // 
            // tsmFileNew
            // 
            this.tsmFileNew.Image = ((System.Drawing.Image)(resources.GetObject("tsmFileNew.Image")));
            this.tsmFileNew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsmFileNew.Name = "tsmFileNew";
            this.tsmFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmFileNew.Size = new System.Drawing.Size(183, 22);
            this.tsmFileNew.Text = "&New";
            this.tsmFileNew.Click += new System.EventHandler(this.tsmFileNew_Click);
            // 
            // tsmFileClose
            // 
            this.tsmFileClose.Name = "tsmFileClose";
            this.tsmFileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.tsmFileClose.Size = new System.Drawing.Size(183, 22);
            this.tsmFileClose.Text = "Close";
            this.tsmFileClose.Click += new System.EventHandler(this.tsmFileClose_Click);
            // 
            // tsmFileSep1
            // 
            this.tsmFileSep1.Name = "tsmFileSep1";
            this.tsmFileSep1.Size = new System.Drawing.Size(180, 6);
            // 
            // tsmFileSave
            // 
            this.tsmFileSave.Image = ((System.Drawing.Image)(resources.GetObject("tsmFileSave.Image")));
            this.tsmFileSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsmFileSave.Name = "tsmFileSave";
            this.tsmFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmFileSave.Size = new System.Drawing.Size(183, 22);
            this.tsmFileSave.Text = "&Save";
            this.tsmFileSave.Click += new System.EventHandler(this.tsmFileSave_Click);
            // 
            // tsmFileSaveAs
            // 
            this.tsmFileSaveAs.Name = "tsmFileSaveAs";
            this.tsmFileSaveAs.Size = new System.Drawing.Size(183, 22);
            this.tsmFileSaveAs.Text = "Save &As";
            // 
            // tsmFileShow
            // 
            this.tsmFileShow.Name = "tsmFileShow";
            this.tsmFileShow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.tsmFileShow.Size = new System.Drawing.Size(183, 22);
            this.tsmFileShow.Text = "Show Report";
            this.tsmFileShow.Click += new System.EventHandler(this.tsmFileShow_Click);
            // 
            // tsmFileSep2
            // 
            this.tsmFileSep2.Name = "tsmFileSep2";
            this.tsmFileSep2.Size = new System.Drawing.Size(180, 6);
            // 
            // tsmFilePrint
            // 
            this.tsmFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("tsmFilePrint.Image")));
            this.tsmFilePrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsmFilePrint.Name = "tsmFilePrint";
            this.tsmFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tsmFilePrint.Size = new System.Drawing.Size(183, 22);
            this.tsmFilePrint.Text = "&Print";
            this.tsmFilePrint.Click += new System.EventHandler(this.tsmFilePrint_Click);
            // 
            // tsmFilePreview
            // 
            this.tsmFilePreview.Image = ((System.Drawing.Image)(resources.GetObject("tsmFilePreview.Image")));
            this.tsmFilePreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsmFilePreview.Name = "tsmFilePreview";
            this.tsmFilePreview.Size = new System.Drawing.Size(183, 22);
            this.tsmFilePreview.Text = "Print Pre&view";
            this.tsmFilePreview.Click += new System.EventHandler(this.tsmFilePreview_Click);
            // 
            // tsmFileSetup
            // 
            this.tsmFileSetup.Name = "tsmFileSetup";
            this.tsmFileSetup.Size = new System.Drawing.Size(183, 22);
            this.tsmFileSetup.Text = "Print Setup";
            // 
            // tsmFileSep3
            // 
            this.tsmFileSep3.Name = "tsmFileSep3";
            this.tsmFileSep3.Size = new System.Drawing.Size(180, 6);
            // 
            // tsmFileExit
            // 
            this.tsmFileExit.Name = "tsmFileExit";
            this.tsmFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.tsmFileExit.Size = new System.Drawing.Size(183, 22);
            this.tsmFileExit.Text = "E&xit";
            this.tsmFileExit.Click += new System.EventHandler(this.tsmFileExit_Click);
            // 
            // tsmEdit
            // 
            this.tsmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEditItems,
            this.tsmEditItmGroup,
            this.tsmEditSep2,
            this.tsmEditLedger,
            this.tsmEditLedgerGroups,
            this.tsmEditSep3,
            this.tsmEditMember,
            this.tsmEditMemberTypes,
            this.tsmEditSep1,
            this.tsmEditSearch,
            this.tsmEditDelete});
            this.tsmEdit.Name = "tsmEdit";
            this.tsmEdit.Size = new System.Drawing.Size(39, 20);
            this.tsmEdit.Text = "&Edit";
            // 
            // tsmEditItems
            // 
            this.tsmEditItems.Name = "tsmEditItems";
            this.tsmEditItems.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.tsmEditItems.Size = new System.Drawing.Size(195, 22);
            this.tsmEditItems.Text = "Create Items";
            this.tsmEditItems.Click += new System.EventHandler(this.tsmEditItems_Click);
            // 
            // tsmEditItmGroup
            // 
            this.tsmEditItmGroup.Name = "tsmEditItmGroup";
            this.tsmEditItmGroup.Size = new System.Drawing.Size(195, 22);
            this.tsmEditItmGroup.Text = "Item Groups";
            this.tsmEditItmGroup.Click += new System.EventHandler(this.tsmEditItmGroup_Click);
            // 
            // tsmEditSep2
            // 
            this.tsmEditSep2.Name = "tsmEditSep2";
            this.tsmEditSep2.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmEditLedger
            // 
            this.tsmEditLedger.Name = "tsmEditLedger";
            this.tsmEditLedger.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tsmEditLedger.Size = new System.Drawing.Size(195, 22);
            this.tsmEditLedger.Text = "Account Heads";
            this.tsmEditLedger.Click += new System.EventHandler(this.tsmEditLedger_Click);
            // 
            // tsmEditLedgerGroups
            // 
            this.tsmEditLedgerGroups.Name = "tsmEditLedgerGroups";
            this.tsmEditLedgerGroups.Size = new System.Drawing.Size(195, 22);
            this.tsmEditLedgerGroups.Text = "Account Groups";
            this.tsmEditLedgerGroups.Click += new System.EventHandler(this.tsmEditLedgerGroups_Click);
            // 
            // tsmEditSep3
            // 
            this.tsmEditSep3.Name = "tsmEditSep3";
            this.tsmEditSep3.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmEditMember
            // 
            this.tsmEditMember.Name = "tsmEditMember";
            this.tsmEditMember.Size = new System.Drawing.Size(195, 22);
            this.tsmEditMember.Text = "Member";
            this.tsmEditMember.Click += new System.EventHandler(this.tsmEditMember_Click);
            // 
            // tsmEditMemberTypes
            // 
            this.tsmEditMemberTypes.Name = "tsmEditMemberTypes";
            this.tsmEditMemberTypes.Size = new System.Drawing.Size(195, 22);
            this.tsmEditMemberTypes.Text = "Member Type";
            this.tsmEditMemberTypes.Click += new System.EventHandler(this.tsmEditMemberTypes_Click);
            // 
            // tsmEditSep1
            // 
            this.tsmEditSep1.Name = "tsmEditSep1";
            this.tsmEditSep1.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmEditSearch
            // 
            this.tsmEditSearch.Name = "tsmEditSearch";
            this.tsmEditSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsmEditSearch.Size = new System.Drawing.Size(195, 22);
            this.tsmEditSearch.Text = "Search";
            this.tsmEditSearch.Click += new System.EventHandler(this.tsmEditSearch_Click);
            // 
            // tsmEditDelete
            // 
            this.tsmEditDelete.Name = "tsmEditDelete";
            this.tsmEditDelete.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.tsmEditDelete.Size = new System.Drawing.Size(195, 22);
            this.tsmEditDelete.Text = "Delete";
            this.tsmEditDelete.Click += new System.EventHandler(this.tsmEditDelete_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmViewToolbar,
            this.tsmViewStatusbar});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(44, 20);
            this.viewMenu.Text = "&View";
            // 
            // tsmViewToolbar
            // 
            this.tsmViewToolbar.Checked = true;
            this.tsmViewToolbar.CheckOnClick = true;
            this.tsmViewToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmViewToolbar.Name = "tsmViewToolbar";
            this.tsmViewToolbar.Size = new System.Drawing.Size(126, 22);
            this.tsmViewToolbar.Text = "&Toolbar";
            this.tsmViewToolbar.Click += new System.EventHandler(this.tsmViewToolbar_Click);
            // 
            // tsmViewStatusbar
            // 
            this.tsmViewStatusbar.Checked = true;
            this.tsmViewStatusbar.CheckOnClick = true;
            this.tsmViewStatusbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmViewStatusbar.Name = "tsmViewStatusbar";
            this.tsmViewStatusbar.Size = new System.Drawing.Size(126, 22);
            this.tsmViewStatusbar.Text = "&Status Bar";
            this.tsmViewStatusbar.Click += new System.EventHandler(this.tsmViewStatusbar_Click);
            // 
            // tsmAccounts
            // 
            this.tsmAccounts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAccReceipts,
            this.tsmAccPayments,
            this.tsmAccSep1,
            this.tsmAccBook,
            this.tsmAccContra,
            this.tsmAccJournal,
            this.tsmAccSep2,
            this.costCentreVoucherToolStripMenuItem,
            this.memberVoucherToolStripMenuItem,
            this.tsmAccLedgerReposting,
            this.tsmAccSep3,
            this.tsmAccDayBook,
            this.tsmAccLedger,
            this.tsmAccCashBooks,
            this.tsmAccSep4,
            this.tsmAccTrialBalance,
            this.tsmAccProfitLoss});
            this.tsmAccounts.Name = "tsmAccounts";
            this.tsmAccounts.Size = new System.Drawing.Size(69, 20);
            this.tsmAccounts.Text = "Accounts";
            // 
            // tsmAccReceipts
            // 
            this.tsmAccReceipts.Name = "tsmAccReceipts";
            this.tsmAccReceipts.Size = new System.Drawing.Size(230, 22);
            this.tsmAccReceipts.Text = "Receipts";
            this.tsmAccReceipts.Click += new System.EventHandler(this.tsmAccReceipts_Click);
            // 
            // tsmAccPayments
            // 
            this.tsmAccPayments.Name = "tsmAccPayments";
            this.tsmAccPayments.Size = new System.Drawing.Size(230, 22);
            this.tsmAccPayments.Text = "Payments";
            this.tsmAccPayments.Click += new System.EventHandler(this.tsmAccPayments_Click);
            // 
            // tsmAccSep1
            // 
            this.tsmAccSep1.Name = "tsmAccSep1";
            this.tsmAccSep1.Size = new System.Drawing.Size(227, 6);
            // 
            // tsmAccBook
            // 
            this.tsmAccBook.Name = "tsmAccBook";
            this.tsmAccBook.Size = new System.Drawing.Size(230, 22);
            this.tsmAccBook.Text = "Book Entry";
            this.tsmAccBook.Click += new System.EventHandler(this.tsmAccBook_Click);
            // 
            // tsmAccContra
            // 
            this.tsmAccContra.Name = "tsmAccContra";
            this.tsmAccContra.Size = new System.Drawing.Size(230, 22);
            this.tsmAccContra.Text = "Contra Entry";
            this.tsmAccContra.Click += new System.EventHandler(this.tsmAccContra_Click);
            // 
            // tsmAccJournal
            // 
            this.tsmAccJournal.Name = "tsmAccJournal";
            this.tsmAccJournal.Size = new System.Drawing.Size(230, 22);
            this.tsmAccJournal.Text = "Journal Entry";
            this.tsmAccJournal.Click += new System.EventHandler(this.tsmAccJournal_Click);
            // 
            // tsmAccSep2
            // 
            this.tsmAccSep2.Name = "tsmAccSep2";
            this.tsmAccSep2.Size = new System.Drawing.Size(227, 6);
            // 
            // costCentreVoucherToolStripMenuItem
            // 
            this.costCentreVoucherToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAccCostReceipt,
            this.tsmAccCostPayment});
            this.costCentreVoucherToolStripMenuItem.Name = "costCentreVoucherToolStripMenuItem";
            this.costCentreVoucherToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.costCentreVoucherToolStripMenuItem.Text = "Cost Centre Voucher";
            // 
            // tsmAccCostReceipt
            // 
            this.tsmAccCostReceipt.Name = "tsmAccCostReceipt";
            this.tsmAccCostReceipt.Size = new System.Drawing.Size(186, 22);
            this.tsmAccCostReceipt.Text = "Cost Centre Receipt";
            this.tsmAccCostReceipt.Click += new System.EventHandler(this.tsmAccCostReceipt_Click);
            // 
            // tsmAccCostPayment
            // 
            this.tsmAccCostPayment.Name = "tsmAccCostPayment";
            this.tsmAccCostPayment.Size = new System.Drawing.Size(186, 22);
            this.tsmAccCostPayment.Text = "Cost Centre Payment";
            this.tsmAccCostPayment.Click += new System.EventHandler(this.tsmAccCostPayment_Click);
            // 
            // memberVoucherToolStripMenuItem
            // 
            this.memberVoucherToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAccMemReceipt,
            this.tsmAccMemPayment,
            this.tsmAccMemSubscription,
            this.tsmAccMemFine});
            this.memberVoucherToolStripMenuItem.Name = "memberVoucherToolStripMenuItem";
            this.memberVoucherToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.memberVoucherToolStripMenuItem.Text = "Member Voucher";
            // 
            // tsmAccMemReceipt
            // 
            this.tsmAccMemReceipt.Name = "tsmAccMemReceipt";
            this.tsmAccMemReceipt.Size = new System.Drawing.Size(169, 22);
            this.tsmAccMemReceipt.Text = "Member Receipt";
            this.tsmAccMemReceipt.Click += new System.EventHandler(this.tsmAccMemReceipt_Click);
            // 
            // tsmAccMemPayment
            // 
            this.tsmAccMemPayment.Name = "tsmAccMemPayment";
            this.tsmAccMemPayment.Size = new System.Drawing.Size(169, 22);
            this.tsmAccMemPayment.Text = "Member Payment";
            this.tsmAccMemPayment.Click += new System.EventHandler(this.tsmAccMemPayment_Click);
            // 
            // tsmAccMemSubscription
            // 
            this.tsmAccMemSubscription.Name = "tsmAccMemSubscription";
            this.tsmAccMemSubscription.Size = new System.Drawing.Size(169, 22);
            this.tsmAccMemSubscription.Text = "Member Subscription";
            this.tsmAccMemSubscription.Click += new System.EventHandler(this.tsmAccMemSubscription_Click);
            // 
            // tsmAccMemFine
            // 
            this.tsmAccMemFine.Name = "tsmAccMemFine";
            this.tsmAccMemFine.Size = new System.Drawing.Size(169, 22);
            this.tsmAccMemFine.Text = "Member Fine";
            this.tsmAccMemFine.Click += new System.EventHandler(this.tsmAccMemFine_Click);
            // 
            // tsmAccSep3
            // 
            this.tsmAccSep3.Name = "tsmAccSep3";
            this.tsmAccSep3.Size = new System.Drawing.Size(227, 6);
            // 
            // tsmAccDayBook
            // 
            this.tsmAccDayBook.Name = "tsmAccDayBook";
            this.tsmAccDayBook.Size = new System.Drawing.Size(230, 22);
            this.tsmAccDayBook.Text = "Day Book";
            this.tsmAccDayBook.Click += new System.EventHandler(this.tsmAccDayBook_Click);
            // 
            // tsmAccLedger
            // 
            this.tsmAccLedger.Name = "tsmAccLedger";
            this.tsmAccLedger.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.L)));
            this.tsmAccLedger.Size = new System.Drawing.Size(230, 22);
            this.tsmAccLedger.Text = "Account Ledger";
            this.tsmAccLedger.Click += new System.EventHandler(this.tsmAccLedger_Click);
            // 
            // tsmAccCashBooks
            // 
            this.tsmAccCashBooks.Name = "tsmAccCashBooks";
            this.tsmAccCashBooks.Size = new System.Drawing.Size(230, 22);
            this.tsmAccCashBooks.Text = "Account Books";
            this.tsmAccCashBooks.Click += new System.EventHandler(this.tsmAccCashBooks_Click);
            // 
            // tsmAccSep4
            // 
            this.tsmAccSep4.Name = "tsmAccSep4";
            this.tsmAccSep4.Size = new System.Drawing.Size(227, 6);
            // 
            // tsmAccTrialBalance
            // 
            this.tsmAccTrialBalance.Name = "tsmAccTrialBalance";
            this.tsmAccTrialBalance.Size = new System.Drawing.Size(230, 22);
            this.tsmAccTrialBalance.Text = "Trial Balance";
            this.tsmAccTrialBalance.Click += new System.EventHandler(this.tsmAccTrialBalance_Click);
            // 
            // tsmAccProfitLoss
            // 
            this.tsmAccProfitLoss.Name = "tsmAccProfitLoss";
            this.tsmAccProfitLoss.Size = new System.Drawing.Size(230, 22);
            this.tsmAccProfitLoss.Text = "Trading Profit Loss";
            this.tsmAccProfitLoss.Click += new System.EventHandler(this.tsmAccProfitLoss_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmToolsOptions,
            this.tsmToolsDateSettings,
            this.tsmToolsSecurity,
            this.toolStripMenuItem7,
            this.tsmCreateCompany,
            this.tsmSelectCompany});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(47, 20);
            this.toolsMenu.Text = "&Tools";
            // 
            // tsmToolsOptions
            // 
            this.tsmToolsOptions.Name = "tsmToolsOptions";
            this.tsmToolsOptions.Size = new System.Drawing.Size(211, 22);
            this.tsmToolsOptions.Text = "General &Options";
            this.tsmToolsOptions.Click += new System.EventHandler(this.tsmToolsOptions_Click);
            // 
            // tsmToolsDateSettings
            // 
            this.tsmToolsDateSettings.Name = "tsmToolsDateSettings";
            this.tsmToolsDateSettings.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsmToolsDateSettings.Size = new System.Drawing.Size(211, 22);
            this.tsmToolsDateSettings.Text = "Date Settings";
            this.tsmToolsDateSettings.Click += new System.EventHandler(this.tsmDateSettings_Click);
            // 
            // tsmToolsSecurity
            // 
            this.tsmToolsSecurity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmToolsUserCreation,
            this.tsmToolsUserPrivileges,
            this.toolStripMenuItem3,
            this.tsmToolsUserPassword});
            this.tsmToolsSecurity.Name = "tsmToolsSecurity";
            this.tsmToolsSecurity.Size = new System.Drawing.Size(211, 22);
            this.tsmToolsSecurity.Text = "Security Settings";
            // 
            // tsmToolsUserCreation
            // 
            this.tsmToolsUserCreation.Name = "tsmToolsUserCreation";
            this.tsmToolsUserCreation.Size = new System.Drawing.Size(168, 22);
            this.tsmToolsUserCreation.Text = "Create User";
            this.tsmToolsUserCreation.Click += new System.EventHandler(this.tsmToolsUserCreation_Click);
            // 
            // tsmToolsUserPrivileges
            // 
            this.tsmToolsUserPrivileges.Name = "tsmToolsUserPrivileges";
            this.tsmToolsUserPrivileges.Size = new System.Drawing.Size(168, 22);
            this.tsmToolsUserPrivileges.Text = "User Privilege";
            this.tsmToolsUserPrivileges.Click += new System.EventHandler(this.tsmToolsUserPrivileges_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmToolsUserPassword
            // 
            this.tsmToolsUserPassword.Name = "tsmToolsUserPassword";
            this.tsmToolsUserPassword.Size = new System.Drawing.Size(168, 22);
            this.tsmToolsUserPassword.Text = "Change Password";
            this.tsmToolsUserPassword.Click += new System.EventHandler(this.tsmToolsUserPassword_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(208, 6);
            // 
            // tsmCreateCompany
            // 
            this.tsmCreateCompany.Name = "tsmCreateCompany";
            this.tsmCreateCompany.Size = new System.Drawing.Size(211, 22);
            this.tsmCreateCompany.Text = "Create Company";
            this.tsmCreateCompany.Click += new System.EventHandler(this.tsmCreateCompany_Click);
            // 
            // tsmSelectCompany
            // 
            this.tsmSelectCompany.Name = "tsmSelectCompany";
            this.tsmSelectCompany.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F7)));
            this.tsmSelectCompany.Size = new System.Drawing.Size(211, 22);
            this.tsmSelectCompany.Text = "Select Company";
            this.tsmSelectCompany.Click += new System.EventHandler(this.tsmSelectCompany_Click);
            // 
            // tsmData
            // 
            this.tsmData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDataBackup,
            this.tsmDataUpdate,
            this.tsmDataConnection,
            this.tsmDataSep1,
            this.tsmDataActive});
            this.tsmData.Name = "tsmData";
            this.tsmData.Size = new System.Drawing.Size(43, 20);
            this.tsmData.Text = "Data";
            // 
            // tsmDataBackup
            // 
            this.tsmDataBackup.Name = "tsmDataBackup";
            this.tsmDataBackup.Size = new System.Drawing.Size(187, 22);
            this.tsmDataBackup.Text = "Backup Database";
            this.tsmDataBackup.Click += new System.EventHandler(this.tsmDataBackup_Click);
            // 
            // tsmDataUpdate
            // 
            this.tsmDataUpdate.Name = "tsmDataUpdate";
            this.tsmDataUpdate.Size = new System.Drawing.Size(187, 22);
            this.tsmDataUpdate.Text = "Update Database";
            this.tsmDataUpdate.Click += new System.EventHandler(this.tsmDataUpdate_Click_1);
            // 
            // tsmDataConnection
            // 
            this.tsmDataConnection.Name = "tsmDataConnection";
            this.tsmDataConnection.Size = new System.Drawing.Size(187, 22);
            this.tsmDataConnection.Text = "Database Connection";
            this.tsmDataConnection.Click += new System.EventHandler(this.tsmDataConnection_Click);
            // 
            // tsmDataSep1
            // 
            this.tsmDataSep1.Name = "tsmDataSep1";
            this.tsmDataSep1.Size = new System.Drawing.Size(184, 6);
            // 
            // tsmDataActive
            // 
            this.tsmDataActive.Name = "tsmDataActive";
            this.tsmDataActive.Size = new System.Drawing.Size(187, 22);
            this.tsmDataActive.Text = "Active Database";
            this.tsmDataActive.Click += new System.EventHandler(this.tsmDataActive_Click);
            // 
            // tsmWindows
            // 
            this.tsmWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmWinNew,
            this.tsmWinCascade,
            this.tsmWinVertical,
            this.tsmWinHorizontal,
            this.tsmWinClose,
            this.tsmWinArrange});
            this.tsmWindows.Name = "tsmWindows";
            this.tsmWindows.Size = new System.Drawing.Size(68, 20);
            this.tsmWindows.Text = "&Windows";
            // 
            // tsmWinNew
            // 
            this.tsmWinNew.Name = "tsmWinNew";
            this.tsmWinNew.Size = new System.Drawing.Size(151, 22);
            this.tsmWinNew.Text = "&New Window";
            this.tsmWinNew.Click += new System.EventHandler(this.tsmWinNew_Click);
            // 
            // tsmWinCascade
            // 
            this.tsmWinCascade.Name = "tsmWinCascade";
            this.tsmWinCascade.Size = new System.Drawing.Size(151, 22);
            this.tsmWinCascade.Text = "&Cascade";
            this.tsmWinCascade.Click += new System.EventHandler(this.tsmWinCascade_Click);
            // 
            // tsmWinVertical
            // 
            this.tsmWinVertical.Name = "tsmWinVertical";
            this.tsmWinVertical.Size = new System.Drawing.Size(151, 22);
            this.tsmWinVertical.Text = "Tile &Vertical";
            this.tsmWinVertical.Click += new System.EventHandler(this.tsmWinVertical_Click);
            // 
            // tsmWinHorizontal
            // 
            this.tsmWinHorizontal.Name = "tsmWinHorizontal";
            this.tsmWinHorizontal.Size = new System.Drawing.Size(151, 22);
            this.tsmWinHorizontal.Text = "Tile &Horizontal";
            this.tsmWinHorizontal.Click += new System.EventHandler(this.tsmWinHorizontal_Click);
            // 
            // tsmWinClose
            // 
            this.tsmWinClose.Name = "tsmWinClose";
            this.tsmWinClose.Size = new System.Drawing.Size(151, 22);
            this.tsmWinClose.Text = "C&lose All";
            this.tsmWinClose.Click += new System.EventHandler(this.tsmWinClose_Click);
            // 
            // tsmWinArrange
            // 
            this.tsmWinArrange.Name = "tsmWinArrange";
            this.tsmWinArrange.Size = new System.Drawing.Size(151, 22);
            this.tsmWinArrange.Text = "&Arrange Icons";
            this.tsmWinArrange.Click += new System.EventHandler(this.tsmWinArrange_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelpContents,
            this.tsmHelpIndex,
            this.tsmHelpSearch,
            this.tsmHelpSep1,
            this.tsmHelpAbout});
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(44, 20);
            this.tsmHelp.Text = "&Help";
            // 
            // tsmHelpContents
            // 
            this.tsmHelpContents.Name = "tsmHelpContents";
            this.tsmHelpContents.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.tsmHelpContents.Size = new System.Drawing.Size(168, 22);
            this.tsmHelpContents.Text = "&Contents";
            this.tsmHelpContents.Click += new System.EventHandler(this.tsmHelpContents_Click);
            // 
            // tsmHelpIndex
            // 
            this.tsmHelpIndex.Image = ((System.Drawing.Image)(resources.GetObject("tsmHelpIndex.Image")));
            this.tsmHelpIndex.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsmHelpIndex.Name = "tsmHelpIndex";
            this.tsmHelpIndex.Size = new System.Drawing.Size(168, 22);
            this.tsmHelpIndex.Text = "&Index";
            this.tsmHelpIndex.Click += new System.EventHandler(this.tsmHelpIndex_Click);
            // 
            // tsmHelpSearch
            // 
            this.tsmHelpSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsmHelpSearch.Image")));
            this.tsmHelpSearch.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsmHelpSearch.Name = "tsmHelpSearch";
            this.tsmHelpSearch.Size = new System.Drawing.Size(168, 22);
            this.tsmHelpSearch.Text = "&Search";
            this.tsmHelpSearch.Click += new System.EventHandler(this.tsmHelpSearch_Click);
            // 
            // tsmHelpSep1
            // 
            this.tsmHelpSep1.Name = "tsmHelpSep1";
            this.tsmHelpSep1.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmHelpAbout
            // 
            this.tsmHelpAbout.Name = "tsmHelpAbout";
            this.tsmHelpAbout.Size = new System.Drawing.Size(168, 22);
            this.tsmHelpAbout.Text = "&About ... ...";
            this.tsmHelpAbout.Click += new System.EventHandler(this.tsmHelpAbout_Click);
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLogin,
            this.toolStripSeparator9,
            this.tsbNew,
            this.tsbSave,
            this.tsbFind,
            this.toolStripSeparator2,
            this.tsbShow,
            this.tsbPrint,
            this.tsbPreview,
            this.toolStripSeparator1,
            this.tsbClear,
            this.tsbDelete,
            this.toolStripSeparator13,
            this.tsbReport,
            this.tsbSupport,
            this.tsbHelp,
            this.toolStripSeparator14,
            this.tsbAbout});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(0, 4, 1, 0);
            this.tsMain.Size = new System.Drawing.Size(898, 60);
            this.tsMain.TabIndex = 12;
            this.tsMain.Text = "ToolStrip";
            // 
            // tsbLogin
            // 
            this.tsbLogin.AutoSize = false;
            this.tsbLogin.Image = ((System.Drawing.Image)(resources.GetObject("tsbLogin.Image")));
            this.tsbLogin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLogin.Name = "tsbLogin";
            this.tsbLogin.Size = new System.Drawing.Size(70, 50);
            this.tsbLogin.Text = "&Login";
            this.tsbLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 56);
            // 
            // tsbNew
            // 
            this.tsbNew.AutoSize = false;
            this.tsbNew.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbNew.Margin = new System.Windows.Forms.Padding(0);
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(70, 50);
            this.tsbNew.Text = "&New";
            this.tsbNew.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsbNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbSave.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(70, 50);
            this.tsbSave.Text = "&Save";
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSave.ToolTipText = "Save [Ctrl + S]";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbFind
            // 
            this.tsbFind.AutoSize = false;
            this.tsbFind.Image = ((System.Drawing.Image)(resources.GetObject("tsbFind.Image")));
            this.tsbFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Margin = new System.Windows.Forms.Padding(0);
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(70, 50);
            this.tsbFind.Text = "Find";
            this.tsbFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbFind.Click += new System.EventHandler(this.tsbFind_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 56);
            // 
            // tsbShow
            // 
            this.tsbShow.AutoSize = false;
            this.tsbShow.Image = ((System.Drawing.Image)(resources.GetObject("tsbShow.Image")));
            this.tsbShow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbShow.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbShow.Margin = new System.Windows.Forms.Padding(0);
            this.tsbShow.Name = "tsbShow";
            this.tsbShow.Size = new System.Drawing.Size(70, 50);
            this.tsbShow.Text = "Show";
            this.tsbShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbShow.Click += new System.EventHandler(this.tsbShow_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.AutoSize = false;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbPrint.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(70, 50);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.AutoSize = false;
            this.tsbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPreview.Image")));
            this.tsbPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbPreview.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(70, 50);
            this.tsbPreview.Text = "Preview";
            this.tsbPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 56);
            // 
            // tsbClear
            // 
            this.tsbClear.AutoSize = false;
            this.tsbClear.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbClear.Margin = new System.Windows.Forms.Padding(0);
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(70, 50);
            this.tsbClear.Text = "&Clear";
            this.tsbClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Margin = new System.Windows.Forms.Padding(0);
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(70, 50);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 56);
            // 
            // tsbReport
            // 
            this.tsbReport.AutoSize = false;
            this.tsbReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbReport.Image")));
            this.tsbReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Size = new System.Drawing.Size(70, 50);
            this.tsbReport.Text = "Report";
            this.tsbReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbReport.Click += new System.EventHandler(this.tsbReport_Click);
            // 
            // tsbSupport
            // 
            this.tsbSupport.AutoSize = false;
            this.tsbSupport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSupport.Name = "tsbSupport";
            this.tsbSupport.Size = new System.Drawing.Size(70, 50);
            this.tsbSupport.Text = "Support";
            this.tsbSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSupport.Visible = false;
            // 
            // tsbHelp
            // 
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(70, 50);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbHelp.Visible = false;
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 56);
            // 
            // tsbAbout
            // 
            this.tsbAbout.AutoSize = false;
            this.tsbAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsbAbout.Image")));
            this.tsbAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAbout.Name = "tsbAbout";
            this.tsbAbout.Size = new System.Drawing.Size(70, 50);
            this.tsbAbout.Text = "About";
            this.tsbAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmAccLedgerReposting
            // 
            this.tsmAccLedgerReposting.Name = "tsmAccLedgerReposting";
            this.tsmAccLedgerReposting.Size = new System.Drawing.Size(230, 22);
            this.tsmAccLedgerReposting.Text = "Ledger Reposting";
            this.tsmAccLedgerReposting.Click += new System.EventHandler(this.tsmAccLedgerReposting_Click);
            // 
            // MDIMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 453);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.ssMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MDIMain";
            this.Text = "Member";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIMain_Load);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Only builds the controls; the registration with the EAL classes waits until Load.
        /// </summary>
        public MDIMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void MDIMain_Load(object sender, System.EventArgs e)
        {
            // Registers this form with EAMember and EAAccounts as frmMdiParent. This runs in Load, so
            // it is set before any menu click can reach them.
            Member.EAL.EAMember.frmMdiParent = this;
            Accounts.EAL.EAAccounts.frmMdiParent = this;
            // Sets the window caption from BLCaption for the configured product name, replacing
            // the designer's "Member"; later message boxes use this text as their caption.
            this.Text   =   BLCaption.ApplicationTitle(BOConfigProduct.ProductName);
        }

        #region Methods

        /// <summary>
        /// When no child is open, ActiveMdiChild is null and the is test is false, so nothing
        /// happens. Any exception from the child is discarded without a message.
        /// </summary>
        private void NewDetails()
        {
            try
            {
                if (ActiveMdiChild is IWinChildTransaction)
                {
                    (ActiveMdiChild as IWinChildTransaction).NewDetails();
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Only a transaction child can save; master and report children are ignored here.
        /// </summary>
        private void SaveDetails()
        {
            try
            {
                if (ActiveMdiChild is IWinChildTransaction)
                {
                    (ActiveMdiChild as IWinChildTransaction).SaveDetails();
                }
            }
            catch (Exception ex)
            {
                // Unlike New, Find, Show and Print, a save failure is shown to the user, with the
                // window caption as the title.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Calls SearchDetails on a transaction child. Errors are discarded as in NewDetails.
        /// </summary>
        private void FindDetails()
        {
            try
            {
                if (ActiveMdiChild is IWinChildTransaction)
                {
                    (ActiveMdiChild as IWinChildTransaction).SearchDetails();
                }
            }
            catch (Exception ex)
            { }
        }



        /// <summary>
        /// Only children implementing IWinChildReports respond; a transaction child does not.
        /// </summary>
        private void ShowReports()
        {
            try
            {
                if (ActiveMdiChild is IWinChildReports)
                {
                    (ActiveMdiChild as IWinChildReports).ShowReport();
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// The two checks are independent, so a child implementing both interfaces gets PrintReport
        /// first and then PrintDetails(blnPreview). A report-only child never sees the flag, so
        /// Print and Preview do the same thing for it. If PrintReport throws, the transaction print
        /// is skipped and nothing is shown.
        /// </summary>
        private void PrintDetails(bool blnPreview)
        {
            try
            {
                if (ActiveMdiChild is IWinChildReports)
                {
                    (ActiveMdiChild as IWinChildReports).PrintReport();
                }

                if (ActiveMdiChild is IWinChildTransaction)
                {
                    (ActiveMdiChild as IWinChildTransaction).PrintDetails(blnPreview);
                }
            }
            catch (Exception ex)
            { }
        }

        private void DeleteDetails()
        {
            try
            {
                // Master is checked first, so a child implementing both IWinChildMaster and
                // IWinChildTransaction only gets the master delete.
                if (ActiveMdiChild is IWinChildMaster)
                {
                    (ActiveMdiChild as IWinChildMaster).DeleteDetails();
                }
                else if (ActiveMdiChild is IWinChildTransaction)
                {
                    (ActiveMdiChild as IWinChildTransaction).DeleteDetails();
                }

            }
            catch (Exception ex)
            {
                // Delete failures are reported like save failures.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region TSB_Click

        /// <summary>
        /// Each toolbar handler forwards to the same helper as its File or Edit menu counterpart.
        /// Print passes false and Preview passes true.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.SaveDetails();
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            this.NewDetails();
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            this.FindDetails();
        }

        private void tsbShow_Click(object sender, EventArgs e)
        {
            this.ShowReports();
        }


        private void tsbDelete_Click(object sender, EventArgs e)
        {
            this.DeleteDetails();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            this.PrintDetails(false);
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            this.PrintDetails(true);
        }

        #endregion

        #region TSM_File_Click

        private void tsmFileNew_Click(object sender, EventArgs e)
        {
            this.NewDetails();
        }

        /// <summary>
        /// Closes only the active child and leaves the main window open. Without a child, nothing
        /// happens.
        /// </summary>
        private void tsmFileClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveMdiChild != null)
                {
                    this.ActiveMdiChild.Close();
                }
            }
            catch (Exception ex)
            { }
        }

        private void tsmFileSave_Click(object sender, EventArgs e)
        {
            this.SaveDetails();
        }

        private void tsmFileShow_Click(object sender, EventArgs e)
        {
            this.ShowReports();
        }

        private void tsmFilePrint_Click(object sender, EventArgs e)
        {
            this.PrintDetails(false);
        }

        private void tsmFilePreview_Click(object sender, EventArgs e)
        {
            this.PrintDetails(true);
        }

        /// <summary>
        /// Closing the MDI parent also closes its open children.
        /// </summary>
        private void tsmFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
        #region TSM_Edit_Click

        /// <summary>
        /// Has no body, so the menu item does nothing.
        /// </summary>
        private void tsmEditItems_Click(object sender, EventArgs e)
        {
        }

        private void tsmEditItmGroup_Click(object sender, EventArgs e)
        {
        }

        private void tsmEditLedger_Click(object sender, EventArgs e)
        {
            // Account heads open through AccountMasters with 1.
            Accounts.EAL.EAAccounts.AccountMasters(1);
        }

        /// <summary>
        /// Groups use code 2, while account heads above use 1.
        /// </summary>
        private void tsmEditLedgerGroups_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountMasters(2);
        }

        private void tsmEditMember_Click(object sender, EventArgs e)
        {
            // Member screens take the parent form as an argument, unlike the Accounts calls, which
            // rely on the frmMdiParent set in Load. Member uses code 2 and member type uses 4.
            Member.EAL.EAMember.MemberMasters(2, this);
        }

        private void tsmEditMemberTypes_Click(object sender, EventArgs e)
        {
            Member.EAL.EAMember.MemberMasters(4, this);
        }

        private void tsmEditSearch_Click(object sender, EventArgs e)
        {
            this.FindDetails();
        }

        private void tsmEditDelete_Click(object sender, EventArgs e)
        {
            this.DeleteDetails();
        }


        #endregion
        #region TSM_View_Click

        private void tsmViewToolbar_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, the item's check flips before Click is raised, so Checked
            // here is already the new state.
            tsMain.Visible = tsmViewToolbar.Checked;
        }

        private void tsmViewStatusbar_Click(object sender, EventArgs e)
        {
            ssMain.Visible = tsmViewStatusbar.Checked;
        }

        #endregion
        #region TSM_Accounts_Click

        private void tsmAccReceipts_Click(object sender, EventArgs e)
        {
            // Every Accounts voucher item calls AccountTransaction, and only its first argument
            // differs by menu item: Receipts 11, Payments 12, Contra 13, Book 14, Journal 20, Cost
            // Centre Receipt 21, Cost Centre Payment 22. The second argument is always 0.
            Accounts.EAL.EAAccounts.AccountTransaction(11, 0);
        }

        private void tsmAccPayments_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountTransaction(12, 0);
        }

        private void tsmAccBook_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountTransaction(14, 0);
        }

        private void tsmAccContra_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountTransaction(13, 0);
        }

        private void tsmAccJournal_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountTransaction(20, 0);
        }
        /// <summary>
        /// The cost centre items sit in the Cost Centre Voucher submenu but use the same entry
        /// point as the top-level vouchers.
        /// </summary>
        private void tsmAccCostReceipt_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountTransaction(21, 0);
        }

        private void tsmAccCostPayment_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountTransaction(22, 0);
        }
        private void tsmAccMemReceipt_Click(object sender, EventArgs e)
        {
            // Member receipt passes 31 and member payment passes 32 to MemberTransaction, which
            // takes only this one argument.
            Member.EAL.EAMember.MemberTransaction(31);
        }

        private void tsmAccMemPayment_Click(object sender, EventArgs e)
        {
            Member.EAL.EAMember.MemberTransaction(32);
        }

        /// <summary>
        /// Member charges: subscription and fine receipts.
        /// </summary>
        private void tsmAccMemSubscription_Click(object sender, EventArgs e)
        {
            // Subscription and fine each have their own parameterless entry point instead of a
            // MemberTransaction code.
            Member.EAL.EAMember.ShowReceiptSubscription();
        }

        private void tsmAccMemFine_Click(object sender, EventArgs e)
        {
            Member.EAL.EAMember.ShowReceiptMemberFine();
        }

        /// <summary>
        /// The Report button opens the member list, the member reports' report 1.
        /// </summary>
        private void tsbReport_Click(object sender, EventArgs e)
        {
            // The toolbar Report button is the only caller of EAMember.ShowReports and always
            // passes 1.
            Member.EAL.EAMember.ShowReports(1);
        }

        private void tsmAccDayBook_Click(object sender, EventArgs e)
        {
            // The five report items pass 1 to 5 in menu order: Day Book, Account Ledger, Account
            // Books, Trial Balance, Trading Profit Loss.
            Accounts.EAL.EAAccounts.AccountReports(1);
        }

        private void tsmAccLedger_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountReports(2);
        }

        private void tsmAccCashBooks_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountReports(3);
        }

        private void tsmAccTrialBalance_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountReports(4);
        }

        private void tsmAccProfitLoss_Click(object sender, EventArgs e)
        {
            Accounts.EAL.EAAccounts.AccountReports(5);
        }



        #endregion
        #region TSM_Tools_Click

        private void tsmDateSettings_Click(object sender, EventArgs e)
        {
            // Bound to Tools > Date Settings (F7).
            EAGeneralTools.DateSettings();
        }

        /// <summary>
        /// Has no body, so General Options does nothing.
        /// </summary>
        private void tsmToolsOptions_Click(object sender, EventArgs e)
        {

        }

        private void tsmCreateCompany_Click(object sender, EventArgs e)
        {
            EAGeneralTools.CreateCompany();
        }

        private void tsmSelectCompany_Click(object sender, EventArgs e)
        {
            EAGeneralTools.SelectCompany();
            // Recomputes the caption with the same expression as Load once SelectCompany returns,
            // so the title is refreshed after every company selection.
            this.Text = BLCaption.ApplicationTitle(BOConfigProduct.ProductName);
        }

        private void tsmToolsUserCreation_Click(object sender, EventArgs e)
        {
            EAGeneralTools.UserCreation();
        }

        private void tsmToolsUserPrivileges_Click(object sender, EventArgs e)
        {
            // Only this Tools call receives the parent form.
            EAGeneralTools.UserPrivileges(this);
        }

        private void tsmToolsUserPassword_Click(object sender, EventArgs e)
        {
            EAGeneralTools.UserPassword();
        }

        #endregion
        #region TSM_Data Click

        private void tsmDataBackup_Click(object sender, EventArgs e)
        {
            // The Data menu calls BLDataAccess directly with no try block. Any exception goes to
            // the application's unhandled-exception handling, not to a message box here.
            BLDataAccess.BackupDatabase();
        }

        private void tsmDataUpdate_Click_1(object sender, EventArgs e)
        {
            BLDataAccess.UpdateDatabase();
        }

        private void tsmDataConnection_Click(object sender, EventArgs e)
        {
            BLDataAccess.DatabaseSettings();
        }

        private void tsmDataActive_Click(object sender, EventArgs e)
        {
            BLDataAccess.ActiveDatabase();
        }

        #endregion
        #region TSM_Window  Click

        private void tsmWinNew_Click(object sender, EventArgs e)
        {
        }

        private void tsmWinCascade_Click(object sender, EventArgs e)
        {
            // LayoutMdi rearranges the open children. The Window items differ only in the
            // MdiLayout value passed (Cascade, TileVertical, TileHorizontal, ArrangeIcons).
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void tsmWinVertical_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void tsmWinHorizontal_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tsmWinClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop walks the array that MdiChildren returned, so closing a child does not
                // change the sequence being iterated. The catch is outside the loop, so an
                // exception from one child leaves the children after it open.
                foreach (Form child in this.MdiChildren)
                {
                    child.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void tsmWinArrange_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        #endregion
        #region TSM_Help Click

        private void tsmHelpContents_Click(object sender, EventArgs e)
        {
        }

        private void tsmHelpIndex_Click(object sender, EventArgs e)
        {
        }

        private void tsmHelpSearch_Click(object sender, EventArgs e)
        {
        }

        private void tsmHelpAbout_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void tsmAccLedgerReposting_Click(object sender, EventArgs e)
        {

            // Opens the repost form directly rather than through EAAccounts, and modally, so the
            // main window is blocked until it closes.
            Accounts.UIL.frmRepostTransaction frmLedgerRepost = new Accounts.UIL.frmRepostTransaction();
            try
            {
                // Dispose runs only when ShowDialog returns normally. Any exception from the
                // dialog is discarded.
                frmLedgerRepost.ShowDialog();
                frmLedgerRepost.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            { }        
        }
    }
}
