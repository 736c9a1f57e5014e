using System;
using BasicTools.BLL;
using BasicTools.DAL;
using System.Windows.Forms;
using System.ComponentModel;
using GeneralTools.BLL;
using Inventory.BLL;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransBasic, IWinChildTransaction
    {

        private void lblWebSite_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                tTipInventory.ToolTipTitle = "PIN Distance";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LBL MouseHover", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.egcService = new UserControls.UIL.EntryGridControl();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.tabPageService = new System.Windows.Forms.TabPage();
            this.tabInvoice = new System.Windows.Forms.TabControl();
            this.panHeader = new System.Windows.Forms.Panel();
            this.panMiddle = new System.Windows.Forms.Panel();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.tabPageMore = new System.Windows.Forms.TabPage();
            this.tabFooter = new System.Windows.Forms.TabControl();
            this.dgvLastPrice = new System.Windows.Forms.DataGridView();
            this.dgvLpDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLpMRPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLpPurchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLpCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLpDiscRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLpSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.lblDocNumber = new System.Windows.Forms.Label();
            this.txtDocNumber = new UserControls.UIL.TextControl();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.mskDocDate = new UserControls.UIL.MaskedControl();
            this.lblDocAmount = new System.Windows.Forms.Label();
            this.txtDocAmount = new UserControls.UIL.TextControl();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.cboPriceType = new UserControls.UIL.ComboControl();
            this.lblDebtor = new System.Windows.Forms.Label();
            this.txtDebtor = new UserControls.UIL.TextControl();
            this.btnSearchDebtor = new System.Windows.Forms.Button();
            this.btnCreateDebtor = new System.Windows.Forms.Button();
            this.lblCustName = new System.Windows.Forms.Label();
            this.txtCustName = new UserControls.UIL.TextControl();
            this.lblAccType = new System.Windows.Forms.Label();
            this.cboAccType = new UserControls.UIL.ComboControl();
            this.lblState = new System.Windows.Forms.Label();
            this.cboState = new UserControls.UIL.ComboControl();
            this.lblGSTNumber = new System.Windows.Forms.Label();
            this.txtGSTNumber = new UserControls.UIL.TextControl();
            this.btnGSTSearch = new System.Windows.Forms.Button();
            this.lblCustAddress = new System.Windows.Forms.Label();
            this.txtCustAddress = new UserControls.UIL.TextControl();
            this.lblCustPlace = new System.Windows.Forms.Label();
            this.txtCustPlace = new UserControls.UIL.TextControl();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustPost = new UserControls.UIL.TextControl();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPINCustomer = new UserControls.UIL.TextControl();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.txtCustPhone = new UserControls.UIL.TextControl();
            this.lblVehNumber = new System.Windows.Forms.Label();
            this.txtVehNumber = new UserControls.UIL.TextControl();
            this.lblWebSite = new System.Windows.Forms.LinkLabel();
            this.txtKMDistance = new UserControls.UIL.TextControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cboStockPoint = new UserControls.UIL.ComboControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCostCentre = new UserControls.UIL.ComboControl();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblCostStock = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtDiscRate = new UserControls.UIL.TextControl();
            this.txtDiscAmount = new UserControls.UIL.TextControl();
            this.lblSpDiscount = new System.Windows.Forms.Label();
            this.txtSpDiscRate = new UserControls.UIL.TextControl();
            this.txtSpDiscAmount = new UserControls.UIL.TextControl();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtExpenses = new UserControls.UIL.TextControl();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.txtOtherCharges = new UserControls.UIL.TextControl();
            this.lblRoundOff = new System.Windows.Forms.Label();
            this.txtRoundOff = new UserControls.UIL.TextControl();
            this.lblCommission = new System.Windows.Forms.Label();
            this.txtComAmount = new UserControls.UIL.TextControl();
            this.lblIncentive = new System.Windows.Forms.Label();
            this.txtIncAmount = new UserControls.UIL.TextControl();
            this.lblTCSAmount = new System.Windows.Forms.Label();
            this.txtTCSAmount = new UserControls.UIL.TextControl();
            this.lblKFCAmount = new System.Windows.Forms.Label();
            this.txtKFCAmount = new UserControls.UIL.TextControl();
            this.lblTender = new System.Windows.Forms.Label();
            this.txtCashReceived = new UserControls.UIL.TextControl();
            this.txtCashBalance = new UserControls.UIL.TextControl();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new UserControls.UIL.TextControl();
            this.lblTransRemarks = new System.Windows.Forms.Label();
            this.txtTransRemarks = new UserControls.UIL.TextControl();
            this.cmsItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsRowInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRowRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCopyTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCreateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEditSeletedItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSimilarItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSameGroupItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSameCategoryItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsSalesPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSalesSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsShowProfit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPriceCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTaxWiseTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsRefreshItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPriceUpdation = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBarCodePrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLoadSupplierItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsIRNDebitNote = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEWBTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tTipInventory = new System.Windows.Forms.ToolTip(this.components);
            this.tabPageItem.SuspendLayout();
            this.tabPageService.SuspendLayout();
            this.tabInvoice.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.panMiddle.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPageMore.SuspendLayout();
            this.tabFooter.SuspendLayout();
            this.cmsItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLastPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // egcItems
            // 
            this.egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcItems.Name = "egcItems";
            this.egcItems.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcItems.ShowTotalRow = true;
            this.egcItems.TabIndex = 0;
            this.egcItems.ContextMenuStrip = this.cmsItems;
            this.egcItems.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcItems_CellBeginEdit);
            this.egcItems.CellClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellClick);
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcItems_CellValidating);
            this.egcItems.Enter += new System.EventHandler(this.egcItems_Enter);
            this.egcItems.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.egcItems_KeyDown);
            this.egcItems.KeyPress += new System.EventHandler<System.Windows.Forms.KeyPressEventArgs>(this.egcItems_KeyPress);
            this.egcItems.RowEnter += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_RowEnter);
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            // 
            // egcService
            // 
            this.egcService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcService.Name = "egcService";
            this.egcService.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcService.ShowTotalRow = true;
            this.egcService.TabIndex = 0;
            this.egcService.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcService_CellBeginEdit);
            this.egcService.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcService_CellEndEdit);
            this.egcService.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcService_CellValidating);
            this.egcService.Enter += new System.EventHandler(this.egcService_Enter);
            this.egcService.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcService_RowsAdded);
            this.egcService.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcService_RowsRemoved);
            // 
            // tabPageItem
            // 
            this.tabPageItem.Controls.Add(this.egcItems);
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.Text = "Items";
            this.tabPageItem.UseVisualStyleBackColor = true;
            // 
            // tabPageService
            // 
            this.tabPageService.Controls.Add(this.egcService);
            this.tabPageService.Name = "tabPageService";
            this.tabPageService.Text = "Services";
            this.tabPageService.UseVisualStyleBackColor = true;
            // 
            // tabInvoice
            // 
            this.tabInvoice.TabPages.Add(this.tabPageItem);
            this.tabInvoice.TabPages.Add(this.tabPageService);
            this.tabInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInvoice.Name = "tabInvoice";
            this.tabInvoice.TabIndex = 2;
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.cboCostCentre);
            this.panHeader.Controls.Add(this.label4);
            this.panHeader.Controls.Add(this.cboStockPoint);
            this.panHeader.Controls.Add(this.label3);
            this.panHeader.Controls.Add(this.txtKMDistance);
            this.panHeader.Controls.Add(this.lblWebSite);
            this.panHeader.Controls.Add(this.txtVehNumber);
            this.panHeader.Controls.Add(this.lblVehNumber);
            this.panHeader.Controls.Add(this.txtCustPhone);
            this.panHeader.Controls.Add(this.lblCustPhone);
            this.panHeader.Controls.Add(this.txtPINCustomer);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.txtCustPost);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Controls.Add(this.txtCustPlace);
            this.panHeader.Controls.Add(this.lblCustPlace);
            this.panHeader.Controls.Add(this.txtCustAddress);
            this.panHeader.Controls.Add(this.lblCustAddress);
            this.panHeader.Controls.Add(this.btnGSTSearch);
            this.panHeader.Controls.Add(this.txtGSTNumber);
            this.panHeader.Controls.Add(this.lblGSTNumber);
            this.panHeader.Controls.Add(this.cboState);
            this.panHeader.Controls.Add(this.lblState);
            this.panHeader.Controls.Add(this.cboAccType);
            this.panHeader.Controls.Add(this.lblAccType);
            this.panHeader.Controls.Add(this.txtCustName);
            this.panHeader.Controls.Add(this.lblCustName);
            this.panHeader.Controls.Add(this.btnCreateDebtor);
            this.panHeader.Controls.Add(this.btnSearchDebtor);
            this.panHeader.Controls.Add(this.txtDebtor);
            this.panHeader.Controls.Add(this.lblDebtor);
            this.panHeader.Controls.Add(this.cboPriceType);
            this.panHeader.Controls.Add(this.lblPriceType);
            this.panHeader.Controls.Add(this.txtDocAmount);
            this.panHeader.Controls.Add(this.lblDocAmount);
            this.panHeader.Controls.Add(this.mskDocDate);
            this.panHeader.Controls.Add(this.lblDocDate);
            this.panHeader.Controls.Add(this.txtDocNumber);
            this.panHeader.Controls.Add(this.lblDocNumber);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.lblDate);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.lblNumber);
            this.panHeader.Controls.Add(this.cboSeries);
            this.panHeader.Controls.Add(this.lblSeries);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Size = new System.Drawing.Size(1280, 136);
            this.panHeader.Name = "panHeader";
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.TabIndex = 1;
            this.panHeader.Size = new System.Drawing.Size(1280, 136);
            // 
            // panMiddle
            // 
            this.panMiddle.Controls.Add(this.txtTransAmount);
            this.panMiddle.Controls.Add(this.label29);
            this.panMiddle.Controls.Add(this.lblCostStock);
            this.panMiddle.Controls.Add(this.lblTotalAmount);
            this.panMiddle.Controls.Add(this.lblUser);
            this.panMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMiddle.Name = "panMiddle";
            this.panMiddle.TabIndex = 3;
            this.panMiddle.Size = new System.Drawing.Size(1280, 44);
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.txtCashBalance);
            this.tabPageMain.Controls.Add(this.txtCashReceived);
            this.tabPageMain.Controls.Add(this.lblTender);
            this.tabPageMain.Controls.Add(this.txtKFCAmount);
            this.tabPageMain.Controls.Add(this.lblKFCAmount);
            this.tabPageMain.Controls.Add(this.txtTCSAmount);
            this.tabPageMain.Controls.Add(this.lblTCSAmount);
            this.tabPageMain.Controls.Add(this.txtIncAmount);
            this.tabPageMain.Controls.Add(this.lblIncentive);
            this.tabPageMain.Controls.Add(this.txtComAmount);
            this.tabPageMain.Controls.Add(this.lblCommission);
            this.tabPageMain.Controls.Add(this.txtRoundOff);
            this.tabPageMain.Controls.Add(this.lblRoundOff);
            this.tabPageMain.Controls.Add(this.txtOtherCharges);
            this.tabPageMain.Controls.Add(this.lblOtherCharges);
            this.tabPageMain.Controls.Add(this.txtExpenses);
            this.tabPageMain.Controls.Add(this.lblExpenses);
            this.tabPageMain.Controls.Add(this.txtSpDiscAmount);
            this.tabPageMain.Controls.Add(this.txtSpDiscRate);
            this.tabPageMain.Controls.Add(this.lblSpDiscount);
            this.tabPageMain.Controls.Add(this.txtDiscAmount);
            this.tabPageMain.Controls.Add(this.txtDiscRate);
            this.tabPageMain.Controls.Add(this.lblDiscount);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Text = "Amounts";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // tabPageMore
            // 
            this.tabPageMore.Controls.Add(this.txtTransRemarks);
            this.tabPageMore.Controls.Add(this.lblTransRemarks);
            this.tabPageMore.Controls.Add(this.txtDescription);
            this.tabPageMore.Controls.Add(this.lblDescription);
            this.tabPageMore.Controls.Add(this.dgvLastPrice);
            this.tabPageMore.Name = "tabPageMore";
            this.tabPageMore.Text = "More";
            this.tabPageMore.UseVisualStyleBackColor = true;
            // 
            // tabFooter
            // 
            this.tabFooter.TabPages.Add(this.tabPageMain);
            this.tabFooter.TabPages.Add(this.tabPageMore);
            this.tabFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabFooter.Name = "tabFooter";
            this.tabFooter.TabIndex = 4;
            this.tabFooter.Size = new System.Drawing.Size(1280, 110);
            // 
            // dgvLastPrice
            // 
            this.dgvLastPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvLpDescription,
            this.dgvLpMRPrice,
            this.dgvLpPurchase,
            this.dgvLpCostPrice,
            this.dgvLpDiscRate,
            this.dgvLpSalesPrice});
            this.dgvLastPrice.Location = new System.Drawing.Point(520, 4);
            this.dgvLastPrice.Size = new System.Drawing.Size(700, 70);
            this.dgvLastPrice.Name = "dgvLastPrice";
            this.dgvLastPrice.AllowUserToAddRows = false;
            this.dgvLastPrice.ReadOnly = true;
            this.dgvLastPrice.RowHeadersVisible = false;
            // 
            // dgvLpDescription
            // 
            this.dgvLpDescription.HeaderText = "Description";
            this.dgvLpDescription.Width = 100;
            // 
            // dgvLpMRPrice
            // 
            this.dgvLpMRPrice.HeaderText = "MRP";
            this.dgvLpMRPrice.Width = 100;
            // 
            // dgvLpPurchase
            // 
            this.dgvLpPurchase.HeaderText = "Purchase";
            this.dgvLpPurchase.Width = 100;
            // 
            // dgvLpCostPrice
            // 
            this.dgvLpCostPrice.HeaderText = "Cost";
            this.dgvLpCostPrice.Width = 100;
            // 
            // dgvLpDiscRate
            // 
            this.dgvLpDiscRate.HeaderText = "Disc %";
            this.dgvLpDiscRate.Width = 100;
            // 
            // dgvLpSalesPrice
            // 
            this.dgvLpSalesPrice.HeaderText = "Sales Price";
            this.dgvLpSalesPrice.Width = 100;
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(8, 10);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeries
            // 
            this.cboSeries.Location = new System.Drawing.Point(71, 6);
            this.cboSeries.Size = new System.Drawing.Size(90, 27);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.ValueMember = "NumberColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.TabIndex = 1;
            this.cboSeries.SelectionChangeCommitted += new System.EventHandler(this.cboSeries_SelectionChangeCommitted);
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(173, 10);
            this.lblNumber.AutoSize = true;
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "Number";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(236, 6);
            this.txtTransNumber.Size = new System.Drawing.Size(80, 27);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(328, 10);
            this.lblDate.AutoSize = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(374, 6);
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.TabIndex = 3;
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.Location = new System.Drawing.Point(486, 10);
            this.lblDocNumber.AutoSize = true;
            this.lblDocNumber.Name = "lblDocNumber";
            this.lblDocNumber.Text = "Doc No";
            // 
            // txtDocNumber
            // 
            this.txtDocNumber.Location = new System.Drawing.Point(549, 6);
            this.txtDocNumber.Size = new System.Drawing.Size(100, 27);
            this.txtDocNumber.Name = "txtDocNumber";
            this.txtDocNumber.TabIndex = 4;
            this.txtDocNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtDocNumber_Validating);
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(661, 10);
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Text = "Doc Date";
            // 
            // mskDocDate
            // 
            this.mskDocDate.Location = new System.Drawing.Point(741, 6);
            this.mskDocDate.Size = new System.Drawing.Size(100, 27);
            this.mskDocDate.Name = "mskDocDate";
            this.mskDocDate.Mask = "00-00-0000";
            this.mskDocDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDocDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDocDate.TabIndex = 5;
            this.mskDocDate.Enter += new System.EventHandler(this.mskDocDate_Enter);
            // 
            // lblDocAmount
            // 
            this.lblDocAmount.Location = new System.Drawing.Point(853, 10);
            this.lblDocAmount.AutoSize = true;
            this.lblDocAmount.Name = "lblDocAmount";
            this.lblDocAmount.Text = "Doc Amount";
            // 
            // txtDocAmount
            // 
            this.txtDocAmount.Location = new System.Drawing.Point(950, 6);
            this.txtDocAmount.Size = new System.Drawing.Size(90, 27);
            this.txtDocAmount.Name = "txtDocAmount";
            this.txtDocAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDocAmount.TabIndex = 6;
            this.txtDocAmount.Enter += new System.EventHandler(this.txtDocAmount_Enter);
            this.txtDocAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtDocAmount_Validating);
            // 
            // lblPriceType
            // 
            this.lblPriceType.Location = new System.Drawing.Point(1052, 10);
            this.lblPriceType.AutoSize = true;
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.Text = "Price Type";
            // 
            // cboPriceType
            // 
            this.cboPriceType.Location = new System.Drawing.Point(1149, 6);
            this.cboPriceType.Size = new System.Drawing.Size(100, 27);
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.DisplayMember = "NameColumn";
            this.cboPriceType.ValueMember = "NumberColumn";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.FormattingEnabled = true;
            this.cboPriceType.TabIndex = 7;
            this.cboPriceType.SelectionChangeCommitted += new System.EventHandler(this.cboPriceType_SelectionChangeCommitted);
            // 
            // lblDebtor
            // 
            this.lblDebtor.Location = new System.Drawing.Point(8, 42);
            this.lblDebtor.AutoSize = true;
            this.lblDebtor.Name = "lblDebtor";
            this.lblDebtor.Text = "Supplier";
            // 
            // txtDebtor
            // 
            this.txtDebtor.Location = new System.Drawing.Point(88, 38);
            this.txtDebtor.Size = new System.Drawing.Size(110, 27);
            this.txtDebtor.Name = "txtDebtor";
            this.txtDebtor.TabIndex = 8;
            this.txtDebtor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDebtor_KeyDown);
            this.txtDebtor.Validating += new System.ComponentModel.CancelEventHandler(this.txtDebtor_Validating);
            // 
            // btnSearchDebtor
            // 
            this.btnSearchDebtor.Location = new System.Drawing.Point(210, 38);
            this.btnSearchDebtor.Size = new System.Drawing.Size(30, 27);
            this.btnSearchDebtor.Name = "btnSearchDebtor";
            this.btnSearchDebtor.Text = "...";
            this.btnSearchDebtor.TabIndex = 9;
            this.btnSearchDebtor.Click += new System.EventHandler(this.btnSearchDebtor_Click);
            // 
            // btnCreateDebtor
            // 
            this.btnCreateDebtor.Location = new System.Drawing.Point(252, 38);
            this.btnCreateDebtor.Size = new System.Drawing.Size(30, 27);
            this.btnCreateDebtor.Name = "btnCreateDebtor";
            this.btnCreateDebtor.Text = "+";
            this.btnCreateDebtor.TabIndex = 10;
            this.btnCreateDebtor.Click += new System.EventHandler(this.btnCreateDebtor_Click);
            // 
            // lblCustName
            // 
            this.lblCustName.Location = new System.Drawing.Point(294, 42);
            this.lblCustName.AutoSize = true;
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Text = "Name";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(344, 38);
            this.txtCustName.Size = new System.Drawing.Size(220, 27);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.TabIndex = 11;
            this.txtCustName.TextChanged += new System.EventHandler(this.txtCustName_TextChanged);
            // 
            // lblAccType
            // 
            this.lblAccType.Location = new System.Drawing.Point(576, 42);
            this.lblAccType.AutoSize = true;
            this.lblAccType.Name = "lblAccType";
            this.lblAccType.Text = "A/c Type";
            // 
            // cboAccType
            // 
            this.cboAccType.Location = new System.Drawing.Point(656, 38);
            this.cboAccType.Size = new System.Drawing.Size(100, 27);
            this.cboAccType.Name = "cboAccType";
            this.cboAccType.DisplayMember = "NameColumn";
            this.cboAccType.ValueMember = "NumberColumn";
            this.cboAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccType.FormattingEnabled = true;
            this.cboAccType.TabIndex = 12;
            this.cboAccType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboAccType_KeyPress);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(768, 42);
            this.lblState.AutoSize = true;
            this.lblState.Name = "lblState";
            this.lblState.Text = "State";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(822, 38);
            this.cboState.Size = new System.Drawing.Size(170, 27);
            this.cboState.Name = "cboState";
            this.cboState.DisplayMember = "NameColumn";
            this.cboState.ValueMember = "NumberColumn";
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.FormattingEnabled = true;
            this.cboState.TabIndex = 13;
            this.cboState.SelectionChangeCommitted += new System.EventHandler(this.cboState_SelectionChangeCommitted);
            // 
            // lblGSTNumber
            // 
            this.lblGSTNumber.Location = new System.Drawing.Point(1004, 42);
            this.lblGSTNumber.AutoSize = true;
            this.lblGSTNumber.Name = "lblGSTNumber";
            this.lblGSTNumber.Text = "GST No";
            // 
            // txtGSTNumber
            // 
            this.txtGSTNumber.Location = new System.Drawing.Point(1067, 38);
            this.txtGSTNumber.Size = new System.Drawing.Size(150, 27);
            this.txtGSTNumber.Name = "txtGSTNumber";
            this.txtGSTNumber.TabIndex = 14;
            this.txtGSTNumber.Validated += new System.EventHandler(this.txtGSTNumber_Validated);
            // 
            // btnGSTSearch
            // 
            this.btnGSTSearch.Location = new System.Drawing.Point(1229, 38);
            this.btnGSTSearch.Size = new System.Drawing.Size(30, 27);
            this.btnGSTSearch.Name = "btnGSTSearch";
            this.btnGSTSearch.Text = "...";
            this.btnGSTSearch.TabIndex = 15;
            // 
            // lblCustAddress
            // 
            this.lblCustAddress.Location = new System.Drawing.Point(8, 74);
            this.lblCustAddress.AutoSize = true;
            this.lblCustAddress.Name = "lblCustAddress";
            this.lblCustAddress.Text = "Address";
            // 
            // txtCustAddress
            // 
            this.txtCustAddress.Location = new System.Drawing.Point(79, 70);
            this.txtCustAddress.Size = new System.Drawing.Size(170, 27);
            this.txtCustAddress.Name = "txtCustAddress";
            this.txtCustAddress.TabIndex = 16;
            // 
            // lblCustPlace
            // 
            this.lblCustPlace.Location = new System.Drawing.Point(261, 74);
            this.lblCustPlace.AutoSize = true;
            this.lblCustPlace.Name = "lblCustPlace";
            this.lblCustPlace.Text = "Place";
            // 
            // txtCustPlace
            // 
            this.txtCustPlace.Location = new System.Drawing.Point(315, 70);
            this.txtCustPlace.Size = new System.Drawing.Size(110, 27);
            this.txtCustPlace.Name = "txtCustPlace";
            this.txtCustPlace.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(437, 74);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Post";
            // 
            // txtCustPost
            // 
            this.txtCustPost.Location = new System.Drawing.Point(483, 70);
            this.txtCustPost.Size = new System.Drawing.Size(90, 27);
            this.txtCustPost.Name = "txtCustPost";
            this.txtCustPost.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(585, 74);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "PIN";
            // 
            // txtPINCustomer
            // 
            this.txtPINCustomer.Location = new System.Drawing.Point(622, 70);
            this.txtPINCustomer.Size = new System.Drawing.Size(80, 27);
            this.txtPINCustomer.Name = "txtPINCustomer";
            this.txtPINCustomer.TabIndex = 19;
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.Location = new System.Drawing.Point(714, 74);
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.Text = "Phone";
            // 
            // txtCustPhone
            // 
            this.txtCustPhone.Location = new System.Drawing.Point(768, 70);
            this.txtCustPhone.Size = new System.Drawing.Size(120, 27);
            this.txtCustPhone.Name = "txtCustPhone";
            this.txtCustPhone.TabIndex = 20;
            // 
            // lblVehNumber
            // 
            this.lblVehNumber.Location = new System.Drawing.Point(900, 74);
            this.lblVehNumber.AutoSize = true;
            this.lblVehNumber.Name = "lblVehNumber";
            this.lblVehNumber.Text = "Vehicle";
            // 
            // txtVehNumber
            // 
            this.txtVehNumber.Location = new System.Drawing.Point(971, 70);
            this.txtVehNumber.Size = new System.Drawing.Size(100, 27);
            this.txtVehNumber.Name = "txtVehNumber";
            this.txtVehNumber.TabIndex = 21;
            // 
            // lblWebSite
            // 
            this.lblWebSite.Location = new System.Drawing.Point(1083, 74);
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Text = "Distance";
            this.lblWebSite.MouseHover += new System.EventHandler(this.lblWebSite_MouseHover);
            // 
            // txtKMDistance
            // 
            this.txtKMDistance.Location = new System.Drawing.Point(1163, 70);
            this.txtKMDistance.Size = new System.Drawing.Size(60, 27);
            this.txtKMDistance.Name = "txtKMDistance";
            this.txtKMDistance.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 106);
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "Stock Point";
            // 
            // cboStockPoint
            // 
            this.cboStockPoint.Location = new System.Drawing.Point(113, 102);
            this.cboStockPoint.Size = new System.Drawing.Size(160, 27);
            this.cboStockPoint.Name = "cboStockPoint";
            this.cboStockPoint.DisplayMember = "NameColumn";
            this.cboStockPoint.ValueMember = "NumberColumn";
            this.cboStockPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStockPoint.FormattingEnabled = true;
            this.cboStockPoint.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(285, 106);
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "Cost Centre";
            // 
            // cboCostCentre
            // 
            this.cboCostCentre.Location = new System.Drawing.Point(390, 102);
            this.cboCostCentre.Size = new System.Drawing.Size(160, 27);
            this.cboCostCentre.Name = "cboCostCentre";
            this.cboCostCentre.DisplayMember = "NameColumn";
            this.cboCostCentre.ValueMember = "NumberColumn";
            this.cboCostCentre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCostCentre.FormattingEnabled = true;
            this.cboCostCentre.TabIndex = 24;
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(8, 2);
            this.lblUser.AutoSize = true;
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "User";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Location = new System.Drawing.Point(248, 2);
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "";
            // 
            // lblCostStock
            // 
            this.lblCostStock.Location = new System.Drawing.Point(548, 2);
            this.lblCostStock.AutoSize = true;
            this.lblCostStock.Name = "lblCostStock";
            this.lblCostStock.Text = "";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(920, 8);
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.Text = "Total Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.Location = new System.Drawing.Point(1030, 4);
            this.txtTransAmount.Size = new System.Drawing.Size(200, 27);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransAmount.ReadOnly = true;
            this.txtTransAmount.TabStop = false;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(8, 10);
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount %";
            // 
            // txtDiscRate
            // 
            this.txtDiscRate.Location = new System.Drawing.Point(105, 6);
            this.txtDiscRate.Size = new System.Drawing.Size(70, 27);
            this.txtDiscRate.Name = "txtDiscRate";
            this.txtDiscRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscRate.TabIndex = 1;
            this.txtDiscRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscRate_Validating);
            // 
            // txtDiscAmount
            // 
            this.txtDiscAmount.Location = new System.Drawing.Point(187, 6);
            this.txtDiscAmount.Size = new System.Drawing.Size(100, 27);
            this.txtDiscAmount.Name = "txtDiscAmount";
            this.txtDiscAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscAmount.TabIndex = 2;
            this.txtDiscAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscAmount_Validating);
            // 
            // lblSpDiscount
            // 
            this.lblSpDiscount.Location = new System.Drawing.Point(299, 10);
            this.lblSpDiscount.AutoSize = true;
            this.lblSpDiscount.Name = "lblSpDiscount";
            this.lblSpDiscount.Text = "Sp. Discount";
            // 
            // txtSpDiscRate
            // 
            this.txtSpDiscRate.Location = new System.Drawing.Point(413, 6);
            this.txtSpDiscRate.Size = new System.Drawing.Size(70, 27);
            this.txtSpDiscRate.Name = "txtSpDiscRate";
            this.txtSpDiscRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpDiscRate.TabIndex = 3;
            // 
            // txtSpDiscAmount
            // 
            this.txtSpDiscAmount.Location = new System.Drawing.Point(495, 6);
            this.txtSpDiscAmount.Size = new System.Drawing.Size(100, 27);
            this.txtSpDiscAmount.Name = "txtSpDiscAmount";
            this.txtSpDiscAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpDiscAmount.TabIndex = 4;
            // 
            // lblExpenses
            // 
            this.lblExpenses.Location = new System.Drawing.Point(607, 10);
            this.lblExpenses.AutoSize = true;
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Text = "Expenses";
            // 
            // txtExpenses
            // 
            this.txtExpenses.Location = new System.Drawing.Point(687, 6);
            this.txtExpenses.Size = new System.Drawing.Size(100, 27);
            this.txtExpenses.Name = "txtExpenses";
            this.txtExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpenses.TabIndex = 5;
            this.txtExpenses.Validating += new System.ComponentModel.CancelEventHandler(this.txtExpenses_Validating);
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.Location = new System.Drawing.Point(799, 10);
            this.lblOtherCharges.AutoSize = true;
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Text = "Other Charges";
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Location = new System.Drawing.Point(921, 6);
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 27);
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherCharges.TabIndex = 6;
            this.txtOtherCharges.Validating += new System.ComponentModel.CancelEventHandler(this.txtOtherCharges_Validating);
            // 
            // lblRoundOff
            // 
            this.lblRoundOff.Location = new System.Drawing.Point(1033, 10);
            this.lblRoundOff.AutoSize = true;
            this.lblRoundOff.Name = "lblRoundOff";
            this.lblRoundOff.Text = "Round Off";
            // 
            // txtRoundOff
            // 
            this.txtRoundOff.Location = new System.Drawing.Point(1121, 6);
            this.txtRoundOff.Size = new System.Drawing.Size(80, 27);
            this.txtRoundOff.Name = "txtRoundOff";
            this.txtRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRoundOff.TabIndex = 7;
            // 
            // lblCommission
            // 
            this.lblCommission.Location = new System.Drawing.Point(8, 42);
            this.lblCommission.AutoSize = true;
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Text = "Commission";
            // 
            // txtComAmount
            // 
            this.txtComAmount.Location = new System.Drawing.Point(105, 38);
            this.txtComAmount.Size = new System.Drawing.Size(100, 27);
            this.txtComAmount.Name = "txtComAmount";
            this.txtComAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComAmount.TabIndex = 8;
            this.txtComAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtComAmount_Validating);
            // 
            // lblIncentive
            // 
            this.lblIncentive.Location = new System.Drawing.Point(217, 42);
            this.lblIncentive.AutoSize = true;
            this.lblIncentive.Name = "lblIncentive";
            this.lblIncentive.Text = "Incentive";
            // 
            // txtIncAmount
            // 
            this.txtIncAmount.Location = new System.Drawing.Point(305, 38);
            this.txtIncAmount.Size = new System.Drawing.Size(100, 27);
            this.txtIncAmount.Name = "txtIncAmount";
            this.txtIncAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncAmount.TabIndex = 9;
            this.txtIncAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtIncAmount_Validating);
            // 
            // lblTCSAmount
            // 
            this.lblTCSAmount.Location = new System.Drawing.Point(417, 42);
            this.lblTCSAmount.AutoSize = true;
            this.lblTCSAmount.Name = "lblTCSAmount";
            this.lblTCSAmount.Text = "TCS";
            // 
            // txtTCSAmount
            // 
            this.txtTCSAmount.Location = new System.Drawing.Point(457, 38);
            this.txtTCSAmount.Size = new System.Drawing.Size(100, 27);
            this.txtTCSAmount.Name = "txtTCSAmount";
            this.txtTCSAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCSAmount.TabIndex = 10;
            this.txtTCSAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtTCSAmount_Validating);
            // 
            // lblKFCAmount
            // 
            this.lblKFCAmount.Location = new System.Drawing.Point(569, 42);
            this.lblKFCAmount.AutoSize = true;
            this.lblKFCAmount.Name = "lblKFCAmount";
            this.lblKFCAmount.Text = "KFC";
            // 
            // txtKFCAmount
            // 
            this.txtKFCAmount.Location = new System.Drawing.Point(609, 38);
            this.txtKFCAmount.Size = new System.Drawing.Size(100, 27);
            this.txtKFCAmount.Name = "txtKFCAmount";
            this.txtKFCAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKFCAmount.TabIndex = 11;
            this.txtKFCAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtKFCAmount_Validating);
            // 
            // lblTender
            // 
            this.lblTender.Location = new System.Drawing.Point(721, 42);
            this.lblTender.AutoSize = true;
            this.lblTender.Name = "lblTender";
            this.lblTender.Text = "Tendered";
            // 
            // txtCashReceived
            // 
            this.txtCashReceived.Location = new System.Drawing.Point(801, 38);
            this.txtCashReceived.Size = new System.Drawing.Size(100, 27);
            this.txtCashReceived.Name = "txtCashReceived";
            this.txtCashReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashReceived.TabIndex = 12;
            this.txtCashReceived.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCashReceived_KeyPress);
            this.txtCashReceived.TextChanged += new System.EventHandler(this.txtCashReceived_TextChanged);
            // 
            // txtCashBalance
            // 
            this.txtCashBalance.Location = new System.Drawing.Point(913, 38);
            this.txtCashBalance.Size = new System.Drawing.Size(100, 27);
            this.txtCashBalance.Name = "txtCashBalance";
            this.txtCashBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashBalance.TabIndex = 13;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 10);
            this.lblDescription.AutoSize = true;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(113, 6);
            this.txtDescription.Size = new System.Drawing.Size(300, 27);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 1;
            // 
            // lblTransRemarks
            // 
            this.lblTransRemarks.Location = new System.Drawing.Point(8, 42);
            this.lblTransRemarks.AutoSize = true;
            this.lblTransRemarks.Name = "lblTransRemarks";
            this.lblTransRemarks.Text = "Remarks";
            // 
            // txtTransRemarks
            // 
            this.txtTransRemarks.Location = new System.Drawing.Point(98, 38);
            this.txtTransRemarks.Size = new System.Drawing.Size(300, 27);
            this.txtTransRemarks.Name = "txtTransRemarks";
            this.txtTransRemarks.TabIndex = 2;
            // 
            // cmsItems
            // 
            this.cmsItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsRowInsert,
            this.cmsRowRemove,
            this.cmsCopyTable,
            this.toolStripMenuItem1,
            this.cmsCreateItem,
            this.cmsEditSeletedItem,
            this.cmsSimilarItems,
            this.cmsSameGroupItems,
            this.cmsSameCategoryItems,
            this.toolStripMenuItem2,
            this.cmsSalesPrevious,
            this.cmsSalesSummary,
            this.cmsShowProfit,
            this.cmsPriceCompare,
            this.cmsTaxWiseTotal,
            this.toolStripMenuItem3,
            this.cmsRefreshItems,
            this.cmsPriceUpdation,
            this.cmsBarCodePrinting,
            this.cmsLoadSupplierItems,
            this.toolStripMenuItem4,
            this.cmsExportExcel,
            this.cmsImportExcel,
            this.toolStripMenuItem5,
            this.cmsIRNDebitNote,
            this.cmsEWBTransfer,
            this.toolStripMenuItem6});
            this.cmsItems.Name = "cmsItems";
            // 
            // cmsRowInsert
            // 
            this.cmsRowInsert.Name = "cmsRowInsert";
            this.cmsRowInsert.Text = "Insert Row";
            this.cmsRowInsert.Click += new System.EventHandler(this.cmsItmInsertRow_Click);
            // 
            // cmsRowRemove
            // 
            this.cmsRowRemove.Name = "cmsRowRemove";
            this.cmsRowRemove.Text = "Remove Row";
            this.cmsRowRemove.Click += new System.EventHandler(this.cmsRowRemove_Click);
            // 
            // cmsCopyTable
            // 
            this.cmsCopyTable.Name = "cmsCopyTable";
            this.cmsCopyTable.Text = "Copy Table";
            this.cmsCopyTable.Click += new System.EventHandler(this.cmsCopyTable_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // cmsCreateItem
            // 
            this.cmsCreateItem.Name = "cmsCreateItem";
            this.cmsCreateItem.Text = "Create Item";
            this.cmsCreateItem.Click += new System.EventHandler(this.cmsItemCreation_Click);
            // 
            // cmsEditSeletedItem
            // 
            this.cmsEditSeletedItem.Name = "cmsEditSeletedItem";
            this.cmsEditSeletedItem.Text = "Edit Selected Item";
            this.cmsEditSeletedItem.Click += new System.EventHandler(this.cmsEditSeletedItem_Click);
            // 
            // cmsSimilarItems
            // 
            this.cmsSimilarItems.Name = "cmsSimilarItems";
            this.cmsSimilarItems.Text = "Similar Items";
            // 
            // cmsSameGroupItems
            // 
            this.cmsSameGroupItems.Name = "cmsSameGroupItems";
            this.cmsSameGroupItems.Text = "Same Group Items";
            this.cmsSameGroupItems.Click += new System.EventHandler(this.cmsSameGroupItems_Click);
            // 
            // cmsSameCategoryItems
            // 
            this.cmsSameCategoryItems.Name = "cmsSameCategoryItems";
            this.cmsSameCategoryItems.Text = "Same Category Items";
            this.cmsSameCategoryItems.Click += new System.EventHandler(this.cmsSameCategoryItems_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // cmsSalesPrevious
            // 
            this.cmsSalesPrevious.Name = "cmsSalesPrevious";
            this.cmsSalesPrevious.Text = "Previous Transactions";
            this.cmsSalesPrevious.Click += new System.EventHandler(this.cmsSalesPrevious_Click);
            // 
            // cmsSalesSummary
            // 
            this.cmsSalesSummary.Name = "cmsSalesSummary";
            this.cmsSalesSummary.Text = "Transaction Summary";
            this.cmsSalesSummary.Click += new System.EventHandler(this.cmsSalesSummary_Click);
            // 
            // cmsShowProfit
            // 
            this.cmsShowProfit.Name = "cmsShowProfit";
            this.cmsShowProfit.Text = "Show Profit";
            this.cmsShowProfit.Click += new System.EventHandler(this.cmsShowProfit_Click);
            // 
            // cmsPriceCompare
            // 
            this.cmsPriceCompare.Name = "cmsPriceCompare";
            this.cmsPriceCompare.Text = "Price Compare";
            this.cmsPriceCompare.Click += new System.EventHandler(this.cmsPriceCompare_Click);
            // 
            // cmsTaxWiseTotal
            // 
            this.cmsTaxWiseTotal.Name = "cmsTaxWiseTotal";
            this.cmsTaxWiseTotal.Text = "Tax Wise Total";
            this.cmsTaxWiseTotal.Click += new System.EventHandler(this.cmsTaxWiseTotal_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // cmsRefreshItems
            // 
            this.cmsRefreshItems.Name = "cmsRefreshItems";
            this.cmsRefreshItems.Text = "Refresh Items";
            this.cmsRefreshItems.Click += new System.EventHandler(this.cmsRefreshItems_Click);
            // 
            // cmsPriceUpdation
            // 
            this.cmsPriceUpdation.Name = "cmsPriceUpdation";
            this.cmsPriceUpdation.Text = "Price Updation";
            this.cmsPriceUpdation.Click += new System.EventHandler(this.cmsPriceUpdation_Click);
            // 
            // cmsBarCodePrinting
            // 
            this.cmsBarCodePrinting.Name = "cmsBarCodePrinting";
            this.cmsBarCodePrinting.Text = "Bar Code Printing";
            this.cmsBarCodePrinting.Click += new System.EventHandler(this.cmsBarCodePrinting_Click);
            // 
            // cmsLoadSupplierItems
            // 
            this.cmsLoadSupplierItems.Name = "cmsLoadSupplierItems";
            this.cmsLoadSupplierItems.Text = "Load Supplier Items";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // cmsExportExcel
            // 
            this.cmsExportExcel.Name = "cmsExportExcel";
            this.cmsExportExcel.Text = "Export to Excel";
            this.cmsExportExcel.Click += new System.EventHandler(this.cmsExportExcel_Click);
            // 
            // cmsImportExcel
            // 
            this.cmsImportExcel.Name = "cmsImportExcel";
            this.cmsImportExcel.Text = "Import from Excel";
            this.cmsImportExcel.Click += new System.EventHandler(this.cmsImportExcel_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // cmsIRNDebitNote
            // 
            this.cmsIRNDebitNote.Name = "cmsIRNDebitNote";
            this.cmsIRNDebitNote.Text = "IRN Debit Note";
            // 
            // cmsEWBTransfer
            // 
            this.cmsEWBTransfer.Name = "cmsEWBTransfer";
            this.cmsEWBTransfer.Text = "E-Way Bill";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // tTipInventory
            // 
            // 
            // frmTransItemPurchase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 700);
            this.Controls.Add(this.tabInvoice);
            this.Controls.Add(this.tabFooter);
            this.Controls.Add(this.panMiddle);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmTransItemPurchase";
            this.Text = "Purchase";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.frmTransItemPurchase_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTransItemPurchase_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransItemPurchase_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTransItemPurchase_KeyDown);
            this.Shown += new System.EventHandler(this.frmTransItemPurchase_Shown);
            this.Activated += new System.EventHandler(this.frmTransPurchaseInvoice_Activated);
            this.Load += new System.EventHandler(this.frmTransPurchaseInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLastPrice)).EndInit();
            this.cmsItems.ResumeLayout(false);
            this.tabFooter.ResumeLayout(false);
            this.tabPageMore.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.panMiddle.ResumeLayout(false);
            this.panMiddle.PerformLayout();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.tabInvoice.ResumeLayout(false);
            this.tabPageService.ResumeLayout(false);
            this.tabPageItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
