/*
 * Runs a purchase-type transaction entry window with header fields for the party and document, an
 * item grid, a service grid and footer totals. The constructor fills the lookup combos. Load then
 * builds the grid columns and the item lookup table, applies the option settings and the window
 * colour, and calls Clear to start a new record with fresh numbers. The series, price, interstate
 * and GST properties keep their state in fields and pass changes on to the item and service
 * business objects, and the interstate and GST flags together decide the KFC flag. Load and Clear
 * read boOption and boHead without null checks, so whoever opens the form has to assign both
 * before it is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;
using TransTools.BOL;
using TransTools.UIL;
using MasterTools.BLL;
using GeneralTools.BLL;
using UserControls.UIL;
using Accounts.BLL;
using Inventory.BOL;
using Inventory.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BLMstrStockPoints = Inventory.BLL.BLMstrStockPoints;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region Declaration

        /// <summary>
        /// Read by FormClosing to decide whether to ask before closing. Clear resets it to false in
        /// its finally block, so it is reset even when clearing fails partway.
        /// </summary>
        private bool blnEdited;                 //form data edited flag
        /// <summary>
        /// Clear sets this to false along with boHead.EditMode, marking the form as holding a new
        /// record.
        /// </summary>
        private bool blnEditMode;               //to decide edit mode or new record
        /// <summary>
        /// Toggled on each F3 press made while a grid is active. From false, focus goes to the
        /// footer and the flag turns true, so the next F3 goes to the header.
        /// </summary>
        private bool blnTabFocus;      
        /// <summary>
        /// Supplies the default series, price type, account type, window colour, tab layout and
        /// stock-display choice read by Load and Clear.
        /// </summary>
        public BOInventoryOptions boOption;     //form option
        /// <summary>
        /// May be null. Each use is guarded, and Deactivate blanks the label when it is set.
        /// </summary>
        public ToolStripStatusLabel lblStatus;
        /// <summary>
        /// May be null. It gets the shortcut hint on activation and is blanked on deactivation.
        /// </summary>
        public ToolStripStatusLabel lblStatusMain;
        /// <summary>
        /// Header object for the transaction. Clear resets its import flags, series, year and key
        /// number, and empties its item and service lists.
        /// </summary>
        public BOTransPurchaseGroupHead boHead;         //bo object
        private string strNewItemName = "";
        /// <summary>
        /// Copied from boHead.PrivilegeValue during Load.
        /// </summary>
        private string strPrivilegeValue = "";
        /// <summary>
        /// Stock price list used for item lookup. The sales price column chosen by
        /// boOption.SalesPriceColumn is renamed to "SalesPrice", so the grid can read one fixed
        /// name whichever price column is configured.
        /// </summary>
        private DataTable dtItemLookup = new DataTable();
        /// <summary>
        /// Created together with the form. Clear hides it and FormClosed closes it.
        /// </summary>
        private frmPriceCompare frmCompair = new frmPriceCompare();
        /// <summary>
        /// Saved from ActiveControl on Deactivate and focused again on Activated. Load sets it to
        /// panHeader, and a null value sends focus to the item grid instead.
        /// </summary>
        private Control ctrlFocus;              //control to focus
        /// <summary>
        /// Change it only through TransPriceType, so that blItems receives the new value.
        /// </summary>
        private byte bytPriceType;              //current price type
        /// <summary>
        /// Change it only through TransSeriesType, so that both grid business objects receive the
        /// new value.
        /// </summary>
        private byte bytSeriesType;             //series type for numbering
        private bool blnGSTEntered;             //bool - whether the invoice has been calculated with taxes
        private bool blnInterState;             //bool - whether interstate tax is applicable
        private bool blnKFCDateOut;             //bool - whether kfc is disabled after date
        private bool blnKFCEnabled;             //bool - whether kfc is enabled
        private bool blnPriceCompare;          //bool - price comparison enabled
        /// <summary>
        /// Supplies the next transaction and key numbers and the sales price column name.
        /// </summary>
        private BLTransPurchGroupHead blHead = new BLTransPurchGroupHead(); 
        private BLTransServiceDetails blService = new BLTransServiceDetails(); //bl object
        private BLTransPurchGroupDetails blItems = new BLTransPurchGroupDetails(); //bl object
        private BOSettingsPrinting boPrintSetting = new BOSettingsPrinting();       //print settings
        public BOError objErr = new BOError();  //The object to handle errors
        private frmSearchPopup search = new frmSearchPopup(); //search form
        /// <summary>
        /// Cleared by Clear together with egcService and boHead.TransServices.
        /// </summary>
        private List<BOTransServiceDetails> lboServices = new List<BOTransServiceDetails>();   //BOModel  List
        /// <summary>
        /// Cleared by Clear together with egcItems and boHead.TransDetails.
        /// </summary>
        private List<BOTransPurchGroupDetails> lboDetails = new List<BOTransPurchGroupDetails>();//BOModel  List


        #endregion

        #region Form Controls

        private System.ComponentModel.IContainer components;
        private Label lblExpenses;
        private Label lblIncentive;
        private TextControl txtIncAmount;
        private TextControl txtExpenses;
        private Label lblCommission;
        private TextControl txtCashBalance;
        private Label lblTender;
        private Label lblOtherCharges;
        private TextControl txtComAmount;
        private TextControl txtCashReceived;
        private Label lblDiscount;
        private TextControl txtDiscRate;
        private Label lblSpDiscount;
        private TextControl txtDiscAmount;
        private TextControl txtSpDiscRate;
        private TextControl txtSpDiscAmount;
        private TextControl txtOtherCharges;
        private TextControl txtRoundOff;
        private Label lblRoundOff;
        private Panel panMiddle;
        private Label label29;
        private TextControl txtTransAmount;
        private Panel panHeader;
        private TextControl txtDocAmount;
        private Label lblDocAmount;
        private TextControl txtDocNumber;
        private Label lblDocNumber;
        private Label lblDocDate;
        private MaskedControl mskDocDate;
        private ComboControl cboSeries;
        private Label lblSeries;
        private TextControl txtCustAddress;
        private ComboControl cboAccType;
        private ComboControl cboState;
        private Button btnCreateDebtor;
        private MaskedControl mskTransDate;
        private Label lblDebtor;
        private Button btnSearchDebtor;
        private Label lblState;
        private Label lblNumber;
        private Label lblGSTNumber;
        private TextControl txtGSTNumber;
        private Label lblDate;
        private TextControl txtCustPhone;
        private TextControl txtTransNumber;
        private TextControl txtCustPlace;
        private Label lblCustName;
        private TextControl txtDebtor;
        private Label lblCustPlace;
        private Label lblAccType;
        private Label lblCustAddress;
        private Label lblCustPhone;
        private Label lblPriceType;
        private ComboControl cboPriceType;
        private TextControl txtCustName;
        private TabControl tabInvoice;
        private TabPage tabPageItem;
        /// <summary>
        /// Its inner dgcMain grid is the one used for focus, rows, the current cell and the
        /// background colour.
        /// </summary>
        private EntryGridControl egcItems;
        private TabPage tabPageService;
        private EntryGridControl egcService;
        private Label lblUser;
        private TextControl txtDescription;
        private Label lblDescription;
        private TextControl txtTransRemarks;
        private Label lblTransRemarks;
        private ContextMenuStrip cmsItems;
        private ToolStripMenuItem cmsRowInsert;
        private ToolStripMenuItem cmsRowRemove;
        private ToolStripMenuItem cmsCopyTable;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem cmsCreateItem;
        private ToolStripMenuItem cmsSimilarItems;
        private ToolStripMenuItem cmsSameGroupItems;
        private ToolStripMenuItem cmsSameCategoryItems;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem cmsSalesPrevious;
        private ToolStripMenuItem cmsSalesSummary;
        private ToolStripMenuItem cmsShowProfit;
        private ToolStripMenuItem cmsPriceCompare;
        private ToolStripMenuItem cmsTaxWiseTotal;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem cmsRefreshItems;
        private Label lblTotalAmount;
        private Label lblCostStock;
        private ToolStripMenuItem cmsPriceUpdation;
        private Button btnGSTSearch;
        private ToolTip tTipInventory;
        private TextControl txtTCSAmount;
        private Label lblTCSAmount;
        private TextControl txtKFCAmount;
        private Label lblKFCAmount;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem cmsExportExcel;
        private ToolStripMenuItem cmsImportExcel;
        private ToolStripMenuItem cmsEditSeletedItem;
        private ToolStripMenuItem cmsBarCodePrinting;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem cmsIRNDebitNote;
        private TabControl tabFooter;
        private TabPage tabPageMain;
        private TabPage tabPageMore;
        private TextControl txtPINCustomer;
        private TextControl txtCustPost;
        private Label label2;
        private Label label1;
        private DataGridView dgvLastPrice;
        private DataGridViewTextBoxColumn dgvLpDescription;
        private DataGridViewTextBoxColumn dgvLpMRPrice;
        private DataGridViewTextBoxColumn dgvLpPurchase;
        private DataGridViewTextBoxColumn dgvLpCostPrice;
        private DataGridViewTextBoxColumn dgvLpDiscRate;
        private DataGridViewTextBoxColumn dgvLpSalesPrice;
        private Label label3;
        private Label label4;
        private ComboControl cboStockPoint;
        private ComboControl cboCostCentre;
        private ToolStripMenuItem cmsEWBTransfer;
        private LinkLabel lblWebSite;
        private TextControl txtKMDistance;
        private TextControl txtVehNumber;
        private Label lblVehNumber;
        private ToolStripMenuItem cmsLoadSupplierItems;

        #endregion

        #region Local Property

        /// <summary>
        /// <para>byte value of the type of numbering used</para>
        /// <para>set property to reassign grid controls</para>
        /// </summary>
        public Byte TransSeriesType
        {
            get { return bytSeriesType; }
            set
            {
                // Values are passed on only when they differ from the old one. For example, going
                // from 0 to 2 updates blItems and blService, and setting 2 again updates neither.
                Byte lbytOld = bytSeriesType;
                bytSeriesType = value;
                if (bytSeriesType != lbytOld)
                {
                    blItems.TransSeriesType = bytSeriesType;
                    blService.TransSeriesType = bytSeriesType;
                }
            }
        }

        /// <summary>
        /// <para>byte value of the price type used</para>
        /// <para>set property to reassign grid controls</para>
        /// </summary>
        public Byte TransPriceType
        {
            get { return bytPriceType; }
            set
            {
                // Only the item grid's business object receives the price type. blService is not
                // told.
                Byte lbytOld = bytPriceType;
                bytPriceType = value;
                if (bytPriceType != lbytOld)
                {
                    blItems.TransPriceType = bytPriceType;
                }
            }
        }

        /// <summary>
        /// <para>bool value of whether interstae tax rate should be considered</para>
        /// <para>set property to reassign grid controls</para>
        /// </summary>
        public bool TransInterState
        {
            get { return blnInterState; }
            set
            {
                // A change of interstate flag goes to both grids and then recomputes KFC.
                Boolean llngOld = blnInterState;
                blnInterState = value;
                // The KFC flag is recomputed only on a real change. Setting false while it is
                // already false leaves TransKFCEnabled as it was, which is why Clear calls
                // CheckKFCEnabled after its resets.
                if (blnInterState != llngOld)
                {
                    blItems.TransInterState = blnInterState;
                    blService.TransInterState = blnInterState;
                    // KFC applies only within the state and before taxes are entered.
                    TransKFCEnabled = (!blnInterState) && (!TransGSTEntered);
                }
            }
        }

        /// <summary>
        /// <para>bool value of whether kfc tax rate should be considered</para>
        /// <para>set property to enable or disable kfc</para>
        /// </summary>
        public bool TransKFCEnabled
        {
            // The setter stores the assigned value in blnKFCEnabled.
            get { return blnKFCEnabled; }
            set
            {
                // Nothing is passed on to blItems or blService here.
                blnKFCEnabled = value;
            }
        }

        /// <summary>
        /// Works like TransInterState: both business objects receive the flag and KFC is
        /// recomputed. For example, interstate false and GST false give KFC true, and if either is
        /// true KFC is false.
        /// </summary>
        public bool TransGSTEntered
        {
            get { return blnGSTEntered; }
            set
            {
                Boolean llngOld = blnGSTEntered;
                blnGSTEntered = value;
                if (blnGSTEntered != llngOld)
                {
                    blItems.TransGSTEntered = blnGSTEntered;
                    blService.TransGSTEntered = blnGSTEntered;
                    // Uses the backing field blnInterState directly.
                    TransKFCEnabled = (!blnInterState) && (!blnGSTEntered);
                }
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// method called by the constructor to initialize form components
        /// </summary>
        public frmTransItemPurchase()
        {
            // InitializeComponent runs outside the try, so a failure there reaches the caller.
            // FormInitialize handles its own errors, and the form is still built if it fails.
            InitializeComponent();
            try
            {
                FormInitialize();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "frmTransItemPurchase", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// method to initialize form components
        /// </summary>
        private void FormInitialize()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Each combo is filled once per form instance. Clear and Load later choose values
                // from these sources.
                cboSeries.DataSource = new BLMstrSeries().ListDetails(true, "");
                cboState.DataSource = new BLMstrStateCode().SearchDetails();
                // Price type and account type come from enums turned into tables, not from master
                // data.
                cboPriceType.DataSource = BLMaster.EnumToDataTable(typeof(ePriceType));
                cboAccType.DataSource = BLMaster.EnumToDataTable(typeof(eAccType));
                cboCostCentre.DataSource = new BLMstrCostCentres().SearchDetails();
                cboStockPoint.DataSource = new BLMstrStockPoints().SearchDetails();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "FormInitialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// event occurs when form load
        /// </summary>
        private void frmTransPurchaseInvoice_Load(object sender, EventArgs e)
        {
            Int32 lintValue = 0;
            string lstrSalesPrice = "";
            Color lclrShow = new Color();
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // If the configured price column name is missing, the indexer returns null and the
                // rename throws. The Load catch block then reports it.
                dtItemLookup = new BLMstrItems().SearchStockPriceList();
                lstrSalesPrice = blHead.SalesPriceColumnName(boOption.SalesPriceColumn);
                dtItemLookup.Columns[lstrSalesPrice].ColumnName = "SalesPrice";
                // Grid columns must exist before Clear runs, because Clear writes dtItemLookup
                // into egcItems.GridColumns[ItemName].
                GridColumnSettings();
                GridColumnService();
                HeadFieldSettings();
                GridColumnItemLookup();
                GridColumnItemDropdown();
                cboSeries.SelectedValue = (short)boOption.DefaultSeries;      // for Mono, which matches a combo value by type: series numbers are smallint
                // If exactly one series exists, it is selected whether or not it matches the
                // default series.
                if (cboSeries.Items.Count == 1)
                {
                    cboSeries.SelectedIndex = 0;
                }
                // Clear derives the series number, transaction number and key number from the
                // selected series, so it must come after the series is chosen.
                Clear();
                txtDocNumber.Focus();
                // The first activation then focuses the header rather than the item grid.
                ctrlFocus = panHeader;
                txtTransNumber.ReadOnly = true;
                txtTransAmount.ReadOnly = true;
                this.Text = boHead.TransactionName;
                strPrivilegeValue = boHead.PrivilegeValue;
                // The service business object gets TaxCalculation but not ItemBatchType.
                blItems.ItemBatchType = BOGeneralOption.ItemBatchType;
                blItems.TaxCalculation = BOGeneralOption.TaxCalculation;
                blService.TaxCalculation = BOGeneralOption.TaxCalculation;
                // Print settings are loaded for this transaction type only.
                boPrintSetting = new BLConfigSettingsPrint().TransPrintSettings(boHead.TransTypeNumber);
                // When TaxCalculation is 2, the tax number label reads "VAT No". Any other value
                // keeps the designer text.
                if (BOGeneralOption.TaxCalculation == 2) lblGSTNumber.Text = "VAT No"; 
                // A value of 1 leaves only the item tab and 2 leaves only the service tab. Any
                // other value keeps both tabs.
                if (boOption.GoodsServiceItem == 1)
                {
                    tabInvoice.TabPages.Remove(tabPageService);
                }
                else if (boOption.GoodsServiceItem == 2)
                {
                    tabInvoice.TabPages.Remove(tabPageItem);
                }

                lclrShow = SystemColors.Control;
                // A value of 0 keeps SystemColors.Control. Any other value is read as a packed
                // ARGB integer, so -1 (0xFFFFFFFF) gives opaque white.
                lintValue = BLCommon.UnboxInteger(boOption.WindowColour);
                if (lintValue != 0)
                {
                    lclrShow = Color.FromArgb(lintValue);
                }
                // The same colour is applied to every panel, tab page and grid background, so they
                // match.
                panHeader.BackColor = lclrShow;
                tabPageItem.BackColor = lclrShow;
                tabPageService.BackColor = lclrShow;
                panMiddle.BackColor = lclrShow;
                tabPageMain.BackColor = lclrShow;
                tabPageMore.BackColor = lclrShow;
                txtTransAmount.BackColor = lclrShow;
                dgvLastPrice.BackgroundColor = lclrShow;
                egcItems.dgcMain.BackgroundColor = lclrShow;
                egcService.dgcMain.BackgroundColor = lclrShow;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// event occurs when form is activated
        /// </summary>
        private void frmTransPurchaseInvoice_Activated(object sender, EventArgs e)
        {
            try
            {
                // The transaction type is passed to blItems again on every activation, not only at
                // load.
                blItems.TransTypeNumber = boHead.TransTypeNumber;
                WindowState = FormWindowState.Maximized;
                Refresh();
                Focus();
                // A null value occurs when nothing was active at the last deactivation.
                if (ctrlFocus == null)
                {
                    egcItems.dgcMain.Focus();
                }
                else
                {
                    ctrlFocus.Focus();
                }
                if (lblStatusMain != null)
                {
                    lblStatusMain.Text = "F3-Change Focus, F4-Item Last Transactions, F6-Price Compare, F8-Item Lookup, F9-Save, F1-Other Shortcuts";
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Activated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// event occurs when the form is shown
        /// selects next control after the current control
        /// </summary>
        private void frmTransItemPurchase_Shown(object sender, System.EventArgs e)
        {
            try
            {
                // Focusing the header and then selecting the next control forward moves the caret
                // to the first tab stop inside it. Nested controls are included and the search
                // does not wrap.
                panHeader.Focus();
                this.SelectNextControl(this.ActiveControl, true, true, true, false);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// event occurs on pressing a key
        /// </summary>
        private void frmTransItemPurchase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1)
                {
                    ShowHelpTooltip();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    // When a grid holds focus, F3 jumps out of it. Otherwise F3 moves into the
                    // grid on the visible tab.
                    if (ActiveControl == egcItems || ActiveControl == egcService)
                    {
                        if (blnTabFocus)
                        {
                            panHeader.Focus();
                        }
                        else
                        {
                            tabFooter.Focus();
                        }
                        // The Tab is sent after the container gets focus, so focus lands on the
                        // next tab stop from that container.
                        SendKeys.Send("{TAB}");
                        blnTabFocus = !blnTabFocus;
                    }
                    else
                    {
                        if (tabInvoice.SelectedTab.Name == "tabPageItem")
                        {
                            egcItems.dgcMain.Focus();
                            // Places the caret on column 1 of the first row, skipping column 0.
                            egcItems.dgcMain.CurrentCell = egcItems.dgcMain[1, 0];
                        }
                        else
                        {
                            egcService.dgcMain.Focus();
                            egcService.dgcMain.CurrentCell = egcService.dgcMain[1, 0];
                        }
                    }
                }
                else if (e.KeyCode == Keys.F9)
                {
                    // Shift+F9 does nothing here. Only a plain F9 saves.
                    if (!e.Shift) SaveDetails();
                }
                else if (e.KeyCode == Keys.F11 && e.Control)
                {
                    // Handled is set so that Ctrl+F11 is not processed any further after printing.
                    // F11 without Ctrl has no action here.
                    BarCodePrinting();
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "FRM KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// event when form is deactevated
        /// </summary>
        private void frmTransItemPurchase_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Any exception here is silently ignored.
                ctrlFocus = ActiveControl;
                if (lblStatus != null) lblStatus.Text = "";
                if (lblStatusMain != null) lblStatusMain.Text = "";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// event occurs when form closing
        /// </summary>
        private void frmTransItemPurchase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The prompt appears only when blnEdited is true. Answering No cancels the close.
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to close " + this.Text + " window?\nUnsaved changes will be lost, continue?",
                            "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// event occurs when form is closed
        /// </summary>
        private void frmTransItemPurchase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The IsDisposed check skips a comparison window that is already disposed before
                // calling Close.
                if (frmCompair != null && !frmCompair.IsDisposed)
                {
                    frmCompair.Close();
                }
            }
            catch (Exception) { }
        }


        #endregion

        #region Local Methods

        /// <summary>
        /// method to clear form and clean objects
        /// </summary>
        private void Clear()
        {
            string lstrSalesPrice = "";
            try
            {
                // Resets the edit mode and import flags first, so the new record is treated as a
                // fresh entry and not as an import.
                blnEditMode = false;
                boHead.EditMode = false;
                blnPriceCompare = false;
                cboSeries.Enabled = true;
                boHead.DataImport = false;
                boHead.UpdateMaster = false;
                boHead.TransTypeImport = 0;
                boHead.TransHeadImport = 0;

                Cursor.Current = Cursors.WaitCursor;
                cboState.SelectedValue = (byte)BOGlobal.StateNumber;      // for Mono, which matches a combo value by type: state numbers are tinyint
                cboPriceType.SelectedValue = boOption.DefaultPRType;
                cboAccType.SelectedValue = boOption.DefaultACType;
                // SeriesNumber and YearNumber must be set before the two number lookups below,
                // because both lookups take boHead.
                boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boHead.YearNumber = BOGlobal.YearNumber;
                txtTransNumber.Tag = "";
                mskDocDate.Text = "";
                // The date uses the dd/MM/yyyy format, day first.
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                // The displayed transaction number and the internal key number come from separate
                // calls.
                txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                lblUser.Text = "Counter: " + BOGlobal.MachineName + "\nUser: " + BOGlobal.UserName;
                // Options are loaded per transaction type before EnableRandomDate and the decimal
                // point settings read them below.
                blItems.TransOptions = new BLConfigOptionInventory().GetOptionObject(boHead.TransTypeNumber);
                // The series type comes from the series master for the number selected above, and
                // the property passes it on to both grids.
                TransSeriesType = new BLMstrSeries().FindTypeDetails((long)(boHead.SeriesNumber));
                TransPriceType = BLCommon.UnboxByte(cboPriceType.SelectedValue);
                blHead.EnableRandomDate = blItems.TransOptions.EnableRandomDate;
                // Decimal places are applied after TransOptions is refreshed.
                blItems.SetAmountDecimalPoints();
                blItems.SpecialDiscRate = 0;
                // Going through the properties forwards the changes to the business objects.
                TransInterState = false;
                TransGSTEntered = false;
                // Called after both flags are reset, so the KFC state is decided again even when
                // neither property changed.
                CheckKFCEnabled();
                txtDebtor.Tag="";
                txtDebtor.Text = "";
                txtCustName.Text = "";
                txtCustAddress.Text = "";
                txtCustPlace.Text = "";
                txtCustPhone.Text = "";
                txtGSTNumber.Text = "";
                txtCustPost.Text = "";
                txtPINCustomer.Text = "";
                txtTransRemarks.Text = "";
                txtDescription.Text = "";
                txtDocNumber.Text = "";
                mskDocDate.Text = "";
                txtDocAmount.Text = "";
                txtVehNumber.Text = "";
                txtKMDistance.Text = "";
                txtTCSAmount.Text = "";
                txtIncAmount.Text = "";
                txtKFCAmount.Text = "";
                txtComAmount.Text = "";
                txtExpenses.Text = "";
                txtOtherCharges.Text = "";
                txtDiscRate.Text = "";
                txtDiscAmount.Text = "";
                txtSpDiscRate.Text = "";
                txtSpDiscAmount.Text = "";
                txtRoundOff.Text = "";
                txtCashReceived.Text = "";
                txtCashBalance.Text = "";
                // Index -1 leaves the cost centre and stock point unselected.
                cboCostCentre.SelectedIndex = -1;
                cboStockPoint.SelectedIndex = -1;
                // Grid rows, boHead lists and local lists are cleared together so that the three
                // do not disagree.
                egcItems.dgcMain.Rows.Clear();
                boHead.TransDetails.Clear();
                lboDetails.Clear();
                egcService.dgcMain.Rows.Clear();
                boHead.TransServices.Clear();
                lboServices.Clear();

                // The lookup table is reloaded only when stock is shown, so that quantities are
                // current. Otherwise the table loaded in Load stays in use.
                if (boOption.ShowItemStock)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    dtItemLookup = new BLMstrItems().SearchStockPriceList();
                    lstrSalesPrice = blHead.SalesPriceColumnName(boOption.SalesPriceColumn);
                    dtItemLookup.Columns[lstrSalesPrice].ColumnName = "SalesPrice";

                    // The same table serves both the item name column lookup and the popup search.
                    egcItems.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = dtItemLookup;
                    egcItems.DataPopupSearch = dtItemLookup;
                }

                // Both menu entries start disabled. IRN debit notes can be enabled only for
                // purchase returns, and EWB transfer only for outward transfers, each depending on
                // its BOServerOnline flag.
                cmsIRNDebitNote.Enabled = false;
                cmsEWBTransfer.Enabled = false;
                if (boHead.TransTypeNumber == (int)eTransTypes.PurchaseReturn) cmsIRNDebitNote.Enabled = BOServerOnline.EnableIRNOnline;
                if (boHead.TransTypeNumber == (int)eTransTypes.TransferOutward) cmsEWBTransfer.Enabled = BOServerOnline.EnableEWBOnline;
                btnGSTSearch.Enabled = BOServerOnline.EnableGSTSearch;


                // blnPriceCompare was reset to false above, so the menu item shows unchecked and
                // the comparison window is hidden to match.
                cmsPriceCompare.Checked = blnPriceCompare;
                frmCompair.Hide();
                // Last-price rows from the previous record are removed.
                dgvLastPrice.Rows.Clear();
                dgvLastPrice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}
