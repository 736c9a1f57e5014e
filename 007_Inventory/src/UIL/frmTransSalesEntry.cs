/*
 * Runs a sales entry window whose item and service grids are kept in step with the header's tax
 * and series state. The constructor binds lookup combos, and Load uses the caller-supplied
 * boOption and boHead to set up grids, defaults, tabs and colours. The Trans* property setters
 * push each changed value into both detail helpers, blItems and blService. The tax flags recompute
 * the KFC flag, which recalculates item columns. Activated and Deactivate save and restore focus
 * and show or hide the companion frmCancel window, and F1, F3 and F9 give help, focus switching
 * and saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.UIL;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.UIL;
using GeneralTools.BLL;
using UserControls.BLL;
using UserControls.UIL;
using Inventory.BLL;
using Inventory.BOL;
using Accounts.BLL;
using Accounts.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BLMstrCreditCards = Accounts.BLL.BLMstrCreditCards;
using BLGeneral = Inventory.BLL.BLGeneral;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, BasicTools.BLL.IWinChildInventory, BasicTools.BLL.IWinChildTranBrowse, BasicTools.BLL.IWinChildTransaction, BasicTools.BLL.IWinChildTransBasic
    {
        #region Field Declaration
        /// <summary>
        /// Set when the entry holds unsaved changes; FormClosing asks for confirmation only while
        /// this is true.
        /// </summary>
        private bool blnEdited = false;
        private bool blnEditMode = false;
        private bool blnPrintInvoice = false;
        /// <summary>
        /// Flips on every F3 press made inside a grid, so successive presses alternate between the
        /// header tab and the footer panel.
        /// </summary>
        private bool blnTabFocus = false;
        private bool blnAccTypeFocus = false;
        private byte bytDefaultPrice;
        private byte bytDefaultSeries;
        private byte bytDefaultPayment;
        private int intWhatAppTemplate = 0;
        private string strCellValue = "";
        private string strPrivilegeValue = "";
        
        /// <summary>
        /// Companion window tied to this form: Activated shows it, Deactivate hides it, and a close
        /// that is not cancelled closes it.
        /// </summary>
        private Form frmCancel;
        /// <summary>
        /// Control that had focus when the form was last deactivated; Activated focuses it again,
        /// or the item grid when it is null.
        /// </summary>
        private Control ctrlFocus = null;
        private BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// Must be assigned by the caller before Load, which reads it without a null check; if it
        /// is null, Load stops and the exception text is shown in a message box.
        /// </summary>
        public Inventory.BOL.BOInventoryOptions boOption;
        private Inventory.BOL.BOCounterOption boOptCounter= new Inventory.BOL.BOCounterOption();
        private Inventory.BOL.BOSettingsPrinting boPrintSetting = new Inventory.BOL.BOSettingsPrinting();
        private Inventory.BOL.BOMstrSeriesSettings boSetSeries = new Inventory.BOL.BOMstrSeriesSettings();

        /// <summary>
        /// Stock and price list for item lookups; Load renames the configured sales price column to
        /// "SalesPrice".
        /// </summary>
        private DataTable dtItemLookup = new DataTable();
        private Inventory.BLL.BLTransSalesGroupHead blHead = new Inventory.BLL.BLTransSalesGroupHead();
        private ServiceInvoice.BLL.BLTransServiceDetails blService = new ServiceInvoice.BLL.BLTransServiceDetails();
        private Inventory.BLL.BLTransSalesGroupDetails blItems = new Inventory.BLL.BLTransSalesGroupDetails();
        /// <summary>
        /// Header object supplied by the caller; Load and Activated dereference it directly, so it
        /// has to be set before the form is shown.
        /// </summary>
        public Inventory.BOL.BOTransSalesGroupHead boHead;
        private BasicTools.UIL.frmSearchPopup search = new BasicTools.UIL.frmSearchPopup();
        private List<ServiceInvoice.BOL.BOTransServiceDetails> lboServices = new List<ServiceInvoice.BOL.BOTransServiceDetails>();
        private List<Inventory.BOL.BOTransSalesGroupDetails> lboDetails = new List<Inventory.BOL.BOTransSalesGroupDetails>();
        /// <summary>
        /// Status bar labels owned by the host window; each use is null-checked, so the form also
        /// runs without them.
        /// </summary>
        public ToolStripStatusLabel lblStatus;
        public ToolStripStatusLabel lblStatusMain;

        /// <summary>
        /// Backing fields for the Trans* properties below; the setters compare old and new values
        /// before pushing anything to the helpers.
        /// </summary>
        byte bytPriceType, bytSeriesType;
        bool blnGSTEntered, blnInterState, blnKFCDateOut, blnKFCEnabled;
        /// <summary>
        /// Window instance number; Load appends it to the title, so TransactionName "Sales" with
        /// FormCount 2 gives "Sales 2".
        /// </summary>
        public byte FormCount
        {
            get;
            set;
        }

        /// <summary>
        /// The old value is kept first so that blItems and blService are updated only on a real
        /// change; setting the same series again does nothing beyond the assignment.
        /// </summary>
        public byte TransSeriesType
        {
            get { return bytSeriesType; }
            set 
            {
                byte bytType = bytSeriesType;
                bytSeriesType = value;
                if (bytSeriesType != bytType)
                {
                    blItems.TransSeriesType = bytSeriesType;
                    blService.TransSeriesType = bytSeriesType;
                }
            }
        }
        /// <summary>
        /// Unlike the series and tax flags, the price type is passed only to the item helper;
        /// blService is not told about it.
        /// </summary>
        public byte TransPriceType
        {
            get { return bytPriceType; }
            set
            {
                byte bytType = bytPriceType;
                bytPriceType = value;
                if (bytPriceType != bytType)
                {
                    blItems.TransPriceType = bytPriceType;
                }
            }
        }

        /// <summary>
        /// On a change, the flag goes to both helpers and the KFC flag is recomputed. Example: with
        /// GST not entered and KFC not dated out, switching interstate from false to true turns KFC
        /// from enabled to disabled, and the item columns are recalculated.
        /// </summary>
        public bool TransInterState
        {
            get { return blnInterState; }
            set
            {
                bool blnType = blnInterState;
                blnInterState = value;
                if (blnInterState != blnType)
                {
                    blItems.TransInterState = blnInterState;
                    blService.TransInterState = blnInterState;
                    // The KFC flag can only be true when the sale is not interstate, no GST number
                    // is entered and blnKFCDateOut is false; any one of them disables it.
                    TransKFCEnabled = !blnInterState && !TransGSTEntered && !blnKFCDateOut;
                }
            }
        }

        /// <summary>
        /// Mirrors TransInterState: a change goes to both helpers and feeds the same three-way rule
        /// for the KFC flag.
        /// </summary>
        public bool TransGSTEntered
        {
            get { return blnGSTEntered; }
            set
            {
                bool blnType = blnGSTEntered;
                blnGSTEntered = value;
                if (blnGSTEntered != blnType)
                {
                    blItems.TransGSTEntered = blnGSTEntered;
                    blService.TransGSTEntered = blnGSTEntered;
                    TransKFCEnabled = !blnInterState && !blnGSTEntered && !blnKFCDateOut;
                }
            }
        }

        /// <summary>
        /// Recalculation runs only when the flag actually flips, so an interstate or GST change
        /// that leaves KFC unchanged does not re-run the item column recalculation.
        /// </summary>
        public bool TransKFCEnabled
        {
            get { return blnKFCEnabled; }
            set
            {
                bool blnType = blnKFCEnabled;
                blnKFCEnabled = value;
                if (blnKFCEnabled != blnType)
                {
                    blItems.TransKFCEnabled = blnKFCEnabled;
                    blService.TransKFCEnabled = blnKFCEnabled;
                    // Item amounts are recomputed at once so that grid totals match the new KFC
                    // setting.
                    ReCalculateColumnItem(eReCalcTypeItem.KFCEnable);
                }
            }
        }

        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.UIL.MaskedControl mskDocDate;
        private UserControls.UIL.TextControl txtDocNumber;
        private Label lblDocDate;
        private Label lblDocNumber;
        private UserControls.UIL.TextControl txtCustPlace;
        private Label lblCustPlace;
        private UserControls.UIL.ComboControl cboPriceType;
        private Label lblPriceType;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.TextControl txtCustAddress;
        private UserControls.UIL.TextControl txtCustName;
        private UserControls.UIL.TextControl txtCustPhone;
        private UserControls.UIL.TextControl txtGSTNumber;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.ComboControl cboSeries;
        private Label lblCustAddress;
        private Label lblCustName;
        private Label lblCustomer;
        private Label lblState;
        private Label lblCustPhone;
        private Label lblAccType;
        private Label lblGSTNumber;
        private Label lblDate;
        private Label lblNumber;
        private UserControls.UIL.ComboControl cboState;
        private UserControls.UIL.ComboControl cboAccType;
        private Label lblSeries;
        private UserControls.UIL.TextControl txtDebtor;
        private Button btnCreateDebtor;
        private Button btnSearchDebtor;
        private Label lblExpenses;
        private Label lblIncentive;
        private UserControls.UIL.TextControl txtIncRate;
        private UserControls.UIL.TextControl txtIncAmount;
        private UserControls.UIL.TextControl txtExpenses;
        private Label lblCommission;
        private UserControls.UIL.TextControl txtCashBalance;
        private UserControls.UIL.TextControl txtComRate;
        private Label lblTender;
        private Label lblOtherCharges;
        private UserControls.UIL.TextControl txtComAmount;
        private UserControls.UIL.TextControl txtCashReceived;
        private Label lblDiscount;
        private UserControls.UIL.TextControl txtDiscRate;
        private Label lblSpDiscount;
        private UserControls.UIL.TextControl txtDiscAmount;
        private UserControls.UIL.TextControl txtSpDiscRate;
        private UserControls.UIL.TextControl txtSpDiscAmount;
        private UserControls.UIL.TextControl txtOtherCharges;
        private UserControls.UIL.TextControl txtRoundOff;
        private Label lblRoundOff;
        private TabControl tabHeader;
        private TabPage tabPageMain;
        private TabPage tabPageDetails;
        private Panel panFooter;
        private UserControls.UIL.TextControl txtDelvAddress;
        private Label lblDelvAddress;
        private UserControls.UIL.TextControl txtDelvTerms;
        private Label lblDelvTerms;
        private UserControls.UIL.TextControl txtVehNumber;
        private Label lblVehNumber;
        private Label lblSalesman;
        private Label lblAgent;
        private Panel panMiddle;
        private Label lblTransAmount;
        private UserControls.UIL.TextControl txtTransAmount;
        private TabPage tabPageItem;
        private UserControls.UIL.EntryGridControl egcItems;
        private TabPage tabPageService;
        private UserControls.UIL.EntryGridControl egcService;
        private Label lblCostStock;
        private Label lblTotalAmount;
        private Label lblUser;
        private UserControls.UIL.TextControl txtDelvPlace;
        private Label lblDelvPlace;
        private UserControls.UIL.TextControl txtDescription;
        private Label lblDescription;
        private UserControls.UIL.TextControl txtTransRemarks;
        private Label lblTransRemarks;
        private TabControl tabInvoice;
        private UserControls.UIL.TextControl txtMemCode;
        private Label lblModeTransport;
        private UserControls.UIL.ComboControl cboModeTransport;
        private ContextMenuStrip cmsItems;
        private ToolStripMenuItem cmsItmInsertRow;
        private ToolStripMenuItem cmsCreateItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem cmsSimilarItems;
        private ToolStripMenuItem cmsCopyTable;
        private ToolStripMenuItem cmsRowRemove;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem cmsShowProfit;
        private ToolStripMenuItem cmsTaxWiseTotal;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem cmsBarCodePrinting;
        private ToolStripMenuItem cmsRefreshItems;
        private ToolStripMenuItem cmsRowInsert;
        private ToolStripMenuItem cmsSameGroupItems;
        private ToolStripMenuItem cmsSameCategoryItems;
        private ImageList imageList1;
        private ToolStripMenuItem cmsExportExcel;
        private Button btnGSTSearch;
        private Label lblProfitAmount;
        private ToolTip tTipInventory;
        private UserControls.UIL.ComboControl cboCostCentre;
        private Label label1;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem cmsImportExcel;
        private UserControls.UIL.TextControl txtAdvance;
        private Label lblAdvance;
        private ToolStripMenuItem cmsEditSeletedItem;
        private Button btnSearchPhone;
        private Label lblPriceCustomer;
        private Label lblMaxPrice;
        private Label lblPriceMember;
        private ToolStripMenuItem cmsHSNSummary;
        private ToolStripMenuItem cmsTransactionHistory;
        private ToolStripMenuItem cmsCustomerInvoices;
        private ToolStripMenuItem cmsSalesPrevious;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem cmsSalesSummary;
        private Button btnEWBNumber;
        private MasterTools.UIL.CodeSearch lupSalesman;
        private UserControls.UIL.ComboControl cboStockPoint;
        private Label label2;
        private UserControls.UIL.TextControl txtAreaCode;
        private Label label3;
        private MasterTools.UIL.CodeSearch lupAgentName;
        private TabPage tabPageTransport;
        private UserControls.UIL.TextControl txtPINCustomer;
        private Label label6;
        private UserControls.UIL.TextControl txtCustPost;
        private Label label5;
        private UserControls.UIL.TextControl txtDelvName;
        private Label lblDelvName;
        private Label lblDelvPost;
        private UserControls.UIL.TextControl txtDelvPost;
        private Label lblDelvPin;
        private UserControls.UIL.TextControl txtPINDelvery;
        private UserControls.UIL.TextControl txtCustEmail;
        private Label label10;
        private Button btnIRNumber;
        private UserControls.UIL.TextControl txtKMDistance;
        private UserControls.UIL.ComboControl comboControl2;
        private Label label12;
        private UserControls.UIL.TextControl txtTranspDocDate;
        private UserControls.UIL.TextControl txtShipperCode;
        private UserControls.UIL.TextControl txtTranspDocNo;
        private UserControls.UIL.TextControl txtShipperName;
        private Label label16;
        private Label label14;
        private Label label15;
        private Label lblVehType;
        private Label label13;
        private UserControls.UIL.ComboControl cboVehicleType;
        private LinkLabel lblWebSite;
        private ToolStripMenuItem cmsEditItemPrice;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem editItemDiscountToolStripMenuItem;
        private ToolStripMenuItem cmsEditItemDiscount;
        private ToolStripMenuItem cmsEditTransDiscount;
        private ToolStripMenuItem cmsEditSpecialDiscount;
        #endregion

        #region Constructor
        /// <summary>
        /// Exceptions thrown by FormInitialize outside its own try block reach this catch; the form
        /// is still constructed and the error is shown.
        /// </summary>
        public frmTransSalesEntry()
        {
            InitializeComponent();
            try
            {
                FormInitialize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM TransSalesEntry", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Fills the lookup controls that do not depend on boOption or boHead, so it can run before
        /// the caller assigns them.
        /// </summary>
        private void FormInitialize()
        {
            BOMstrLedger boSalesman = new BOMstrLedger();
            BOMstrLedger boAgent = new BOMstrLedger();
            BLMstrLedger blAc = new BLMstrLedger();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cboState.DataSource = new GeneralTools.BLL.BLMstrStateCode().SearchDetails();
                cboAccType.DataSource = BLGeneral.ListAccPaymentTypes();
                // Both ledger lookups share the ledger master and differ only in their filter,
                // which limits each to one ledger group number: salesmen here and agents for the
                // agent lookup.
                boSalesman.SearchCondition = "LedgerGroupNumber = " + (int)eAccGroups.Salesman;
                lupSalesman.MasterDetail = boSalesman;
                boAgent.SearchCondition = "LedgerGroupNumber = " + (int)eAccGroups.Agents;
                lupAgentName.MasterDetail = boAgent;
                cboCostCentre.DataSource = new Accounts.BLL.BLMstrCostCentres().SearchDetails();
                cboStockPoint.DataSource = new Inventory.BLL.BLMstrStockPoints().SearchDetails();
                // Transport mode and vehicle type combos are built from enums and need no database
                // call.
                cboModeTransport.DataSource = BLMaster.EnumToDataTable(typeof(eModeTransport));
                cboVehicleType.DataSource = BLMaster.EnumToDataTable(typeof(eVehicleType));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // The cursor is reset whether or not loading failed.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        
        #region Form Events
        /// <summary>
        /// Order matters here. The lookup table is loaded and renamed before any grid is
        /// configured, defaults are copied from boOption before counter settings run, and Clear is
        /// called only after the series and price combos are bound.
        /// </summary>
        private void frmTransSalesInvoice_Load(object sender, EventArgs e)
        {
            int intColor = 0;
            String strItemName = "";
            Point point = new Point();
            Color clr = new Color();
            BLConfigSettingsPrint blPrint = new BLConfigSettingsPrint();
            BLMstrSeries blSeries = new BLMstrSeries();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The price column to use depends on boOption.SalesPriceColumn. Renaming it to
                // "SalesPrice" gives the lookup one fixed name whatever column is configured. If
                // the name is not found, Columns returns null and the rename throws.
                dtItemLookup = new Inventory.BLL.BLMstrItems().SearchStockPriceList();
                strItemName = blHead.SalesPriceColumnName(boOption.SalesPriceColumn);
                dtItemLookup.Columns[strItemName].ColumnName = "SalesPrice";
                GridColumnSettings();
                GridColumnService();

                HeadFieldSettings();
                GridColumnItemLookup();
                GridColumnItemDropdown();

                bytDefaultPrice = boOption.DefaultPRType;
                bytDefaultSeries = boOption.DefaultSeries;
                bytDefaultPayment = boOption.DefaultACType;

                // Counter-specific settings run after the defaults have been read from boOption.
                if (boOption.CounterWiseSettings)
                {
                    CounterWiseSettings();
                }
                cboSeries.DataSource = blSeries.ListDetails(true, boOption.SeriesEnabledList);
                cboSeries.SelectedValue = (short)bytDefaultSeries;      // for Mono, which matches a combo value by type: series numbers are smallint
                // With only one enabled series, it is selected outright even when the default
                // series value matched nothing.
                if (cboSeries.Items.Count == 1)
                { cboSeries.SelectedIndex = 0; }
                // The item helper is given the series chosen in the combo, either the default or
                // the only entry.
                blItems.TransSeriesNumber = cboSeries.SelectedValue.UnboxInteger();

                // Price types are listed per transaction subgroup, so different sales types can
                // offer different price lists.
                cboPriceType.DataSource = Inventory.BLL.BLConfigPriceTypes.ListPriceType(boHead.TransSubGroupNumber);
                Clear();
                txtDebtor.Focus();
                // Sets the control that the first Activated will focus, so the form opens on the
                // header rather than the item grid.
                ctrlFocus = tabHeader;
                txtTransNumber.ReadOnly = true;
                txtTransAmount.ReadOnly = true;

                // Copied from boHead at load; later changes to boHead.PrivilegeValue are not seen
                // here.
                strPrivilegeValue = boHead.PrivilegeValue;

                this.Text = boHead.TransactionName + " " + FormCount;

                intWhatAppTemplate = blHead.WhatsAppMessageTemplate(boHead.WhatAppTemplate);
                boPrintSetting = blPrint.TransPrintSettings(boHead.TransTypeNumber);

                // Tax settings are passed to both helpers; the inclusive-price option is set only
                // on the service helper here.
                blService.PriceInclusive = boOption.TaxInclusive;
                blItems.ItemBatchType = BOGeneralOption.ItemBatchType;
                blItems.TaxCalculation = BOGeneralOption.TaxCalculation;
                blService.TaxCalculation = BOGeneralOption.TaxCalculation;

                txtMemCode.Visible = BOGeneralOption.EnableMemberCard;
                // With member cards on, the member code box takes the debtor box's position and
                // the two swap places, so the member code comes first in the header.
                if (BOGeneralOption.EnableMemberCard)
                {
                    lblCustomer.Text = "Member";
                    point = txtMemCode.Location;
                    txtMemCode.Location = txtDebtor.Location;
                    txtDebtor.Location = point;
                }

                if (BOGeneralOption.TaxCalculation == 2)
                {
                    lblGSTNumber.Text = "VAT No";
                }

                // A value of 1 removes the service tab and 2 removes the item tab; any other value
                // keeps both tabs.
                if (boOption.GoodsServiceItem == 1)
                {
                    tabInvoice.TabPages.Remove(tabPageService);
                }
                else if (boOption.GoodsServiceItem == 2)
                {
                    tabInvoice.TabPages.Remove(tabPageItem);
                }

                if (BOGeneralOption.EnableMultiplePayment)
                {
                    // For multiple payments, the credit-card entry used for credit tender is
                    // looked up once at load and stored on the header's cash tender.
                    boHead.CashTender.CreditCardCredit = new BLMstrCreditCards().FindCreditCardNumber((byte)TransTools.BOL.eAccTypeMain.Credit);
                }

                lblProfitAmount.Visible = boOption.ShowItemProfit;

                // A window colour of 0 keeps the system control colour. Any other value is read as
                // a packed ARGB integer, so 0xFF00FF00 gives opaque green, and the top byte sets
                // alpha.
                clr = SystemColors.Control;                
                intColor = boOption.WindowColour.UnboxInteger();
                if (intColor != 0)
                {
                    clr = Color.FromArgb(intColor);
                }
                tabPageMain.BackColor = clr;
                tabPageDetails.BackColor = clr;
                tabPageItem.BackColor = clr;
                tabPageService.BackColor = clr;
                panMiddle.BackColor = clr;
                panFooter.BackColor = clr;
                txtTransAmount.BackColor = clr;
                egcItems.dgcMain.BackgroundColor = clr;
                egcService.dgcMain.BackgroundColor = clr;

                // The cost/stock label is shown when either stock or cost display is enabled.
                lblCostStock.Visible = boOption.ShowItemStock || boOption.ShowItemCost;
                // When price editing is off, grid cells enter edit mode only when a key is typed.
                if (!OptionInventory.Sales.PriceEdit.Enabled)
                { egcItems.dgcMain.EditMode = DataGridViewEditMode.EditOnKeystroke; }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Focuses the header tab, then moves forward to the next tab-stop control inside it,
        /// without wrapping, so typing starts in the first header field.
        /// </summary>
        private void frmTransSalesEntry_Shown(object sender, EventArgs e)
        {
            try
            {
                tabHeader.Focus();
                tabPageMain.Focus();
                this.SelectNextControl(this.ActiveControl, true, true, true, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Shown", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Runs every time the form becomes active, including after returning from another child
        /// window.
        /// </summary>
        private void frmTransSalesInvoice_Activated(object sender, EventArgs e)
        {
            try
            {
                // The transaction type is given to the item helper again on each activation, so it
                // follows whatever boHead holds at that moment.
                blItems.TransTypeNumber = boHead.TransTypeNumber;
                this.WindowState = FormWindowState.Maximized;
                this.Refresh();
                this.Focus();
                // Restores the control saved by Deactivate; with none saved, focus goes to the
                // item grid.
                if (ctrlFocus == null)
                { egcItems.dgcMain.Focus(); }
                else
                { ctrlFocus.Focus(); }
                if (lblStatusMain != null)
                {
                    lblStatusMain.Text = "F3-Change Focus, F4-Item Last Transactions, F8-Item Lookup, F1-All Shortcut";
                }
                // The companion window is shown again only if it still exists and has not been
                // disposed.
                if (frmCancel != null && !frmCancel.IsDisposed)
                {
                    frmCancel.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Activated", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region UIL Events
        /// <summary>
        /// F1 shows help, F3 moves focus between the header, grid and footer, and F9 without Shift
        /// saves.
        /// </summary>
        private void frmTransSalesEntry_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1)
                {
                    ShowHelpTooltip();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    // From inside a grid, F3 focuses the header or footer container and sends Tab
                    // to enter its first control, then flips blnTabFocus so the next press goes to
                    // the other one.
                    if (this.ActiveControl == egcItems || this.ActiveControl == egcService)
                    {
                        if (blnTabFocus) { tabHeader.Focus(); }
                        else { panFooter.Focus(); }
                        SendKeys.Send("{TAB}");
                        blnTabFocus = !blnTabFocus;
                    }
                    else if (tabInvoice.SelectedTab.Name == tabPageItem.Name)
                    {
                        egcItems.dgcMain.Focus();
                        egcItems.dgcMain.CurrentCell = egcItems.dgcMain[1, 0];
                    }
                    else
                    {
                        egcService.dgcMain.Focus();
                        egcService.dgcMain.CurrentCell = egcService.dgcMain[1, 0];
                    }

                }
                else if (e.KeyCode == Keys.F9 && !e.Shift)
                {
                    SaveDetails();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Asks before closing only when blnEdited is set; answering No cancels the close.
        /// </summary>
        private void frmTransSalesEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to close " + this.Text + " window?\nUnsaved changes will be lost, continue?", "Close", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
                
                // The companion window is closed only when the close goes ahead; if the close is
                // cancelled, here or earlier, it stays open.
                if (!e.Cancel)
                {
                    if (frmCancel != null)
                    {
                        frmCancel.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Saves the focused control for Activated and clears the shared status labels so another
        /// window can use them.
        /// </summary>
        private void frmTransSalesEntry_Deactivate(object sender, EventArgs e)
        {
            try
            {
                ctrlFocus = this.ActiveControl;
                if (lblStatus != null)
                {
                    lblStatus.Text = "";
                }
                if (lblStatusMain != null)
                {
                    lblStatusMain.Text = "";
                }
                // The companion window is hidden rather than closed, so Activated can show it
                // again.
                if (frmCancel != null && !frmCancel.IsDisposed)
                {
                    frmCancel.Hide();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}
