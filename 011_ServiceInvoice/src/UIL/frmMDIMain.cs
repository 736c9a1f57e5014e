/*
 * Builds the main MDI window and routes each menu click to one entry point in the service,
 * general-tools or data-access modules. InitializeComponent makes every item through MenuItem and
 * puts privilege numbers in the Tag of the guarded ones. On Load the form passes itself and its
 * status label into static fields of the entry classes, so Load has to run before any menu click
 * opens a child window. Load then sets each tagged item's Enabled from the logged-in user's
 * privileges, which are read only at that point. Items without a Tag, such as Quotation,
 * Calculator and the Window commands, stay enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DataAccess.BLL;
using GeneralTools.BLL;
using GeneralTools.EAL;
using ServiceInvoice.BOL;
using ServiceInvoice.EAL;

namespace ServiceInvoice.UIL
{
    /// <summary>
    /// Main MDI window of the service invoice program. Its menus open the screens through the
    /// EAServiceInvoice entry points, the company, user and date settings through EAGeneralTools
    /// and the database tools through BLDataAccess.
    /// </summary>
    public class frmMDIMain : Form
    {
        #region Controls

        private IContainer components;
        /// <summary>
        /// Every top-level entry must be a ToolStripMenuItem, because frmMDIMain_Load casts each
        /// item of this strip to that type when it checks privileges.
        /// </summary>
        private MenuStrip menuStrip;
        private StatusStrip ssMain;
        /// <summary>
        /// Starts as "Ready". Load hands this same label to the module entry classes, so their
        /// screens write into it.
        /// </summary>
        private ToolStripStatusLabel tsStatusLabel;

        private ToolStripMenuItem tsmFile;
        private ToolStripMenuItem tsmFileClose;
        private ToolStripMenuItem tsmFileExit;

        private ToolStripMenuItem tsmMasters;
        private ToolStripMenuItem tsmMstService;
        private ToolStripMenuItem tsmMstServiceGroup;
        private ToolStripMenuItem tsmMstHSNCode;

        private ToolStripMenuItem tsmTransactions;
        private ToolStripMenuItem tsmTrnServiceReceipt;
        private ToolStripMenuItem tsmTrnServicePayment;
        private ToolStripMenuItem tsmTrnCreditNote;
        private ToolStripMenuItem tsmTrnDebitNote;
        private ToolStripMenuItem tsmTrnQuotation;
        private ToolStripMenuItem tsmTrnCustomerReceipt;

        private ToolStripMenuItem tsmReports;
        private ToolStripMenuItem tsmRptGeneral;
        private ToolStripMenuItem tsmRptTransService;
        private ToolStripMenuItem tsmRptServiceSummary;
        private ToolStripMenuItem tsmRptCustomerSummary;
        private ToolStripMenuItem tsmRptServiceRenewal;
        private ToolStripMenuItem tsmRptTaxWise;

        private ToolStripMenuItem tsmTools;
        private ToolStripMenuItem tsmToolsOptions;
        private ToolStripMenuItem tsmToolsSeriesNumber;
        private ToolStripMenuItem tsmToolsDateSettings;
        private ToolStripMenuItem tsmToolsYearSettings;
        private ToolStripMenuItem tsmCreateCompany;
        private ToolStripMenuItem tsmSelectCompany;
        private ToolStripMenuItem tsmToolsUserCreation;
        private ToolStripMenuItem tsmToolsUserPrivileges;
        private ToolStripMenuItem tsmToolsUserPassword;
        private ToolStripMenuItem tsmToolsCalculator;

        private ToolStripMenuItem tsmData;
        private ToolStripMenuItem tsmDataBackup;
        private ToolStripMenuItem tsmDataUpdate;
        private ToolStripMenuItem tsmDataConnection;
        private ToolStripMenuItem tsmDataActive;

        /// <summary>
        /// Set as the strip's MdiWindowListItem, so WinForms lists the open child windows below
        /// this menu's four commands.
        /// </summary>
        private ToolStripMenuItem tsmWindows;
        private ToolStripMenuItem tsmWinCascade;
        private ToolStripMenuItem tsmWinVertical;
        private ToolStripMenuItem tsmWinHorizontal;
        private ToolStripMenuItem tsmWinClose;

        #endregion

        /// <summary>
        /// Only the controls are built here; the hand-off to the modules and the privilege check
        /// wait for the Load event.
        /// </summary>
        public frmMDIMain()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the menu: each item is made by MenuItem with its caption and click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip = new MenuStrip();
            this.ssMain = new StatusStrip();
            this.tsStatusLabel = new ToolStripStatusLabel();

            this.tsmFileClose = MenuItem("&Close", this.tsmFileClose_Click);
            this.tsmFileExit = MenuItem("E&xit", this.tsmFileExit_Click);
            this.tsmFile = MenuItem("&File", null, this.tsmFileClose, new ToolStripSeparator(), this.tsmFileExit);

            this.tsmMstService = MenuItem("&Services", this.tsmMstService_Click);
            this.tsmMstServiceGroup = MenuItem("Service &Groups", this.tsmMstServiceGroup_Click);
            this.tsmMstHSNCode = MenuItem("&HSN / SAC Codes", this.tsmMstHSNCode_Click);
            this.tsmMasters = MenuItem("&Masters", null, this.tsmMstService, this.tsmMstServiceGroup, this.tsmMstHSNCode);

            this.tsmTrnServiceReceipt = MenuItem("Service &Receipt", this.tsmTrnServiceReceipt_Click);
            this.tsmTrnServicePayment = MenuItem("Service &Payment", this.tsmTrnServicePayment_Click);
            this.tsmTrnCreditNote = MenuItem("&Credit Note", this.tsmTrnCreditNote_Click);
            this.tsmTrnDebitNote = MenuItem("&Debit Note", this.tsmTrnDebitNote_Click);
            this.tsmTrnQuotation = MenuItem("Service &Quotation", this.tsmTrnQuotation_Click);
            this.tsmTrnCustomerReceipt = MenuItem("C&ustomer Receipt", this.tsmTrnCustomerReceipt_Click);
            this.tsmTransactions = MenuItem("&Transactions", null, this.tsmTrnServiceReceipt, this.tsmTrnServicePayment, new ToolStripSeparator(),
                this.tsmTrnCreditNote, this.tsmTrnDebitNote, new ToolStripSeparator(), this.tsmTrnQuotation, this.tsmTrnCustomerReceipt);

            this.tsmRptGeneral = MenuItem("&General Report", this.tsmRptGeneral_Click);
            this.tsmRptTransService = MenuItem("Service &Register", this.tsmRptTransService_Click);
            this.tsmRptServiceSummary = MenuItem("&Service Summary", this.tsmRptServiceSummary_Click);
            this.tsmRptCustomerSummary = MenuItem("&Customer Summary", this.tsmRptCustomerSummary_Click);
            this.tsmRptServiceRenewal = MenuItem("Service Re&newal", this.tsmRptServiceRenewal_Click);
            this.tsmRptTaxWise = MenuItem("&Tax Wise Reports", this.tsmRptTaxWise_Click);
            this.tsmReports = MenuItem("&Reports", null, this.tsmRptGeneral, this.tsmRptTransService, this.tsmRptServiceSummary, this.tsmRptCustomerSummary,
                new ToolStripSeparator(), this.tsmRptServiceRenewal, this.tsmRptTaxWise);

            this.tsmToolsOptions = MenuItem("&Options", this.tsmToolsOptions_Click);
            this.tsmToolsSeriesNumber = MenuItem("Series &Next Number", this.tsmToolsSeriesNumber_Click);
            this.tsmToolsDateSettings = MenuItem("&Date Settings", this.tsmToolsDateSettings_Click);
            this.tsmToolsYearSettings = MenuItem("&Year Settings", this.tsmToolsYearSettings_Click);
            this.tsmCreateCompany = MenuItem("Create Co&mpany", this.tsmCreateCompany_Click);
            this.tsmSelectCompany = MenuItem("Se&lect Company", this.tsmSelectCompany_Click);
            this.tsmToolsUserCreation = MenuItem("&User Creation", this.tsmToolsUserCreation_Click);
            this.tsmToolsUserPrivileges = MenuItem("User &Privileges", this.tsmToolsUserPrivileges_Click);
            this.tsmToolsUserPassword = MenuItem("Change Pass&word", this.tsmToolsUserPassword_Click);
            this.tsmToolsCalculator = MenuItem("&Calculator", this.tsmToolsCalculator_Click);
            this.tsmTools = MenuItem("T&ools", null, this.tsmToolsOptions, this.tsmToolsSeriesNumber, this.tsmToolsDateSettings, this.tsmToolsYearSettings, new ToolStripSeparator(),
                this.tsmCreateCompany, this.tsmSelectCompany, new ToolStripSeparator(), this.tsmToolsUserCreation, this.tsmToolsUserPrivileges,
                this.tsmToolsUserPassword, new ToolStripSeparator(), this.tsmToolsCalculator);

            this.tsmDataBackup = MenuItem("&Backup", this.tsmDataBackup_Click);
            this.tsmDataUpdate = MenuItem("&Update Database", this.tsmDataUpdate_Click);
            this.tsmDataConnection = MenuItem("&Connection", this.tsmDataConnection_Click);
            this.tsmDataActive = MenuItem("&Active Database", this.tsmDataActive_Click);
            this.tsmData = MenuItem("&Data", null, this.tsmDataBackup, this.tsmDataUpdate, this.tsmDataConnection, new ToolStripSeparator(), this.tsmDataActive);

            this.tsmWinCascade = MenuItem("&Cascade", this.tsmWinCascade_Click);
            this.tsmWinVertical = MenuItem("Tile &Vertical", this.tsmWinVertical_Click);
            this.tsmWinHorizontal = MenuItem("Tile &Horizontal", this.tsmWinHorizontal_Click);
            this.tsmWinClose = MenuItem("C&lose All", this.tsmWinClose_Click);
            this.tsmWindows = MenuItem("&Window", null, this.tsmWinCascade, this.tsmWinVertical, this.tsmWinHorizontal, this.tsmWinClose);

            this.menuStrip.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip
            //
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.tsmFile, this.tsmMasters, this.tsmTransactions, this.tsmReports, this.tsmTools, this.tsmData, this.tsmWindows });
            this.menuStrip.MdiWindowListItem = this.tsmWindows;
            this.menuStrip.Name = "menuStrip";
            //
            // ssMain
            //
            this.ssMain.Items.AddRange(new ToolStripItem[] { this.tsStatusLabel });
            this.ssMain.Name = "ssMain";
            this.tsStatusLabel.Name = "tsStatusLabel";
            this.tsStatusLabel.Text = "Ready";
            //
            // Privilege numbers, which frmMDIMain_Load hands to MenuPrivilegeStatus
            //
            this.tsmMstService.Tag = eAppPrivileges.PRV_MST_SRV_ServiceItem;
            this.tsmMstServiceGroup.Tag = eAppPrivileges.PRV_MST_SRV_ServiceGroups;
            this.tsmMstHSNCode.Tag = GeneralTools.BOL.eAppPrivileges.PRV_MST_GEN_HSNCode;
            this.tsmTrnServiceReceipt.Tag = eAppPrivileges.PRV_TRN_SRV_ServiceReceipt;
            this.tsmTrnServicePayment.Tag = eAppPrivileges.PRV_TRN_SRV_ServicePayment;
            this.tsmTrnCreditNote.Tag = eAppPrivileges.PRV_TRN_SRV_ServiceCreditNote;
            this.tsmTrnDebitNote.Tag = eAppPrivileges.PRV_TRN_SRV_ServiceDebitNote;
            this.tsmTrnCustomerReceipt.Tag = eAppPrivileges.PRV_TRN_SRV_CustomerReceipt;
            this.tsmRptGeneral.Tag = eAppPrivileges.PRV_RPT_SRV_ServiceInvoice;
            this.tsmRptTransService.Tag = eAppPrivileges.PRV_RPT_SRV_ServiceRegister;
            this.tsmRptServiceSummary.Tag = eAppPrivileges.PRV_RPT_SRV_ItemSummary;
            this.tsmRptCustomerSummary.Tag = eAppPrivileges.PRV_RPT_SRV_InvoiceSummary;
            this.tsmRptServiceRenewal.Tag = eAppPrivileges.PRV_RPT_SRV_NextRenewal;
            this.tsmRptTaxWise.Tag = eAppPrivileges.PRV_RPT_SRV_ServiceInvoice;
            this.tsmToolsSeriesNumber.Tag = GeneralTools.BOL.eAppPrivileges.PRV_SET_GEN_SeriesSettings;
            this.tsmToolsDateSettings.Tag = 41105;
            this.tsmToolsYearSettings.Tag = 41104;
            this.tsmCreateCompany.Tag = GeneralTools.BOL.eAppPrivileges.PRV_MST_GEN_Company;
            this.tsmToolsUserCreation.Tag = GeneralTools.BOL.eAppPrivileges.PRV_SET_GEN_SecuritySettings;
            this.tsmToolsUserPrivileges.Tag = GeneralTools.BOL.eAppPrivileges.PRV_SET_GEN_SecuritySettings;
            this.tsmDataBackup.Tag = 71101;
            this.tsmDataUpdate.Tag = 71102;
            this.tsmDataConnection.Tag = 71105;
            this.tsmDataActive.Tag = 71106;
            //
            // frmMDIMain
            //
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMDIMain";
            this.Text = "Service Invoice";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmMDIMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds one item with an optional click handler and any drop-down entries. Group headers
        /// pass a null handler, and leaf items pass no entries, so AddRange adds nothing for them.
        /// For example, MenuItem("&amp;File", null, close, separator, exit) gives a header with
        /// three drop-down entries and no handler.
        /// </summary>
        private static ToolStripMenuItem MenuItem(string strText, EventHandler evtClick, params ToolStripItem[] tsiItems)
        {
            ToolStripMenuItem tsmItem = new ToolStripMenuItem(strText);
            if (evtClick != null)
            {
                tsmItem.Click += evtClick;
            }
            tsmItem.DropDownItems.AddRange(tsiItems);
            return tsmItem;
        }

        /// <summary>
        /// Disposes the designer container before the base form releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Form Events

        private void frmMDIMain_Load(object sender, EventArgs e)
        {
            // The modules open their windows as children of this form and write into its status
            // label, so both are handed on before any menu click.
            EAServiceInvoice.frmMdiParent = this;
            EAServiceInvoice.StatusLabel = tsStatusLabel;
            EAGeneralTools.frmMdiParent = this;
            EAGeneralTools.StatusLabel = tsStatusLabel;
            // The accounts module gets only the parent window, not the status label.
            Accounts.EAL.EAAccounts.frmMdiParent = this;

            // The caption is set once here and read again only after Select Company.
            this.Text = BLGeneralTools.MainWindowCaption();
            // An item with a privilege number in its Tag is enabled by the logged-in user's
            // privileges; the others stay as they are.
            foreach (ToolStripMenuItem tsmGroup in this.menuStrip.Items)
            {
                // Only the first level of each group's drop-down is visited, so a nested submenu's
                // items would not be checked. Separators carry no Tag and are skipped.
                foreach (ToolStripItem tsiItem in tsmGroup.DropDownItems)
                {
                    if (tsiItem.Tag != null)
                    {
                        // Convert.ToInt64 accepts both the enum tags and the plain integer tags,
                        // and the result is passed on as a decimal string. For example, Tag 71101
                        // becomes "71101", and an enum tag becomes its underlying number.
                        tsiItem.Enabled = BLMstrUserPrivileges.MenuPrivilegeStatus(Convert.ToInt64(tsiItem.Tag).ToString());
                    }
                }
            }
        }

        #endregion

        #region Menu Items - File, Masters

        private void tsmFileClose_Click(object sender, EventArgs e)
        {
            // With no child window open, Close does nothing.
            if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }
        }

        private void tsmFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmMstService_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ServiceCreation();
        }

        private void tsmMstServiceGroup_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ServiceGroupCreation();
        }

        private void tsmMstHSNCode_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.CreateHSNMaster();
        }

        #endregion

        #region Menu Items - Transactions

        private void tsmTrnServiceReceipt_Click(object sender, EventArgs e)
        {
            // The transaction items differ only in the type number they pass, and all of them pass
            // 0 as the second argument.
            EAServiceInvoice.ServiceTransactions((int)ENTransType.ServiceReceipt, 0);
        }

        private void tsmTrnServicePayment_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ServiceTransactions((int)ENTransType.ServicePayment, 0);
        }

        private void tsmTrnCreditNote_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ServiceTransactions((int)ENTransType.CreditNote, 0);
        }

        private void tsmTrnDebitNote_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ServiceTransactions((int)ENTransType.DebitNote, 0);
        }

        private void tsmTrnQuotation_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ServiceTransactions((int)ENTransType.ServiceQuotation, 0);
        }

        private void tsmTrnCustomerReceipt_Click(object sender, EventArgs e)
        {
            // Unlike the other transaction items, this one takes its type number from BasicTools'
            // eTransTypes rather than ENTransType.
            EAServiceInvoice.CustomerReceipt((int)BasicTools.BOL.eTransTypes.CustomerInvoice, 0);
        }

        #endregion

        #region Menu Items - Reports

        private void tsmRptGeneral_Click(object sender, EventArgs e)
        {
            // These four reports open through ShowReports. Renewal and tax-wise reports go through
            // ShowReportExtended instead.
            EAServiceInvoice.ShowReports((int)ReportNumbers.GeneralReport);
        }

        private void tsmRptTransService_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ShowReports((int)ReportNumbers.TransService);
        }

        private void tsmRptServiceSummary_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ShowReports((int)ReportNumbers.ServiceSummary);
        }

        private void tsmRptCustomerSummary_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ShowReports((int)ReportNumbers.CustomerSummary);
        }

        private void tsmRptServiceRenewal_Click(object sender, EventArgs e)
        {
            // The tax-wise item uses the same privilege number as the general report, so both are
            // enabled or disabled together.
            EAServiceInvoice.ShowReportExtended((int)ReportNumbers.ServiceRenewal);
        }

        private void tsmRptTaxWise_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ShowReportExtended((int)ReportNumbers.TaxWiseReports);
        }

        #endregion

        #region Menu Items - Tools, Data

        private void tsmToolsOptions_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.ShowServiceOptions();
        }

        private void tsmToolsSeriesNumber_Click(object sender, EventArgs e)
        {
            EAServiceInvoice.SeriesNextNumber();
        }

        private void tsmToolsDateSettings_Click(object sender, EventArgs e)
        {
            EAGeneralTools.DateSettings();
        }

        private void tsmToolsYearSettings_Click(object sender, EventArgs e)
        {
            EAGeneralTools.YearSettings();
        }

        private void tsmCreateCompany_Click(object sender, EventArgs e)
        {
            EAGeneralTools.CreateCompany();
        }

        private void tsmSelectCompany_Click(object sender, EventArgs e)
        {
            // Selecting a company can change what MainWindowCaption returns, so the title is read
            // again once SelectCompany returns.
            EAGeneralTools.SelectCompany();
            this.Text = BLGeneralTools.MainWindowCaption();
        }

        private void tsmToolsUserCreation_Click(object sender, EventArgs e)
        {
            EAGeneralTools.UserCreation();
        }

        private void tsmToolsUserPrivileges_Click(object sender, EventArgs e)
        {
            // This is the only general-tools call that receives the main form itself.
            EAGeneralTools.UserPrivileges(this);
        }

        private void tsmToolsUserPassword_Click(object sender, EventArgs e)
        {
            EAGeneralTools.UserPassword();
        }

        private void tsmToolsCalculator_Click(object sender, EventArgs e)
        {
            EAGeneralTools.ShowCalculator();
        }

        private void tsmDataBackup_Click(object sender, EventArgs e)
        {
            // The Data items call BLDataAccess directly rather than through an entry class.
            BLDataAccess.BackupDatabase();
        }

        private void tsmDataUpdate_Click(object sender, EventArgs e)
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

        #region Menu Items - Window

        private void tsmWinCascade_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges only the child windows of this form.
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
            // MdiChildren returns an array, so closing a child inside the loop does not change the
            // sequence being walked. A child that cancels its own closing stays open.
            foreach (Form frmChild in this.MdiChildren)
            {
                frmChild.Close();
            }
        }

        #endregion
    }
}
