namespace Inventory.UIL
{
    partial class frmTransSalesEntry
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabHeader = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this.tabPageTransport = new System.Windows.Forms.TabPage();
            this.tabInvoice = new System.Windows.Forms.TabControl();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.tabPageService = new System.Windows.Forms.TabPage();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.egcService = new UserControls.UIL.EntryGridControl();
            this.panMiddle = new System.Windows.Forms.Panel();
            this.panFooter = new System.Windows.Forms.Panel();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.lblAccType = new System.Windows.Forms.Label();
            this.cboAccType = new UserControls.UIL.ComboControl();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtDebtor = new UserControls.UIL.TextControl();
            this.btnSearchDebtor = new System.Windows.Forms.Button();
            this.btnCreateDebtor = new System.Windows.Forms.Button();
            this.txtMemCode = new UserControls.UIL.TextControl();
            this.lblCustName = new System.Windows.Forms.Label();
            this.txtCustName = new UserControls.UIL.TextControl();
            this.lblCustAddress = new System.Windows.Forms.Label();
            this.txtCustAddress = new UserControls.UIL.TextControl();
            this.lblCustPlace = new System.Windows.Forms.Label();
            this.txtCustPlace = new UserControls.UIL.TextControl();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.txtCustPhone = new UserControls.UIL.TextControl();
            this.btnSearchPhone = new System.Windows.Forms.Button();
            this.lblGSTNumber = new System.Windows.Forms.Label();
            this.txtGSTNumber = new UserControls.UIL.TextControl();
            this.btnGSTSearch = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.cboState = new UserControls.UIL.ComboControl();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.cboPriceType = new UserControls.UIL.ComboControl();
            this.lblDocNumber = new System.Windows.Forms.Label();
            this.txtDocNumber = new UserControls.UIL.TextControl();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.mskDocDate = new UserControls.UIL.MaskedControl();
            this.lblSalesman = new System.Windows.Forms.Label();
            this.lupSalesman = new MasterTools.UIL.CodeSearch();
            this.lblAgent = new System.Windows.Forms.Label();
            this.lupAgentName = new MasterTools.UIL.CodeSearch();
            this.lblDelvName = new System.Windows.Forms.Label();
            this.txtDelvName = new UserControls.UIL.TextControl();
            this.lblDelvAddress = new System.Windows.Forms.Label();
            this.txtDelvAddress = new UserControls.UIL.TextControl();
            this.lblDelvPlace = new System.Windows.Forms.Label();
            this.txtDelvPlace = new UserControls.UIL.TextControl();
            this.lblDelvPost = new System.Windows.Forms.Label();
            this.txtDelvPost = new UserControls.UIL.TextControl();
            this.lblDelvPin = new System.Windows.Forms.Label();
            this.txtPINDelvery = new UserControls.UIL.TextControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCustPost = new UserControls.UIL.TextControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPINCustomer = new UserControls.UIL.TextControl();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCustEmail = new UserControls.UIL.TextControl();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAreaCode = new UserControls.UIL.TextControl();
            this.lblDelvTerms = new System.Windows.Forms.Label();
            this.txtDelvTerms = new UserControls.UIL.TextControl();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCostCentre = new UserControls.UIL.ComboControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cboStockPoint = new UserControls.UIL.ComboControl();
            this.lblModeTransport = new System.Windows.Forms.Label();
            this.cboModeTransport = new UserControls.UIL.ComboControl();
            this.lblVehNumber = new System.Windows.Forms.Label();
            this.txtVehNumber = new UserControls.UIL.TextControl();
            this.lblVehType = new System.Windows.Forms.Label();
            this.cboVehicleType = new UserControls.UIL.ComboControl();
            this.label12 = new System.Windows.Forms.Label();
            this.txtKMDistance = new UserControls.UIL.TextControl();
            this.comboControl2 = new UserControls.UIL.ComboControl();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTranspDocNo = new UserControls.UIL.TextControl();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTranspDocDate = new UserControls.UIL.TextControl();
            this.label15 = new System.Windows.Forms.Label();
            this.txtShipperCode = new UserControls.UIL.TextControl();
            this.label16 = new System.Windows.Forms.Label();
            this.txtShipperName = new UserControls.UIL.TextControl();
            this.lblWebSite = new System.Windows.Forms.LinkLabel();
            this.btnIRNumber = new System.Windows.Forms.Button();
            this.btnEWBNumber = new System.Windows.Forms.Button();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblCostStock = new System.Windows.Forms.Label();
            this.lblProfitAmount = new System.Windows.Forms.Label();
            this.lblPriceCustomer = new System.Windows.Forms.Label();
            this.lblMaxPrice = new System.Windows.Forms.Label();
            this.lblPriceMember = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtDiscRate = new UserControls.UIL.TextControl();
            this.txtDiscAmount = new UserControls.UIL.TextControl();
            this.lblSpDiscount = new System.Windows.Forms.Label();
            this.txtSpDiscRate = new UserControls.UIL.TextControl();
            this.txtSpDiscAmount = new UserControls.UIL.TextControl();
            this.lblIncentive = new System.Windows.Forms.Label();
            this.txtIncRate = new UserControls.UIL.TextControl();
            this.txtIncAmount = new UserControls.UIL.TextControl();
            this.lblCommission = new System.Windows.Forms.Label();
            this.txtComRate = new UserControls.UIL.TextControl();
            this.txtComAmount = new UserControls.UIL.TextControl();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtExpenses = new UserControls.UIL.TextControl();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.txtOtherCharges = new UserControls.UIL.TextControl();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.txtAdvance = new UserControls.UIL.TextControl();
            this.lblRoundOff = new System.Windows.Forms.Label();
            this.txtRoundOff = new UserControls.UIL.TextControl();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new UserControls.UIL.TextControl();
            this.lblTransRemarks = new System.Windows.Forms.Label();
            this.txtTransRemarks = new UserControls.UIL.TextControl();
            this.lblTransAmount = new System.Windows.Forms.Label();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.lblTender = new System.Windows.Forms.Label();
            this.txtCashReceived = new UserControls.UIL.TextControl();
            this.txtCashBalance = new UserControls.UIL.TextControl();
            this.cmsItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsItmInsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRowInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRowRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCreateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEditSeletedItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRefreshItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSimilarItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSameGroupItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSameCategoryItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsShowProfit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTaxWiseTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHSNSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTransactionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSalesPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSalesSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCustomerInvoices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCopyTable = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBarCodePrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsEditItemPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemDiscountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEditItemDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEditTransDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEditSpecialDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tTipInventory = new System.Windows.Forms.ToolTip(this.components);
            this.tabHeader.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            this.tabPageTransport.SuspendLayout();
            this.tabInvoice.SuspendLayout();
            this.tabPageItem.SuspendLayout();
            this.tabPageService.SuspendLayout();
            this.panMiddle.SuspendLayout();
            this.panFooter.SuspendLayout();
            this.cmsItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabHeader
            // 
            this.tabHeader.Controls.Add(this.tabPageMain);
            this.tabHeader.Controls.Add(this.tabPageDetails);
            this.tabHeader.Controls.Add(this.tabPageTransport);
            this.tabHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHeader.Location = new System.Drawing.Point(0, 0);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.SelectedIndex = 0;
            this.tabHeader.Size = new System.Drawing.Size(1284, 166);
            this.tabHeader.TabIndex = 0;
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.lblSeries);
            this.tabPageMain.Controls.Add(this.cboSeries);
            this.tabPageMain.Controls.Add(this.lblNumber);
            this.tabPageMain.Controls.Add(this.txtTransNumber);
            this.tabPageMain.Controls.Add(this.lblDate);
            this.tabPageMain.Controls.Add(this.mskTransDate);
            this.tabPageMain.Controls.Add(this.lblAccType);
            this.tabPageMain.Controls.Add(this.cboAccType);
            this.tabPageMain.Controls.Add(this.lblCustomer);
            this.tabPageMain.Controls.Add(this.txtDebtor);
            this.tabPageMain.Controls.Add(this.btnSearchDebtor);
            this.tabPageMain.Controls.Add(this.btnCreateDebtor);
            this.tabPageMain.Controls.Add(this.txtMemCode);
            this.tabPageMain.Controls.Add(this.lblCustName);
            this.tabPageMain.Controls.Add(this.txtCustName);
            this.tabPageMain.Controls.Add(this.lblCustAddress);
            this.tabPageMain.Controls.Add(this.txtCustAddress);
            this.tabPageMain.Controls.Add(this.lblCustPlace);
            this.tabPageMain.Controls.Add(this.txtCustPlace);
            this.tabPageMain.Controls.Add(this.lblCustPhone);
            this.tabPageMain.Controls.Add(this.txtCustPhone);
            this.tabPageMain.Controls.Add(this.btnSearchPhone);
            this.tabPageMain.Controls.Add(this.lblGSTNumber);
            this.tabPageMain.Controls.Add(this.txtGSTNumber);
            this.tabPageMain.Controls.Add(this.btnGSTSearch);
            this.tabPageMain.Controls.Add(this.lblState);
            this.tabPageMain.Controls.Add(this.cboState);
            this.tabPageMain.Controls.Add(this.lblPriceType);
            this.tabPageMain.Controls.Add(this.cboPriceType);
            this.tabPageMain.Controls.Add(this.lblDocNumber);
            this.tabPageMain.Controls.Add(this.txtDocNumber);
            this.tabPageMain.Controls.Add(this.lblDocDate);
            this.tabPageMain.Controls.Add(this.mskDocDate);
            this.tabPageMain.Controls.Add(this.lblSalesman);
            this.tabPageMain.Controls.Add(this.lupSalesman);
            this.tabPageMain.Controls.Add(this.lblAgent);
            this.tabPageMain.Controls.Add(this.lupAgentName);
            this.tabPageMain.Location = new System.Drawing.Point(4, 28);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Size = new System.Drawing.Size(1276, 134);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "Customer";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Controls.Add(this.lblDelvName);
            this.tabPageDetails.Controls.Add(this.txtDelvName);
            this.tabPageDetails.Controls.Add(this.lblDelvAddress);
            this.tabPageDetails.Controls.Add(this.txtDelvAddress);
            this.tabPageDetails.Controls.Add(this.lblDelvPlace);
            this.tabPageDetails.Controls.Add(this.txtDelvPlace);
            this.tabPageDetails.Controls.Add(this.lblDelvPost);
            this.tabPageDetails.Controls.Add(this.txtDelvPost);
            this.tabPageDetails.Controls.Add(this.lblDelvPin);
            this.tabPageDetails.Controls.Add(this.txtPINDelvery);
            this.tabPageDetails.Controls.Add(this.label5);
            this.tabPageDetails.Controls.Add(this.txtCustPost);
            this.tabPageDetails.Controls.Add(this.label6);
            this.tabPageDetails.Controls.Add(this.txtPINCustomer);
            this.tabPageDetails.Controls.Add(this.label10);
            this.tabPageDetails.Controls.Add(this.txtCustEmail);
            this.tabPageDetails.Controls.Add(this.label3);
            this.tabPageDetails.Controls.Add(this.txtAreaCode);
            this.tabPageDetails.Controls.Add(this.lblDelvTerms);
            this.tabPageDetails.Controls.Add(this.txtDelvTerms);
            this.tabPageDetails.Controls.Add(this.label1);
            this.tabPageDetails.Controls.Add(this.cboCostCentre);
            this.tabPageDetails.Controls.Add(this.label2);
            this.tabPageDetails.Controls.Add(this.cboStockPoint);
            this.tabPageDetails.Location = new System.Drawing.Point(4, 28);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDetails.Size = new System.Drawing.Size(1276, 134);
            this.tabPageDetails.TabIndex = 1;
            this.tabPageDetails.Text = "Delivery";
            this.tabPageDetails.UseVisualStyleBackColor = true;
            // 
            // tabPageTransport
            // 
            this.tabPageTransport.Controls.Add(this.lblModeTransport);
            this.tabPageTransport.Controls.Add(this.cboModeTransport);
            this.tabPageTransport.Controls.Add(this.lblVehNumber);
            this.tabPageTransport.Controls.Add(this.txtVehNumber);
            this.tabPageTransport.Controls.Add(this.lblVehType);
            this.tabPageTransport.Controls.Add(this.cboVehicleType);
            this.tabPageTransport.Controls.Add(this.label12);
            this.tabPageTransport.Controls.Add(this.txtKMDistance);
            this.tabPageTransport.Controls.Add(this.comboControl2);
            this.tabPageTransport.Controls.Add(this.label13);
            this.tabPageTransport.Controls.Add(this.txtTranspDocNo);
            this.tabPageTransport.Controls.Add(this.label14);
            this.tabPageTransport.Controls.Add(this.txtTranspDocDate);
            this.tabPageTransport.Controls.Add(this.label15);
            this.tabPageTransport.Controls.Add(this.txtShipperCode);
            this.tabPageTransport.Controls.Add(this.label16);
            this.tabPageTransport.Controls.Add(this.txtShipperName);
            this.tabPageTransport.Controls.Add(this.lblWebSite);
            this.tabPageTransport.Controls.Add(this.btnIRNumber);
            this.tabPageTransport.Controls.Add(this.btnEWBNumber);
            this.tabPageTransport.Location = new System.Drawing.Point(4, 28);
            this.tabPageTransport.Name = "tabPageTransport";
            this.tabPageTransport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTransport.Size = new System.Drawing.Size(1276, 134);
            this.tabPageTransport.TabIndex = 2;
            this.tabPageTransport.Text = "Transport";
            this.tabPageTransport.UseVisualStyleBackColor = true;
            // 
            // tabInvoice
            // 
            this.tabInvoice.Controls.Add(this.tabPageItem);
            this.tabInvoice.Controls.Add(this.tabPageService);
            this.tabInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInvoice.Location = new System.Drawing.Point(0, 166);
            this.tabInvoice.Name = "tabInvoice";
            this.tabInvoice.SelectedIndex = 0;
            this.tabInvoice.Size = new System.Drawing.Size(1284, 370);
            this.tabInvoice.TabIndex = 1;
            this.tabInvoice.Enter += new System.EventHandler(this.tabInvoice_Enter);
            this.tabInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabInvoice_KeyPress);
            // 
            // tabPageItem
            // 
            this.tabPageItem.Controls.Add(this.egcItems);
            this.tabPageItem.Location = new System.Drawing.Point(4, 28);
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.Size = new System.Drawing.Size(1276, 338);
            this.tabPageItem.TabIndex = 0;
            this.tabPageItem.Text = "Items";
            this.tabPageItem.UseVisualStyleBackColor = true;
            // 
            // tabPageService
            // 
            this.tabPageService.Controls.Add(this.egcService);
            this.tabPageService.Location = new System.Drawing.Point(4, 28);
            this.tabPageService.Name = "tabPageService";
            this.tabPageService.Size = new System.Drawing.Size(1276, 338);
            this.tabPageService.TabIndex = 1;
            this.tabPageService.Text = "Services";
            this.tabPageService.UseVisualStyleBackColor = true;
            // 
            // egcItems
            // 
            this.egcItems.CellValidate = false;
            this.egcItems.CellValueValid = false;
            this.egcItems.DataPopupSearch = null;
            this.egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcItems.GridColumnPopup = null;
            this.egcItems.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcItems.GridColumnWidth = null;
            this.egcItems.Location = new System.Drawing.Point(0, 0);
            this.egcItems.Name = "egcItems";
            this.egcItems.RowValueState = ((byte)(0));
            this.egcItems.SerialNumber = null;
            this.egcItems.ShowTotalRow = true;
            this.egcItems.Size = new System.Drawing.Size(1276, 338);
            this.egcItems.TabIndex = 0;
            this.egcItems.TotalCaption = 0;
            this.egcItems.TotalValidation = 0;
            this.egcItems.ContextMenuStrip = this.cmsItems;
            this.egcItems.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcItems_CellBeginEdit);
            this.egcItems.CellClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellClick);
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcItems_CellValidating);
            this.egcItems.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.egcItems_KeyDown);
            this.egcItems.KeyPress += new System.EventHandler<System.Windows.Forms.KeyPressEventArgs>(this.egcItems_KeyPress);
            this.egcItems.RowEnter += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_RowEnter);
            this.egcItems.RowValidated += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_RowValidated);
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            this.egcItems.Enter += new System.EventHandler(this.egcItems_Enter);
            // 
            // egcService
            // 
            this.egcService.CellValidate = false;
            this.egcService.CellValueValid = false;
            this.egcService.DataPopupSearch = null;
            this.egcService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcService.GridColumnPopup = null;
            this.egcService.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcService.GridColumnWidth = null;
            this.egcService.Location = new System.Drawing.Point(0, 0);
            this.egcService.Name = "egcService";
            this.egcService.RowValueState = ((byte)(0));
            this.egcService.SerialNumber = null;
            this.egcService.ShowTotalRow = true;
            this.egcService.Size = new System.Drawing.Size(1276, 338);
            this.egcService.TabIndex = 0;
            this.egcService.TotalCaption = 0;
            this.egcService.TotalValidation = 0;
            this.egcService.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcService_CellBeginEdit);
            this.egcService.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcService_CellEndEdit);
            this.egcService.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcService_CellValidating);
            this.egcService.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcService_RowsAdded);
            this.egcService.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcService_RowsRemoved);
            this.egcService.Enter += new System.EventHandler(this.egcService_Enter);
            // 
            // panMiddle
            // 
            this.panMiddle.Controls.Add(this.lblUser);
            this.panMiddle.Controls.Add(this.lblCostStock);
            this.panMiddle.Controls.Add(this.lblProfitAmount);
            this.panMiddle.Controls.Add(this.lblPriceCustomer);
            this.panMiddle.Controls.Add(this.lblMaxPrice);
            this.panMiddle.Controls.Add(this.lblPriceMember);
            this.panMiddle.Controls.Add(this.lblTotalAmount);
            this.panMiddle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMiddle.Location = new System.Drawing.Point(0, 536);
            this.panMiddle.Name = "panMiddle";
            this.panMiddle.Size = new System.Drawing.Size(1284, 28);
            this.panMiddle.TabIndex = 2;
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.lblDiscount);
            this.panFooter.Controls.Add(this.txtDiscRate);
            this.panFooter.Controls.Add(this.txtDiscAmount);
            this.panFooter.Controls.Add(this.lblSpDiscount);
            this.panFooter.Controls.Add(this.txtSpDiscRate);
            this.panFooter.Controls.Add(this.txtSpDiscAmount);
            this.panFooter.Controls.Add(this.lblIncentive);
            this.panFooter.Controls.Add(this.txtIncRate);
            this.panFooter.Controls.Add(this.txtIncAmount);
            this.panFooter.Controls.Add(this.lblCommission);
            this.panFooter.Controls.Add(this.txtComRate);
            this.panFooter.Controls.Add(this.txtComAmount);
            this.panFooter.Controls.Add(this.lblExpenses);
            this.panFooter.Controls.Add(this.txtExpenses);
            this.panFooter.Controls.Add(this.lblOtherCharges);
            this.panFooter.Controls.Add(this.txtOtherCharges);
            this.panFooter.Controls.Add(this.lblAdvance);
            this.panFooter.Controls.Add(this.txtAdvance);
            this.panFooter.Controls.Add(this.lblRoundOff);
            this.panFooter.Controls.Add(this.txtRoundOff);
            this.panFooter.Controls.Add(this.lblDescription);
            this.panFooter.Controls.Add(this.txtDescription);
            this.panFooter.Controls.Add(this.lblTransRemarks);
            this.panFooter.Controls.Add(this.txtTransRemarks);
            this.panFooter.Controls.Add(this.lblTransAmount);
            this.panFooter.Controls.Add(this.txtTransAmount);
            this.panFooter.Controls.Add(this.lblTender);
            this.panFooter.Controls.Add(this.txtCashReceived);
            this.panFooter.Controls.Add(this.txtCashBalance);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(0, 564);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(1284, 104);
            this.panFooter.TabIndex = 3;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(6, 10);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.TabIndex = 1;
            this.lblSeries.Text = "Series";
            // 
            // cboSeries
            // 
            this.cboSeries.Location = new System.Drawing.Point(90, 6);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new System.Drawing.Size(180, 27);
            this.cboSeries.TabIndex = 2;
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.SelectionChangeCommitted += new System.EventHandler(this.cboSeries_SelectionChangeCommitted);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(6, 42);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.TabIndex = 3;
            this.lblNumber.Text = "Number";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(90, 38);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.Size = new System.Drawing.Size(180, 27);
            this.txtTransNumber.TabIndex = 4;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(6, 74);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "Date";
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(90, 70);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(180, 27);
            this.mskTransDate.TabIndex = 6;
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Leave += new System.EventHandler(this.mskTransDate_Leave);
            this.mskTransDate.Validated += new System.EventHandler(this.mskTransDate_Validated);
            this.mskTransDate.Validating += new System.ComponentModel.CancelEventHandler(this.mskTransDate_Validating);
            // 
            // lblAccType
            // 
            this.lblAccType.AutoSize = true;
            this.lblAccType.Location = new System.Drawing.Point(6, 106);
            this.lblAccType.Name = "lblAccType";
            this.lblAccType.TabIndex = 7;
            this.lblAccType.Text = "Payment";
            // 
            // cboAccType
            // 
            this.cboAccType.Location = new System.Drawing.Point(90, 102);
            this.cboAccType.Name = "cboAccType";
            this.cboAccType.Size = new System.Drawing.Size(180, 27);
            this.cboAccType.TabIndex = 8;
            this.cboAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboAccType_KeyPress);
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(282, 10);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.TabIndex = 9;
            this.lblCustomer.Text = "Customer";
            // 
            // txtDebtor
            // 
            this.txtDebtor.Location = new System.Drawing.Point(366, 6);
            this.txtDebtor.Name = "txtDebtor";
            this.txtDebtor.Size = new System.Drawing.Size(200, 27);
            this.txtDebtor.TabIndex = 10;
            this.txtDebtor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDebtor_KeyDown);
            this.txtDebtor.Validating += new System.ComponentModel.CancelEventHandler(this.txtDebtor_Validating);
            // 
            // btnSearchDebtor
            // 
            this.btnSearchDebtor.Location = new System.Drawing.Point(568, 6);
            this.btnSearchDebtor.Name = "btnSearchDebtor";
            this.btnSearchDebtor.Size = new System.Drawing.Size(30, 27);
            this.btnSearchDebtor.TabIndex = 11;
            this.btnSearchDebtor.TabStop = false;
            this.btnSearchDebtor.Text = "...";
            this.btnSearchDebtor.UseVisualStyleBackColor = true;
            this.btnSearchDebtor.Click += new System.EventHandler(this.btnSearchDebtor_Click);
            // 
            // btnCreateDebtor
            // 
            this.btnCreateDebtor.Location = new System.Drawing.Point(600, 6);
            this.btnCreateDebtor.Name = "btnCreateDebtor";
            this.btnCreateDebtor.Size = new System.Drawing.Size(30, 27);
            this.btnCreateDebtor.TabIndex = 12;
            this.btnCreateDebtor.TabStop = false;
            this.btnCreateDebtor.Text = "+";
            this.btnCreateDebtor.UseVisualStyleBackColor = true;
            this.btnCreateDebtor.Click += new System.EventHandler(this.btnCreateDebtor_Click);
            // 
            // txtMemCode
            // 
            this.txtMemCode.Location = new System.Drawing.Point(632, 6);
            this.txtMemCode.Name = "txtMemCode";
            this.txtMemCode.Size = new System.Drawing.Size(100, 27);
            this.txtMemCode.TabIndex = 13;
            this.txtMemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemCode_KeyDown);
            this.txtMemCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtMemCode_Validating);
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Location = new System.Drawing.Point(282, 42);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.TabIndex = 14;
            this.lblCustName.Text = "Name";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(366, 38);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(360, 27);
            this.txtCustName.TabIndex = 15;
            this.txtCustName.TextChanged += new System.EventHandler(this.txtCustName_TextChanged);
            // 
            // lblCustAddress
            // 
            this.lblCustAddress.AutoSize = true;
            this.lblCustAddress.Location = new System.Drawing.Point(282, 74);
            this.lblCustAddress.Name = "lblCustAddress";
            this.lblCustAddress.TabIndex = 16;
            this.lblCustAddress.Text = "Address";
            // 
            // txtCustAddress
            // 
            this.txtCustAddress.Location = new System.Drawing.Point(366, 70);
            this.txtCustAddress.Name = "txtCustAddress";
            this.txtCustAddress.Size = new System.Drawing.Size(360, 27);
            this.txtCustAddress.TabIndex = 17;
            // 
            // lblCustPlace
            // 
            this.lblCustPlace.AutoSize = true;
            this.lblCustPlace.Location = new System.Drawing.Point(282, 106);
            this.lblCustPlace.Name = "lblCustPlace";
            this.lblCustPlace.TabIndex = 18;
            this.lblCustPlace.Text = "Place";
            // 
            // txtCustPlace
            // 
            this.txtCustPlace.Location = new System.Drawing.Point(366, 102);
            this.txtCustPlace.Name = "txtCustPlace";
            this.txtCustPlace.Size = new System.Drawing.Size(360, 27);
            this.txtCustPlace.TabIndex = 19;
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Location = new System.Drawing.Point(740, 10);
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.TabIndex = 20;
            this.lblCustPhone.Text = "Phone";
            // 
            // txtCustPhone
            // 
            this.txtCustPhone.Location = new System.Drawing.Point(824, 6);
            this.txtCustPhone.Name = "txtCustPhone";
            this.txtCustPhone.Size = new System.Drawing.Size(150, 27);
            this.txtCustPhone.TabIndex = 21;
            this.txtCustPhone.Validated += new System.EventHandler(this.txtCustPhone_Validated);
            // 
            // btnSearchPhone
            // 
            this.btnSearchPhone.Location = new System.Drawing.Point(976, 6);
            this.btnSearchPhone.Name = "btnSearchPhone";
            this.btnSearchPhone.Size = new System.Drawing.Size(30, 27);
            this.btnSearchPhone.TabIndex = 22;
            this.btnSearchPhone.TabStop = false;
            this.btnSearchPhone.Text = "...";
            this.btnSearchPhone.UseVisualStyleBackColor = true;
            this.btnSearchPhone.Click += new System.EventHandler(this.btnSearchPhone_Click);
            // 
            // lblGSTNumber
            // 
            this.lblGSTNumber.AutoSize = true;
            this.lblGSTNumber.Location = new System.Drawing.Point(740, 42);
            this.lblGSTNumber.Name = "lblGSTNumber";
            this.lblGSTNumber.TabIndex = 23;
            this.lblGSTNumber.Text = "GST No";
            // 
            // txtGSTNumber
            // 
            this.txtGSTNumber.Location = new System.Drawing.Point(824, 38);
            this.txtGSTNumber.Name = "txtGSTNumber";
            this.txtGSTNumber.Size = new System.Drawing.Size(150, 27);
            this.txtGSTNumber.TabIndex = 24;
            this.txtGSTNumber.Validated += new System.EventHandler(this.txtGSTNumber_Validated);
            this.txtGSTNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtGSTNumber_Validating);
            // 
            // btnGSTSearch
            // 
            this.btnGSTSearch.Location = new System.Drawing.Point(976, 38);
            this.btnGSTSearch.Name = "btnGSTSearch";
            this.btnGSTSearch.Size = new System.Drawing.Size(30, 27);
            this.btnGSTSearch.TabIndex = 25;
            this.btnGSTSearch.TabStop = false;
            this.btnGSTSearch.Text = "...";
            this.btnGSTSearch.UseVisualStyleBackColor = true;
            this.btnGSTSearch.Click += new System.EventHandler(this.btnGSTSearch_Click);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(740, 74);
            this.lblState.Name = "lblState";
            this.lblState.TabIndex = 26;
            this.lblState.Text = "State";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(824, 70);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(182, 27);
            this.cboState.TabIndex = 27;
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.SelectionChangeCommitted += new System.EventHandler(this.cboState_SelectionChangeCommitted);
            // 
            // lblPriceType
            // 
            this.lblPriceType.AutoSize = true;
            this.lblPriceType.Location = new System.Drawing.Point(740, 106);
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.TabIndex = 28;
            this.lblPriceType.Text = "Price Type";
            // 
            // cboPriceType
            // 
            this.cboPriceType.Location = new System.Drawing.Point(824, 102);
            this.cboPriceType.DisplayMember = "PriceTypeCaption";
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.Size = new System.Drawing.Size(182, 27);
            this.cboPriceType.TabIndex = 29;
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.ValueMember = "PriceTypeNumber";
            this.cboPriceType.SelectionChangeCommitted += new System.EventHandler(this.cboPriceType_SelectionChangeCommitted);
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.AutoSize = true;
            this.lblDocNumber.Location = new System.Drawing.Point(1016, 10);
            this.lblDocNumber.Name = "lblDocNumber";
            this.lblDocNumber.TabIndex = 30;
            this.lblDocNumber.Text = "Doc No";
            // 
            // txtDocNumber
            // 
            this.txtDocNumber.Location = new System.Drawing.Point(1100, 6);
            this.txtDocNumber.Name = "txtDocNumber";
            this.txtDocNumber.Size = new System.Drawing.Size(160, 27);
            this.txtDocNumber.TabIndex = 31;
            // 
            // lblDocDate
            // 
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Location = new System.Drawing.Point(1016, 42);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.TabIndex = 32;
            this.lblDocDate.Text = "Doc Date";
            // 
            // mskDocDate
            // 
            this.mskDocDate.Location = new System.Drawing.Point(1100, 38);
            this.mskDocDate.Name = "mskDocDate";
            this.mskDocDate.Size = new System.Drawing.Size(160, 27);
            this.mskDocDate.TabIndex = 33;
            this.mskDocDate.Mask = "00-00-0000";
            this.mskDocDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDocDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            // 
            // lblSalesman
            // 
            this.lblSalesman.AutoSize = true;
            this.lblSalesman.Location = new System.Drawing.Point(1016, 74);
            this.lblSalesman.Name = "lblSalesman";
            this.lblSalesman.TabIndex = 34;
            this.lblSalesman.Text = "Salesman";
            // 
            // lupSalesman
            // 
            this.lupSalesman.Location = new System.Drawing.Point(1100, 70);
            this.lupSalesman.Name = "lupSalesman";
            this.lupSalesman.Size = new System.Drawing.Size(160, 27);
            this.lupSalesman.TabIndex = 35;
            // 
            // lblAgent
            // 
            this.lblAgent.AutoSize = true;
            this.lblAgent.Location = new System.Drawing.Point(1016, 106);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.TabIndex = 36;
            this.lblAgent.Text = "Agent";
            // 
            // lupAgentName
            // 
            this.lupAgentName.Location = new System.Drawing.Point(1100, 102);
            this.lupAgentName.Name = "lupAgentName";
            this.lupAgentName.Size = new System.Drawing.Size(160, 27);
            this.lupAgentName.TabIndex = 37;
            // 
            // lblDelvName
            // 
            this.lblDelvName.AutoSize = true;
            this.lblDelvName.Location = new System.Drawing.Point(6, 10);
            this.lblDelvName.Name = "lblDelvName";
            this.lblDelvName.TabIndex = 1;
            this.lblDelvName.Text = "Delivery To";
            // 
            // txtDelvName
            // 
            this.txtDelvName.Location = new System.Drawing.Point(102, 6);
            this.txtDelvName.Name = "txtDelvName";
            this.txtDelvName.Size = new System.Drawing.Size(300, 27);
            this.txtDelvName.TabIndex = 2;
            // 
            // lblDelvAddress
            // 
            this.lblDelvAddress.AutoSize = true;
            this.lblDelvAddress.Location = new System.Drawing.Point(6, 42);
            this.lblDelvAddress.Name = "lblDelvAddress";
            this.lblDelvAddress.TabIndex = 3;
            this.lblDelvAddress.Text = "Address";
            // 
            // txtDelvAddress
            // 
            this.txtDelvAddress.Location = new System.Drawing.Point(102, 38);
            this.txtDelvAddress.Name = "txtDelvAddress";
            this.txtDelvAddress.Size = new System.Drawing.Size(300, 27);
            this.txtDelvAddress.TabIndex = 4;
            // 
            // lblDelvPlace
            // 
            this.lblDelvPlace.AutoSize = true;
            this.lblDelvPlace.Location = new System.Drawing.Point(6, 74);
            this.lblDelvPlace.Name = "lblDelvPlace";
            this.lblDelvPlace.TabIndex = 5;
            this.lblDelvPlace.Text = "Place";
            // 
            // txtDelvPlace
            // 
            this.txtDelvPlace.Location = new System.Drawing.Point(102, 70);
            this.txtDelvPlace.Name = "txtDelvPlace";
            this.txtDelvPlace.Size = new System.Drawing.Size(300, 27);
            this.txtDelvPlace.TabIndex = 6;
            // 
            // lblDelvPost
            // 
            this.lblDelvPost.AutoSize = true;
            this.lblDelvPost.Location = new System.Drawing.Point(6, 106);
            this.lblDelvPost.Name = "lblDelvPost";
            this.lblDelvPost.TabIndex = 7;
            this.lblDelvPost.Text = "Post";
            // 
            // txtDelvPost
            // 
            this.txtDelvPost.Location = new System.Drawing.Point(102, 102);
            this.txtDelvPost.Name = "txtDelvPost";
            this.txtDelvPost.Size = new System.Drawing.Size(180, 27);
            this.txtDelvPost.TabIndex = 8;
            // 
            // lblDelvPin
            // 
            this.lblDelvPin.AutoSize = true;
            this.lblDelvPin.Location = new System.Drawing.Point(300, 106);
            this.lblDelvPin.Name = "lblDelvPin";
            this.lblDelvPin.TabIndex = 9;
            this.lblDelvPin.Text = "PIN";
            // 
            // txtPINDelvery
            // 
            this.txtPINDelvery.Location = new System.Drawing.Point(340, 102);
            this.txtPINDelvery.Name = "txtPINDelvery";
            this.txtPINDelvery.Size = new System.Drawing.Size(100, 27);
            this.txtPINDelvery.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(420, 10);
            this.label5.Name = "label5";
            this.label5.TabIndex = 11;
            this.label5.Text = "Post";
            // 
            // txtCustPost
            // 
            this.txtCustPost.Location = new System.Drawing.Point(516, 6);
            this.txtCustPost.Name = "txtCustPost";
            this.txtCustPost.Size = new System.Drawing.Size(200, 27);
            this.txtCustPost.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(420, 42);
            this.label6.Name = "label6";
            this.label6.TabIndex = 13;
            this.label6.Text = "PIN";
            // 
            // txtPINCustomer
            // 
            this.txtPINCustomer.Location = new System.Drawing.Point(516, 38);
            this.txtPINCustomer.Name = "txtPINCustomer";
            this.txtPINCustomer.Size = new System.Drawing.Size(100, 27);
            this.txtPINCustomer.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(420, 74);
            this.label10.Name = "label10";
            this.label10.TabIndex = 15;
            this.label10.Text = "E-mail";
            // 
            // txtCustEmail
            // 
            this.txtCustEmail.Location = new System.Drawing.Point(516, 70);
            this.txtCustEmail.Name = "txtCustEmail";
            this.txtCustEmail.Size = new System.Drawing.Size(200, 27);
            this.txtCustEmail.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(420, 106);
            this.label3.Name = "label3";
            this.label3.TabIndex = 17;
            this.label3.Text = "Area";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(516, 102);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(200, 27);
            this.txtAreaCode.TabIndex = 18;
            // 
            // lblDelvTerms
            // 
            this.lblDelvTerms.AutoSize = true;
            this.lblDelvTerms.Location = new System.Drawing.Point(740, 10);
            this.lblDelvTerms.Name = "lblDelvTerms";
            this.lblDelvTerms.TabIndex = 19;
            this.lblDelvTerms.Text = "Terms";
            // 
            // txtDelvTerms
            // 
            this.txtDelvTerms.Location = new System.Drawing.Point(836, 6);
            this.txtDelvTerms.Name = "txtDelvTerms";
            this.txtDelvTerms.Size = new System.Drawing.Size(300, 27);
            this.txtDelvTerms.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(740, 42);
            this.label1.Name = "label1";
            this.label1.TabIndex = 21;
            this.label1.Text = "Cost Centre";
            // 
            // cboCostCentre
            // 
            this.cboCostCentre.Location = new System.Drawing.Point(836, 38);
            this.cboCostCentre.Name = "cboCostCentre";
            this.cboCostCentre.Size = new System.Drawing.Size(200, 27);
            this.cboCostCentre.TabIndex = 22;
            this.cboCostCentre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(740, 74);
            this.label2.Name = "label2";
            this.label2.TabIndex = 23;
            this.label2.Text = "Stock Point";
            // 
            // cboStockPoint
            // 
            this.cboStockPoint.Location = new System.Drawing.Point(836, 70);
            this.cboStockPoint.Name = "cboStockPoint";
            this.cboStockPoint.Size = new System.Drawing.Size(200, 27);
            this.cboStockPoint.TabIndex = 24;
            this.cboStockPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblModeTransport
            // 
            this.lblModeTransport.AutoSize = true;
            this.lblModeTransport.Location = new System.Drawing.Point(6, 10);
            this.lblModeTransport.Name = "lblModeTransport";
            this.lblModeTransport.TabIndex = 1;
            this.lblModeTransport.Text = "Mode";
            // 
            // cboModeTransport
            // 
            this.cboModeTransport.Location = new System.Drawing.Point(116, 6);
            this.cboModeTransport.Name = "cboModeTransport";
            this.cboModeTransport.Size = new System.Drawing.Size(180, 27);
            this.cboModeTransport.TabIndex = 2;
            this.cboModeTransport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblVehNumber
            // 
            this.lblVehNumber.AutoSize = true;
            this.lblVehNumber.Location = new System.Drawing.Point(6, 42);
            this.lblVehNumber.Name = "lblVehNumber";
            this.lblVehNumber.TabIndex = 3;
            this.lblVehNumber.Text = "Vehicle No";
            // 
            // txtVehNumber
            // 
            this.txtVehNumber.Location = new System.Drawing.Point(116, 38);
            this.txtVehNumber.Name = "txtVehNumber";
            this.txtVehNumber.Size = new System.Drawing.Size(180, 27);
            this.txtVehNumber.TabIndex = 4;
            this.txtVehNumber.Validated += new System.EventHandler(this.txtVehNumber_Validated);
            // 
            // lblVehType
            // 
            this.lblVehType.AutoSize = true;
            this.lblVehType.Location = new System.Drawing.Point(6, 74);
            this.lblVehType.Name = "lblVehType";
            this.lblVehType.TabIndex = 5;
            this.lblVehType.Text = "Vehicle Type";
            // 
            // cboVehicleType
            // 
            this.cboVehicleType.Location = new System.Drawing.Point(116, 70);
            this.cboVehicleType.Name = "cboVehicleType";
            this.cboVehicleType.Size = new System.Drawing.Size(180, 27);
            this.cboVehicleType.TabIndex = 6;
            this.cboVehicleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 106);
            this.label12.Name = "label12";
            this.label12.TabIndex = 7;
            this.label12.Text = "Distance (KM)";
            // 
            // txtKMDistance
            // 
            this.txtKMDistance.Location = new System.Drawing.Point(116, 102);
            this.txtKMDistance.Name = "txtKMDistance";
            this.txtKMDistance.Size = new System.Drawing.Size(80, 27);
            this.txtKMDistance.TabIndex = 8;
            // 
            // comboControl2
            // 
            this.comboControl2.Location = new System.Drawing.Point(198, 102);
            this.comboControl2.Name = "comboControl2";
            this.comboControl2.Size = new System.Drawing.Size(98, 27);
            this.comboControl2.TabIndex = 9;
            this.comboControl2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(330, 10);
            this.label13.Name = "label13";
            this.label13.TabIndex = 10;
            this.label13.Text = "Transport Doc No";
            // 
            // txtTranspDocNo
            // 
            this.txtTranspDocNo.Location = new System.Drawing.Point(460, 6);
            this.txtTranspDocNo.Name = "txtTranspDocNo";
            this.txtTranspDocNo.Size = new System.Drawing.Size(180, 27);
            this.txtTranspDocNo.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(330, 42);
            this.label14.Name = "label14";
            this.label14.TabIndex = 12;
            this.label14.Text = "Transport Doc Date";
            // 
            // txtTranspDocDate
            // 
            this.txtTranspDocDate.Location = new System.Drawing.Point(460, 38);
            this.txtTranspDocDate.Name = "txtTranspDocDate";
            this.txtTranspDocDate.Size = new System.Drawing.Size(180, 27);
            this.txtTranspDocDate.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(330, 74);
            this.label15.Name = "label15";
            this.label15.TabIndex = 14;
            this.label15.Text = "Transporter ID";
            // 
            // txtShipperCode
            // 
            this.txtShipperCode.Location = new System.Drawing.Point(460, 70);
            this.txtShipperCode.Name = "txtShipperCode";
            this.txtShipperCode.Size = new System.Drawing.Size(180, 27);
            this.txtShipperCode.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(330, 106);
            this.label16.Name = "label16";
            this.label16.TabIndex = 16;
            this.label16.Text = "Transporter";
            // 
            // txtShipperName
            // 
            this.txtShipperName.Location = new System.Drawing.Point(460, 102);
            this.txtShipperName.Name = "txtShipperName";
            this.txtShipperName.Size = new System.Drawing.Size(180, 27);
            this.txtShipperName.TabIndex = 17;
            // 
            // lblWebSite
            // 
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.Location = new System.Drawing.Point(680, 106);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.TabIndex = 18;
            this.lblWebSite.Text = "PIN Distance";
            this.lblWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWebSite_LinkClicked);
            // 
            // btnIRNumber
            // 
            this.btnIRNumber.Location = new System.Drawing.Point(680, 6);
            this.btnIRNumber.Name = "btnIRNumber";
            this.btnIRNumber.Size = new System.Drawing.Size(150, 30);
            this.btnIRNumber.TabIndex = 19;
            this.btnIRNumber.Text = "Generate IRN";
            this.btnIRNumber.UseVisualStyleBackColor = true;
            this.btnIRNumber.Click += new System.EventHandler(this.btnIRNumber_Click);
            // 
            // btnEWBNumber
            // 
            this.btnEWBNumber.Location = new System.Drawing.Point(680, 42);
            this.btnEWBNumber.Name = "btnEWBNumber";
            this.btnEWBNumber.Size = new System.Drawing.Size(150, 30);
            this.btnEWBNumber.TabIndex = 20;
            this.btnEWBNumber.Text = "Generate E-Way Bill";
            this.btnEWBNumber.UseVisualStyleBackColor = true;
            this.btnEWBNumber.Click += new System.EventHandler(this.btnEWBNumber_Click);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(6, 5);
            this.lblUser.Name = "lblUser";
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "User";
            this.lblUser.MouseHover += new System.EventHandler(this.lblUser_MouseHover);
            // 
            // lblCostStock
            // 
            this.lblCostStock.AutoSize = true;
            this.lblCostStock.Location = new System.Drawing.Point(160, 5);
            this.lblCostStock.Name = "lblCostStock";
            this.lblCostStock.TabIndex = 2;
            this.lblCostStock.Text = "Cost / Stock";
            // 
            // lblProfitAmount
            // 
            this.lblProfitAmount.AutoSize = true;
            this.lblProfitAmount.Location = new System.Drawing.Point(420, 5);
            this.lblProfitAmount.Name = "lblProfitAmount";
            this.lblProfitAmount.TabIndex = 3;
            this.lblProfitAmount.Text = "Profit";
            // 
            // lblPriceCustomer
            // 
            this.lblPriceCustomer.AutoSize = true;
            this.lblPriceCustomer.Location = new System.Drawing.Point(600, 5);
            this.lblPriceCustomer.Name = "lblPriceCustomer";
            this.lblPriceCustomer.TabIndex = 4;
            this.lblPriceCustomer.Text = "Customer Price";
            // 
            // lblMaxPrice
            // 
            this.lblMaxPrice.AutoSize = true;
            this.lblMaxPrice.Location = new System.Drawing.Point(780, 5);
            this.lblMaxPrice.Name = "lblMaxPrice";
            this.lblMaxPrice.TabIndex = 5;
            this.lblMaxPrice.Text = "Max Price";
            // 
            // lblPriceMember
            // 
            this.lblPriceMember.AutoSize = true;
            this.lblPriceMember.Location = new System.Drawing.Point(940, 5);
            this.lblPriceMember.Name = "lblPriceMember";
            this.lblPriceMember.TabIndex = 6;
            this.lblPriceMember.Text = "Member Price";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(1120, 5);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.TabIndex = 7;
            this.lblTotalAmount.Text = "0.00";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(6, 10);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.TabIndex = 1;
            this.lblDiscount.Text = "Discount %";
            // 
            // txtDiscRate
            // 
            this.txtDiscRate.Location = new System.Drawing.Point(102, 6);
            this.txtDiscRate.Name = "txtDiscRate";
            this.txtDiscRate.Size = new System.Drawing.Size(50, 27);
            this.txtDiscRate.TabIndex = 2;
            this.txtDiscRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscRate_Validating);
            // 
            // txtDiscAmount
            // 
            this.txtDiscAmount.Location = new System.Drawing.Point(154, 6);
            this.txtDiscAmount.Name = "txtDiscAmount";
            this.txtDiscAmount.Size = new System.Drawing.Size(90, 27);
            this.txtDiscAmount.TabIndex = 3;
            this.txtDiscAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscAmount_Validating);
            // 
            // lblSpDiscount
            // 
            this.lblSpDiscount.AutoSize = true;
            this.lblSpDiscount.Location = new System.Drawing.Point(6, 42);
            this.lblSpDiscount.Name = "lblSpDiscount";
            this.lblSpDiscount.TabIndex = 4;
            this.lblSpDiscount.Text = "Sp.Discount %";
            // 
            // txtSpDiscRate
            // 
            this.txtSpDiscRate.Location = new System.Drawing.Point(102, 38);
            this.txtSpDiscRate.Name = "txtSpDiscRate";
            this.txtSpDiscRate.Size = new System.Drawing.Size(50, 27);
            this.txtSpDiscRate.TabIndex = 5;
            this.txtSpDiscRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpDiscRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtSpDiscRate_Validating);
            // 
            // txtSpDiscAmount
            // 
            this.txtSpDiscAmount.Location = new System.Drawing.Point(154, 38);
            this.txtSpDiscAmount.Name = "txtSpDiscAmount";
            this.txtSpDiscAmount.Size = new System.Drawing.Size(90, 27);
            this.txtSpDiscAmount.TabIndex = 6;
            this.txtSpDiscAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpDiscAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtSpDiscAmount_Validating);
            // 
            // lblIncentive
            // 
            this.lblIncentive.AutoSize = true;
            this.lblIncentive.Location = new System.Drawing.Point(250, 10);
            this.lblIncentive.Name = "lblIncentive";
            this.lblIncentive.TabIndex = 7;
            this.lblIncentive.Text = "Incentive %";
            // 
            // txtIncRate
            // 
            this.txtIncRate.Location = new System.Drawing.Point(340, 6);
            this.txtIncRate.Name = "txtIncRate";
            this.txtIncRate.Size = new System.Drawing.Size(50, 27);
            this.txtIncRate.TabIndex = 8;
            this.txtIncRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtIncRate_Validating);
            // 
            // txtIncAmount
            // 
            this.txtIncAmount.Location = new System.Drawing.Point(392, 6);
            this.txtIncAmount.Name = "txtIncAmount";
            this.txtIncAmount.Size = new System.Drawing.Size(90, 27);
            this.txtIncAmount.TabIndex = 9;
            this.txtIncAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtIncAmount_Validating);
            // 
            // lblCommission
            // 
            this.lblCommission.AutoSize = true;
            this.lblCommission.Location = new System.Drawing.Point(250, 42);
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.TabIndex = 10;
            this.lblCommission.Text = "Commission %";
            // 
            // txtComRate
            // 
            this.txtComRate.Location = new System.Drawing.Point(340, 38);
            this.txtComRate.Name = "txtComRate";
            this.txtComRate.Size = new System.Drawing.Size(50, 27);
            this.txtComRate.TabIndex = 11;
            this.txtComRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtComRate_Validating);
            // 
            // txtComAmount
            // 
            this.txtComAmount.Location = new System.Drawing.Point(392, 38);
            this.txtComAmount.Name = "txtComAmount";
            this.txtComAmount.Size = new System.Drawing.Size(90, 27);
            this.txtComAmount.TabIndex = 12;
            this.txtComAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtComAmount_Validating);
            // 
            // lblExpenses
            // 
            this.lblExpenses.AutoSize = true;
            this.lblExpenses.Location = new System.Drawing.Point(490, 10);
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.TabIndex = 13;
            this.lblExpenses.Text = "Expenses";
            // 
            // txtExpenses
            // 
            this.txtExpenses.Location = new System.Drawing.Point(590, 6);
            this.txtExpenses.Name = "txtExpenses";
            this.txtExpenses.Size = new System.Drawing.Size(100, 27);
            this.txtExpenses.TabIndex = 14;
            this.txtExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpenses.Validating += new System.ComponentModel.CancelEventHandler(this.txtExpenses_Validating);
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.AutoSize = true;
            this.lblOtherCharges.Location = new System.Drawing.Point(490, 42);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.TabIndex = 15;
            this.lblOtherCharges.Text = "Other Charges";
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Location = new System.Drawing.Point(590, 38);
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 27);
            this.txtOtherCharges.TabIndex = 16;
            this.txtOtherCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherCharges.Validating += new System.ComponentModel.CancelEventHandler(this.txtOtherCharges_Validating);
            // 
            // lblAdvance
            // 
            this.lblAdvance.AutoSize = true;
            this.lblAdvance.Location = new System.Drawing.Point(700, 10);
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.TabIndex = 17;
            this.lblAdvance.Text = "Advance";
            // 
            // txtAdvance
            // 
            this.txtAdvance.Location = new System.Drawing.Point(780, 6);
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(100, 27);
            this.txtAdvance.TabIndex = 18;
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.Validating += new System.ComponentModel.CancelEventHandler(this.txtAdvance_Validating);
            // 
            // lblRoundOff
            // 
            this.lblRoundOff.AutoSize = true;
            this.lblRoundOff.Location = new System.Drawing.Point(700, 42);
            this.lblRoundOff.Name = "lblRoundOff";
            this.lblRoundOff.TabIndex = 19;
            this.lblRoundOff.Text = "Round Off";
            // 
            // txtRoundOff
            // 
            this.txtRoundOff.Location = new System.Drawing.Point(780, 38);
            this.txtRoundOff.Name = "txtRoundOff";
            this.txtRoundOff.Size = new System.Drawing.Size(100, 27);
            this.txtRoundOff.TabIndex = 20;
            this.txtRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRoundOff.Validating += new System.ComponentModel.CancelEventHandler(this.txtRoundOff_Validating);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 74);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 21;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(102, 70);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(380, 27);
            this.txtDescription.TabIndex = 22;
            // 
            // lblTransRemarks
            // 
            this.lblTransRemarks.AutoSize = true;
            this.lblTransRemarks.Location = new System.Drawing.Point(490, 74);
            this.lblTransRemarks.Name = "lblTransRemarks";
            this.lblTransRemarks.TabIndex = 23;
            this.lblTransRemarks.Text = "Remarks";
            // 
            // txtTransRemarks
            // 
            this.txtTransRemarks.Location = new System.Drawing.Point(590, 70);
            this.txtTransRemarks.Name = "txtTransRemarks";
            this.txtTransRemarks.Size = new System.Drawing.Size(390, 27);
            this.txtTransRemarks.TabIndex = 24;
            // 
            // lblTransAmount
            // 
            this.lblTransAmount.AutoSize = true;
            this.lblTransAmount.Location = new System.Drawing.Point(900, 10);
            this.lblTransAmount.Name = "lblTransAmount";
            this.lblTransAmount.TabIndex = 25;
            this.lblTransAmount.Text = "Net Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.Location = new System.Drawing.Point(990, 6);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.Size = new System.Drawing.Size(160, 27);
            this.txtTransAmount.TabIndex = 26;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTender
            // 
            this.lblTender.AutoSize = true;
            this.lblTender.Location = new System.Drawing.Point(900, 42);
            this.lblTender.Name = "lblTender";
            this.lblTender.TabIndex = 27;
            this.lblTender.Text = "Tender";
            // 
            // txtCashReceived
            // 
            this.txtCashReceived.Location = new System.Drawing.Point(990, 38);
            this.txtCashReceived.Name = "txtCashReceived";
            this.txtCashReceived.Size = new System.Drawing.Size(78, 27);
            this.txtCashReceived.TabIndex = 28;
            this.txtCashReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashReceived.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCashReceived_KeyPress);
            this.txtCashReceived.TextChanged += new System.EventHandler(this.txtCashReceived_TextChanged);
            // 
            // txtCashBalance
            // 
            this.txtCashBalance.Location = new System.Drawing.Point(1070, 38);
            this.txtCashBalance.Name = "txtCashBalance";
            this.txtCashBalance.Size = new System.Drawing.Size(80, 27);
            this.txtCashBalance.TabIndex = 29;
            this.txtCashBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmsItems
            // 
            this.cmsItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cmsItmInsertRow,
                this.cmsRowInsert,
                this.cmsRowRemove,
                this.toolStripMenuItem1,
                this.cmsCreateItem,
                this.cmsEditSeletedItem,
                this.cmsRefreshItems,
                this.cmsSimilarItems,
                this.toolStripMenuItem2,
                this.cmsShowProfit,
                this.cmsTaxWiseTotal,
                this.cmsHSNSummary,
                this.cmsTransactionHistory,
                this.toolStripMenuItem3,
                this.cmsCopyTable,
                this.cmsExportExcel,
                this.cmsImportExcel,
                this.cmsBarCodePrinting,
                this.toolStripMenuItem4,
                this.cmsEditItemPrice,
                this.editItemDiscountToolStripMenuItem,
                this.toolStripMenuItem5,
                this.toolStripMenuItem6});
            this.cmsItems.Name = "cmsItems";
            this.cmsItems.Size = new System.Drawing.Size(230, 500);
            // 
            // cmsItmInsertRow
            // 
            this.cmsItmInsertRow.Name = "cmsItmInsertRow";
            this.cmsItmInsertRow.Size = new System.Drawing.Size(229, 24);
            this.cmsItmInsertRow.Text = "Insert Row";
            this.cmsItmInsertRow.Click += new System.EventHandler(this.cmsItmInsertRow_Click);
            // 
            // cmsRowInsert
            // 
            this.cmsRowInsert.Name = "cmsRowInsert";
            this.cmsRowInsert.Size = new System.Drawing.Size(229, 24);
            this.cmsRowInsert.Text = "Insert Row Below";
            // 
            // cmsRowRemove
            // 
            this.cmsRowRemove.Name = "cmsRowRemove";
            this.cmsRowRemove.Size = new System.Drawing.Size(229, 24);
            this.cmsRowRemove.Text = "Remove Row";
            this.cmsRowRemove.Click += new System.EventHandler(this.cmsRowRemove_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // cmsCreateItem
            // 
            this.cmsCreateItem.Name = "cmsCreateItem";
            this.cmsCreateItem.Size = new System.Drawing.Size(229, 24);
            this.cmsCreateItem.Text = "Create Item (F10)";
            this.cmsCreateItem.Click += new System.EventHandler(this.cmsItemCreation_Click);
            // 
            // cmsEditSeletedItem
            // 
            this.cmsEditSeletedItem.Name = "cmsEditSeletedItem";
            this.cmsEditSeletedItem.Size = new System.Drawing.Size(229, 24);
            this.cmsEditSeletedItem.Text = "Edit Selected Item";
            this.cmsEditSeletedItem.Click += new System.EventHandler(this.cmsEditSeletedItem_Click);
            // 
            // cmsRefreshItems
            // 
            this.cmsRefreshItems.Name = "cmsRefreshItems";
            this.cmsRefreshItems.Size = new System.Drawing.Size(229, 24);
            this.cmsRefreshItems.Text = "Refresh Items (F5)";
            this.cmsRefreshItems.Click += new System.EventHandler(this.cmsRefreshItems_Click);
            // 
            // cmsSimilarItems
            // 
            this.cmsSimilarItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cmsSameGroupItems,
                this.cmsSameCategoryItems});
            this.cmsSimilarItems.Name = "cmsSimilarItems";
            this.cmsSimilarItems.Size = new System.Drawing.Size(229, 24);
            this.cmsSimilarItems.Text = "Similar Items";
            // 
            // cmsSameGroupItems
            // 
            this.cmsSameGroupItems.Name = "cmsSameGroupItems";
            this.cmsSameGroupItems.Size = new System.Drawing.Size(229, 24);
            this.cmsSameGroupItems.Text = "Same Group Items";
            this.cmsSameGroupItems.Click += new System.EventHandler(this.cmsSameGroupItems_Click);
            // 
            // cmsSameCategoryItems
            // 
            this.cmsSameCategoryItems.Name = "cmsSameCategoryItems";
            this.cmsSameCategoryItems.Size = new System.Drawing.Size(229, 24);
            this.cmsSameCategoryItems.Text = "Same Category Items";
            this.cmsSameCategoryItems.Click += new System.EventHandler(this.cmsSameCategoryItems_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // cmsShowProfit
            // 
            this.cmsShowProfit.Name = "cmsShowProfit";
            this.cmsShowProfit.Size = new System.Drawing.Size(229, 24);
            this.cmsShowProfit.Text = "Show Profit";
            this.cmsShowProfit.Click += new System.EventHandler(this.cmsShowProfit_Click);
            // 
            // cmsTaxWiseTotal
            // 
            this.cmsTaxWiseTotal.Name = "cmsTaxWiseTotal";
            this.cmsTaxWiseTotal.Size = new System.Drawing.Size(229, 24);
            this.cmsTaxWiseTotal.Text = "Tax Wise Total";
            this.cmsTaxWiseTotal.Click += new System.EventHandler(this.cmsTaxWiseTotal_Click);
            // 
            // cmsHSNSummary
            // 
            this.cmsHSNSummary.Name = "cmsHSNSummary";
            this.cmsHSNSummary.Size = new System.Drawing.Size(229, 24);
            this.cmsHSNSummary.Text = "HSN Summary";
            this.cmsHSNSummary.Click += new System.EventHandler(this.cmsHSNSummary_Click);
            // 
            // cmsTransactionHistory
            // 
            this.cmsTransactionHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cmsSalesPrevious,
                this.cmsSalesSummary,
                this.cmsCustomerInvoices});
            this.cmsTransactionHistory.Name = "cmsTransactionHistory";
            this.cmsTransactionHistory.Size = new System.Drawing.Size(229, 24);
            this.cmsTransactionHistory.Text = "Transaction History";
            // 
            // cmsSalesPrevious
            // 
            this.cmsSalesPrevious.Name = "cmsSalesPrevious";
            this.cmsSalesPrevious.Size = new System.Drawing.Size(229, 24);
            this.cmsSalesPrevious.Text = "Previous Sales (F4)";
            this.cmsSalesPrevious.Click += new System.EventHandler(this.cmsSalesPrevious_Click);
            // 
            // cmsSalesSummary
            // 
            this.cmsSalesSummary.Name = "cmsSalesSummary";
            this.cmsSalesSummary.Size = new System.Drawing.Size(229, 24);
            this.cmsSalesSummary.Text = "Sales Summary (Shift+F4)";
            this.cmsSalesSummary.Click += new System.EventHandler(this.cmsSalesSummary_Click);
            // 
            // cmsCustomerInvoices
            // 
            this.cmsCustomerInvoices.Name = "cmsCustomerInvoices";
            this.cmsCustomerInvoices.Size = new System.Drawing.Size(229, 24);
            this.cmsCustomerInvoices.Text = "Customer Invoices";
            this.cmsCustomerInvoices.Click += new System.EventHandler(this.cmsCustomerInvoices_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // cmsCopyTable
            // 
            this.cmsCopyTable.Name = "cmsCopyTable";
            this.cmsCopyTable.Size = new System.Drawing.Size(229, 24);
            this.cmsCopyTable.Text = "Copy Table";
            this.cmsCopyTable.Click += new System.EventHandler(this.cmsCopyTable_Click);
            // 
            // cmsExportExcel
            // 
            this.cmsExportExcel.Name = "cmsExportExcel";
            this.cmsExportExcel.Size = new System.Drawing.Size(229, 24);
            this.cmsExportExcel.Text = "Export to Excel";
            this.cmsExportExcel.Click += new System.EventHandler(this.cmsExportExcel_Click);
            // 
            // cmsImportExcel
            // 
            this.cmsImportExcel.Name = "cmsImportExcel";
            this.cmsImportExcel.Size = new System.Drawing.Size(229, 24);
            this.cmsImportExcel.Text = "Import from Excel";
            this.cmsImportExcel.Click += new System.EventHandler(this.cmsImportExcel_Click);
            // 
            // cmsBarCodePrinting
            // 
            this.cmsBarCodePrinting.Name = "cmsBarCodePrinting";
            this.cmsBarCodePrinting.Size = new System.Drawing.Size(229, 24);
            this.cmsBarCodePrinting.Text = "Bar Code Printing";
            this.cmsBarCodePrinting.Click += new System.EventHandler(this.cmsBarCodePrinting_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // cmsEditItemPrice
            // 
            this.cmsEditItemPrice.Name = "cmsEditItemPrice";
            this.cmsEditItemPrice.Size = new System.Drawing.Size(229, 24);
            this.cmsEditItemPrice.Text = "Edit Item Price";
            this.cmsEditItemPrice.Click += new System.EventHandler(this.cmsEditItemPrice_Click);
            // 
            // editItemDiscountToolStripMenuItem
            // 
            this.editItemDiscountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cmsEditItemDiscount,
                this.cmsEditTransDiscount,
                this.cmsEditSpecialDiscount});
            this.editItemDiscountToolStripMenuItem.Name = "editItemDiscountToolStripMenuItem";
            this.editItemDiscountToolStripMenuItem.Size = new System.Drawing.Size(229, 24);
            this.editItemDiscountToolStripMenuItem.Text = "Edit Discount";
            // 
            // cmsEditItemDiscount
            // 
            this.cmsEditItemDiscount.Name = "cmsEditItemDiscount";
            this.cmsEditItemDiscount.Size = new System.Drawing.Size(229, 24);
            this.cmsEditItemDiscount.Text = "Item Discount";
            this.cmsEditItemDiscount.Click += new System.EventHandler(this.cmsEditItemDiscount_Click);
            // 
            // cmsEditTransDiscount
            // 
            this.cmsEditTransDiscount.Name = "cmsEditTransDiscount";
            this.cmsEditTransDiscount.Size = new System.Drawing.Size(229, 24);
            this.cmsEditTransDiscount.Text = "Bill Discount";
            this.cmsEditTransDiscount.Click += new System.EventHandler(this.cmsEditTransDiscount_Click);
            // 
            // cmsEditSpecialDiscount
            // 
            this.cmsEditSpecialDiscount.Name = "cmsEditSpecialDiscount";
            this.cmsEditSpecialDiscount.Size = new System.Drawing.Size(229, 24);
            this.cmsEditSpecialDiscount.Text = "Special Discount";
            this.cmsEditSpecialDiscount.Click += new System.EventHandler(this.cmsEditSpecialDiscount_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmTransSalesEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 668);
            this.Controls.Add(this.tabInvoice);
            this.Controls.Add(this.panMiddle);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.tabHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmTransSalesEntry";
            this.Text = "Sales Entry";
            this.Activated += new System.EventHandler(this.frmTransSalesInvoice_Activated);
            this.Deactivate += new System.EventHandler(this.frmTransSalesEntry_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransSalesEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmTransSalesInvoice_Load);
            this.Shown += new System.EventHandler(this.frmTransSalesEntry_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTransSalesEntry_KeyDown);
            this.tabHeader.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            this.tabPageDetails.ResumeLayout(false);
            this.tabPageDetails.PerformLayout();
            this.tabPageTransport.ResumeLayout(false);
            this.tabPageTransport.PerformLayout();
            this.tabInvoice.ResumeLayout(false);
            this.tabPageItem.ResumeLayout(false);
            this.tabPageService.ResumeLayout(false);
            this.panMiddle.ResumeLayout(false);
            this.panMiddle.PerformLayout();
            this.panFooter.ResumeLayout(false);
            this.panFooter.PerformLayout();
            this.cmsItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
