/*
 * Drives a form for entering an inventory item's master details. The constructor builds the
 * designer controls and then calls FormInitialize, which binds the lookup combos and master text
 * boxes to their data sources. Load then resets the form through Clear, sets up the grids and
 * binds the price grid to the sales price types. Clear is the shared reset path, also used by
 * NewDetails: it empties every input, resets boMain and the unit list, zeroes the price rows and
 * fills in a freshly numbered item with a generated bar code. Each step catches its own exceptions
 * and shows them in a message box captioned with the step's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BasicTools;
using BasicTools.BOL;
using GeneralTools;
using GeneralTools.BLL;
using GeneralTools.BOL;
using WinAppTools;
using BasicTools.BLL;
using Accounts.BLL;
using Accounts.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using UserControls;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BLMstrUserPrivileges = GeneralTools.BLL.BLMstrUserPrivileges;
using BLMstrUnits = Inventory.BLL.BLMstrUnits;
using BLGeneral = Inventory.BLL.BLGeneral;

namespace Inventory.UIL
{
    public partial class frmItemCreationDetails : Form, IWinChildMaster
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UIL.TextControl txtItemCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.TextControl txtItemName;
        private System.Windows.Forms.TabControl tabItems;
        private System.Windows.Forms.TabPage tabPageMain;
        private System.Windows.Forms.TabPage tabPageSettings;
        private UserControls.UIL.TextControl txtCessRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTaxRate;
        private MasterTools.UIL.TextMaster txtHSNCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private MasterTools.UIL.ComboControl cboUnits;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPagePrice;
        private System.Windows.Forms.TabPage tabPageUnits;
        private UserControls.UIL.TextControl txtCostAmount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private UserControls.UIL.TextControl txtCostRate;
        private UserControls.UIL.TextControl txtMarginRate;
        private UserControls.UIL.TextControl txtMarginAmount;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label27;
        private UserControls.UIL.TextControl txtEANCode;
        private UserControls.UIL.TextControl txtROStock;
        private UserControls.UIL.TextControl txtPackCode;
        private System.Windows.Forms.Label label29;
        private UserControls.UIL.TextControl txtMaxStock;
        private UserControls.UIL.TextControl txtBARCode;
        private System.Windows.Forms.Label label26;
        private UserControls.UIL.TextControl txtMinStock;
        private UserControls.UIL.CheckBoxControl chkMRPGreater;
        private UserControls.UIL.CheckBoxControl chkZeroStock;
        private UserControls.UIL.CheckBoxControl chkCostLess;
        private MasterTools.UIL.TextMaster txtCategory;
        private System.Windows.Forms.Label label36;
        private UserControls.UIL.TextControl txtPLUCode;
        private UserControls.UIL.TextControl txtKFCRate;
        private System.Windows.Forms.Label label37;
        private UserControls.UIL.TextControl txtPurchPrice;
        private MasterTools.UIL.TextMaster txtPriceGroup;
        private UserControls.UIL.CheckBoxControl chkMOPLess;
        private UserControls.UIL.EntryGridControl egcItems;
        private UserControls.UIL.CheckBoxControl chkStockPoint;
        private System.Windows.Forms.Label label40;
        private UserControls.UIL.ComboControl cboGSTRate;
        private System.Windows.Forms.TabPage tabPageOthers;
        private System.Windows.Forms.Label label35;
        private MasterTools.UIL.TextMaster txtSupplier;
        private MasterTools.UIL.TextMaster txtManufacture;
        private System.Windows.Forms.Label label11;
        private MasterTools.UIL.TextMaster txtItemGroup;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private UserControls.UIL.TextControl txtQtyWastage;
        private UserControls.UIL.TextControl txtExpPacking;
        private UserControls.UIL.ComboControl cboSeries;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label34;
        private UserControls.UIL.TextControl txtPrintName;
        private UserControls.UIL.TextControl txtItemNumber;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private UserControls.UIL.TextControl txtBarCodeName;
        private System.Windows.Forms.ToolTip tipMain;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.TextControl txtExpOthers;
        private UserControls.UIL.TextControl txtExpSales;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private UserControls.UIL.DataGridControl dgvItemPrice;
        private UserControls.UIL.ComboControl cboCalculation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Incentive;
        private System.Windows.Forms.DataGridViewTextBoxColumn Commission;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private UserControls.UIL.TextControl txtPriceOpening;
        private UserControls.UIL.TextControl txtCostOpening;
        private UserControls.UIL.TextControl txtStockOpening;
        private System.Windows.Forms.Label label8;
        private UserControls.UIL.TextControl txtQtyVolume;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private UserControls.UIL.TextControl txtBatchCount;
        private UserControls.UIL.CheckBoxControl chkBatchEnabled;
        private UserControls.UIL.CheckBoxControl chkFinishedItem;
        private UserControls.UIL.CheckBoxControl chkProductionItem;
        private UserControls.UIL.CheckBoxControl chkRawItem;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private MasterTools.UIL.ComboControl cboStatus;
        private System.Windows.Forms.Label label24;
        private UserControls.UIL.TextControl txtDescription;
        private UserControls.UIL.TextControl txtItemRemarks;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label38;
        private UserControls.UIL.TextControl txtExpiryDate;
        private System.Windows.Forms.Label label47;
        private UserControls.UIL.TextControl txtExpiryDays;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TabPage tabPageOptions;
        private MasterTools.UIL.ComboControl cboEditUnit;
        private System.Windows.Forms.Label lblEditUnit;
        private UserControls.UIL.CheckBoxControl chkEditUnit;
        private System.Windows.Forms.Button btnEditUnit;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmLetterCasing;
        private System.Windows.Forms.ToolStripMenuItem tsmCaseUpper;
        private System.Windows.Forms.ToolStripMenuItem tsmCaseLower;
        private System.Windows.Forms.ToolStripMenuItem tsmCaseSentence;
        private System.Windows.Forms.ToolStripMenuItem tsmCaseTitle;
        private System.Windows.Forms.Button btnImgRemove;
        private System.Windows.Forms.Button btnImgAdd;
        private System.Windows.Forms.PictureBox picMember;
        private UserControls.UIL.TextControl txtConsume;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Button btnBatchPrice;
        private UserControls.UIL.TextControl txtAddCess;
        private System.Windows.Forms.Label label50;
        private UserControls.UIL.TextControl txtItemLocation;
        private System.Windows.Forms.Label label51;
        private MasterTools.UIL.TextMaster txtItemBrand;
        private System.Windows.Forms.Label label52;
        private UserControls.UIL.TextControl txtLegalQuantity;
        private UserControls.UIL.ComboControl cboLegalBasicUnit;
        private UserControls.UIL.ComboControl cboLegalUnitName;
        private UserControls.UIL.TextControl txtLegalBasicSize;
        private System.Windows.Forms.Label label20;

        /// <summary>
        /// Reset to false by Clear together with the image and price-change flags, so a cleared
        /// form starts as a new entry.
        /// </summary>
        private bool blnEditMode = false;
        private bool blnSaveImage = true;
        private bool blnPriceChange = false;
        /// <summary>
        /// Holds the item being entered. Clear resets its batch flag, number, status and unit list,
        /// and also passes it to NextKeyNumber and reads its PrivilegeNumber.
        /// </summary>
        private BOMstrItemDetails boMain = new BOMstrItemDetails();
        private BLMstrItemDetails blMain = new BLMstrItemDetails();
        /// <summary>
        /// Filled by Clear from the privilege values looked up for boMain.PrivilegeNumber.
        /// </summary>
        private String strPrivilegeValue = "";
        /// <summary>
        /// Emptied by Clear at the same time as boMain.ItemUnits is replaced, so both unit lists
        /// start empty for a new item.
        /// </summary>
        private List<BOMstrItemUnits> lblUnits = new List<BOMstrItemUnits>();
        private BOError objErr = new BOError();
        /// <summary>
        /// The setter keeps the price tab's caption in step with the flag: true shows "* Price",
        /// false shows "Price". It touches tabPagePrice, so it can only be set after
        /// InitializeComponent has created the tab.
        /// </summary>
        private bool PriceChanged
        {
            get { return blnPriceChange; }
            set {
                string strCaption = "Price";
                if (value)
                {
                    strCaption = "* Price";
                }
                tabPagePrice.Text = strCaption;
                blnPriceChange = value;
            }
        }
        public int MyProperty { get; set; }
        /// <summary>
        /// Runs once from the constructor after InitializeComponent, because every line assigns to
        /// designer-created controls. Any failure is reported under the "Load" caption and the rest
        /// of the bindings in the block are skipped.
        /// </summary>
        public void FormInitialize()
        {
            BLMstrHSNCode blTax = new BLMstrHSNCode();
            try
            {
                BLMstrUnits blUnitList=new BLMstrUnits();
                cboUnits.DataSource = blUnitList.SearchDetails();
                cboCalculation.DataSource = BLGeneral.ListPriceCalculation();
                // Gives the units combo a delegate it can call to open unit creation. Clear calls
                // the same delegate directly when no units exist.
                cboUnits.dlgMstrCreate = EAL.EAInventory.CreateItemUnit;
                cboSeries.DataSource = new BLMstrSeries().SearchDetails();
                // Leaves the series combo with no selection after binding, so the user has to
                // choose a series.
                cboSeries.SelectedIndex = -1;

                // The HSN box gets a detail object, a listing delegate from the HSN business layer
                // and a creation delegate. The other master boxes below only get a basic master
                // object, and the supplier box gets a ledger detail object.
                txtHSNCode.MasterDetail = new BOMstrHSNCode();
                txtHSNCode.dlgMasterLising = blTax.SearchDetails;
                txtHSNCode.dlgMstrCreate = EAL.EAInventory.CreateHSNMaster;
                txtPriceGroup.MasterBasic = new BOMstrPriceGroup();
                txtCategory.MasterBasic = new BOMstrCategory();
                txtItemGroup.MasterBasic = new BOMstrItemGroups();
                txtItemBrand.MasterBasic = new BOMstrBrandGroup();
                txtManufacture.MasterBasic = new BOMstrManufacture();
                txtSupplier.MasterDetail = new BOMstrLedger();
                // The tax label shows the configured tax caption followed by " %".
                lblTaxRate.Text = BOGeneralOption.TaxCaption + " %";
                cboGSTRate.DataSource = new BLMstrHSNCode().ListGSTRates();
                // Shows the GSTRate value of each bound rate in the list.
                cboGSTRate.DisplayMember = "GSTRate";
                //Available Status
                cboStatus.DataSource = new BLMaster().ListMasterStatus();
                // Cast to byte, like the unit value in Load, so the selected value matches the
                // bound status values by type.
                cboStatus.SelectedValue = (byte)eMasterStatus.Enabled;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public frmItemCreationDetails()
        {
            // FormInitialize must follow InitializeComponent. Otherwise the controls it binds
            // would still be null.
            InitializeComponent();
            this.FormInitialize();
        }

        private void frmItemCreationDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // On first load the price grid is not yet bound when Clear runs, so Clear's
                // price-cell reset loop has no rows to touch. Later calls through NewDetails reset
                // the bound rows.
                Clear();
                GridColumnSettings();
                egcItems.SetColumnDisplay();
                // Keeps the grid to its designer-defined price columns, instead of adding a column
                // for each property of the bound price type list.
                dgvItemPrice.AutoGenerateColumns = false;
                dgvItemPrice.DataSource = BLConfigPriceTypes.ListPriceTypeSales();
                ChangeColumeColour();
                // Hands the form's tooltip component to the GST rate combo.
                cboGSTRate.ToolTipText = tipMain;
                cboUnits.SelectedValue = (byte)1;      // for Mono, which matches a combo value by type: unit numbers are tinyint
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmItemCreationDetails_Activated(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Focus is set in Shown rather than Load, because a control can only take focus once the
        /// form is visible. Any failure here is silently ignored.
        /// </summary>
        private void frmItemCreationDetails_Shown(object sender, EventArgs e)
        {
            try
            {
                txtItemCode.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void Clear()
        {
            try
            {
                // The edit, image and price-change flags are reset first. Setting PriceChanged to
                // false also puts the price tab caption back to "Price".
                blnEditMode = false;
                blnSaveImage = false;
                PriceChanged = false;
                boMain.BatchEnabled = 0;
                boMain.ItemNumber = 0;
                // A new item starts with status 1, batch handling off and item number 0 in the
                // business object, before the form's own fields are reset below.
                boMain.ItemStatus = 1;

                //Details
                txtItemName.Text = "";
                txtItemCode.Text = "";
                txtCessRate.Text = "";
                txtAddCess.Text = "";
                txtKFCRate.Text = "";
                txtQtyVolume.Text = "";
                txtItemRemarks.Text = "";
                txtDescription.Text = "";
                txtItemLocation.Text = "";
                txtLegalBasicSize.Text = "";
                txtLegalQuantity.Text = "";
                cboLegalUnitName.Text = "";
                cboLegalBasicUnit.Text = "";
                txtHSNCode.Clear();
                txtCategory.Clear();
                txtSupplier.Clear();
                txtItemGroup.Clear();
                txtItemBrand.Clear();
                txtPriceGroup.Clear();
                txtManufacture.Clear();
                txtItemCode.ClearValue();
                //Prices
                txtPurchPrice.Text = "";
                txtCostRate.Text = "";
                txtCostAmount.Text = "";
                txtMarginRate.Text = "";
                txtMarginAmount.Text = "";
                //Units
                txtMinStock.Text = "";
                txtROStock.Text = "";
                txtMaxStock.Text = "";
                txtBARCode.Text = "";
                txtEANCode.Text = "";
                txtPLUCode.Text = "";
                txtPackCode.Text = "";
                //others
                txtSupplier.Tag = "";
                txtSupplier.Text = "";
                txtPrintName.Text = "";
                txtBarCodeName.Text = "";
                txtQtyWastage.Text = "";
                txtExpPacking.Text = "";
                txtExpSales.Text = "";
                txtExpOthers.Text = "";
                txtBatchCount.Text = "";
                txtExpiryDate.Text = "";
                txtExpiryDays.Text = "";
                txtConsume.Text = "";
                // Starts as "0.00" text. It is replaced further down by the first bound GST rate
                // when the list has any items.
                cboGSTRate.Text = "0.00";
                txtStockOpening.Text = "";
                txtCostOpening.Text = "";
                txtPriceOpening.Text = "";
                chkCostLess.Checked = false;
                chkMRPGreater.Checked = false;
                chkMOPLess.Checked = false;
                chkZeroStock.Checked = false;
                chkStockPoint.Checked = false;
                chkRawItem.Checked = false;
                chkProductionItem.Checked = false;
                chkFinishedItem.Checked = false;
                // For a new item the unit-edit option is unchecked and disabled, while the base
                // unit combo and the item code stay editable.
                chkEditUnit.Checked = false;
                chkEditUnit.Enabled = false;
                cboEditUnit.SelectedIndex = -1;
                cboUnits.Enabled = true;
                txtItemCode.ReadOnly = false;
                // The bar code is read-only because Clear generates it from the item number. EAN
                // and PLU codes remain editable.
                txtBARCode.ReadOnly = true;
                txtEANCode.ReadOnly = false;
                txtPLUCode.ReadOnly = false;
                egcItems.dgcMain.Rows.Clear();
                // Gives boMain a fresh empty unit list, and the entry grid rows are cleared just
                // above, so no units carry over from the previous item.
                boMain.ItemUnits = new List<BOMstrItemUnits>();
                lblUnits.Clear();
                // The price rows stay, since they come from the bound price types. Only the five
                // value columns are set to 0, and every cell's background is set back to white.
                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    dgvItemPrice["SalesPrice", i].Value = 0;
                    dgvItemPrice["ProfitRate", i].Value = 0;
                    dgvItemPrice["Discount", i].Value = 0;
                    dgvItemPrice["Incentive", i].Value = 0;
                    dgvItemPrice["Commission", i].Value = 0;
                    for (int j = 0; j < dgvItemPrice.Columns.Count; j++)
                    {
                        dgvItemPrice.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
                // Batch handling defaults to the general option, not to the value stored in
                // boMain.
                chkBatchEnabled.Checked = BOGeneralOption.ItemBatchDefault;
                // Numbers the new item and derives the other codes from it. For example, if
                // NextKeyNumber returns 125, the number box shows "125", the bar code is
                // GenerateBarCode("125") and the item code is also "125". The user can still
                // change the item code.
                txtItemNumber.Text = this.blMain.NextKeyNumber(this.boMain).ToString();
                txtBARCode.Text = BLMstrItemCodes.GenerateBarCode(txtItemNumber.Text);
                txtItemCode.Text = txtItemNumber.Text;
                picMember.Image =null;
                // Without this guard, setting SelectedIndex to 0 on an empty GST list would throw
                // and abort the rest of Clear.
                if (cboGSTRate.Items.Count > 0)
                {
                    cboGSTRate.SelectedIndex = 0;
                }
                cboStatus.SelectedValue = (byte)eMasterStatus.Enabled;
                // Item name, print name and bar code name all follow the single item letter-case
                // option, cast to the letter-case enum.
                txtItemName.LetterCasing = (eLetterCase)BOGeneralOption.LetterCaseItem;
                txtPrintName.LetterCasing = (eLetterCase)BOGeneralOption.LetterCaseItem;
                txtBarCodeName.LetterCasing = (eLetterCase)BOGeneralOption.LetterCaseItem;
                strPrivilegeValue = BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);

                //Load Encoding Units if there is no units
                if (cboUnits.Items.Count == 0)
                {
                    MessageBox.Show("Please create item unit before creating items", "Item Units", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EAL.EAInventory.CreateItemUnit();
                    BLMstrUnits blList=new BLMstrUnits();
                    cboUnits.DataSource = blList.SearchDetails();
                }

            }
            catch (Exception ex)
            {
                // Any exception stops the remaining steps. For example, if NextKeyNumber throws,
                // the bar code and item code stay empty.
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Public entry for starting a new item. Clear reports its own errors, so this handler
        /// mostly covers the focus call.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                this.Clear();
                txtItemCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
