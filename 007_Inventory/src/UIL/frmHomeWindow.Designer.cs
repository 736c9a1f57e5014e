namespace Inventory.UIL
{
    partial class frmHomeWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHomeWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblInfoCompany = new System.Windows.Forms.Label();
            this.imgLstHome = new System.Windows.Forms.ImageList(this.components);
            this.cmsHome = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemViewToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemViewStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemViewIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.pinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCreationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinItemMain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinItemBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerCreationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinLedgerBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinLedgerDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemPinSales = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinPurchase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.receiptVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.inventoryReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinReportGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPinReportInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.accountReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.dataBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemBasicItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemMainItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemDetailsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemLedgerBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemLedgerDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemLedgerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemAccountBook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemReportGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemReportInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemRefreshChart = new System.Windows.Forms.ToolStripMenuItem();
            this.lblInfoSoftware = new System.Windows.Forms.Label();
            this.tabHomeBasic = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.dgvBasicInfo = new System.Windows.Forms.DataGridView();
            this.dgvColKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColInfoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsHome.SuspendLayout();
            this.tabHomeBasic.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfoCompany
            // 
            this.lblInfoCompany.AutoSize = true;
            this.lblInfoCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblInfoCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfoCompany.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCompany.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lblInfoCompany.Location = new System.Drawing.Point(536, 291);
            this.lblInfoCompany.Name = "lblInfoCompany";
            this.lblInfoCompany.Size = new System.Drawing.Size(75, 92);
            this.lblInfoCompany.TabIndex = 17;
            this.lblInfoCompany.Text = "Server :\r\nDatabase :\r\nCompany :\r\nYear :\r\nUser :";
            this.lblInfoCompany.Visible = false;
            // 
            // imgLstHome
            // 
            this.imgLstHome.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstHome.ImageStream")));
            this.imgLstHome.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstHome.Images.SetKeyName(0, "Item02.ico");
            this.imgLstHome.Images.SetKeyName(1, "aqua_smooth_folder_documents_14309.ico");
            this.imgLstHome.Images.SetKeyName(2, "Shopping_01.ico");
            this.imgLstHome.Images.SetKeyName(3, "Shopping_08.ico");
            this.imgLstHome.Images.SetKeyName(4, "Ledger.ico");
            this.imgLstHome.Images.SetKeyName(5, "Reports_01.ico");
            // 
            // cmsHome
            // 
            this.cmsHome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.pinToolStripMenuItem,
            this.toolStripMenuItem7,
            this.tsmItemBasicItem,
            this.tsmItemMainItem,
            this.tsmItemDetailsItem,
            this.toolStripMenuItem1,
            this.tsmItemLedgerBasic,
            this.tsmItemLedgerDetails,
            this.toolStripMenuItem9,
            this.tsmItemLedgerReport,
            this.tsmItemAccountBook,
            this.toolStripMenuItem11,
            this.tsmItemReportGeneral,
            this.tsmItemReportInvoice,
            this.tsmItemRefreshChart});
            this.cmsHome.Name = "cmsHome";
            this.cmsHome.Size = new System.Drawing.Size(179, 292);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemViewToolbar,
            this.tsmItemViewStatusbar,
            this.toolStripMenuItem3,
            this.tsmItemViewIcons});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // tsmItemViewToolbar
            // 
            this.tsmItemViewToolbar.Checked = true;
            this.tsmItemViewToolbar.CheckOnClick = true;
            this.tsmItemViewToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemViewToolbar.Name = "tsmItemViewToolbar";
            this.tsmItemViewToolbar.Size = new System.Drawing.Size(133, 22);
            this.tsmItemViewToolbar.Text = "Toolbar";
            this.tsmItemViewToolbar.Click += new System.EventHandler(this.tsmItemViewToolbar_Click);
            // 
            // tsmItemViewStatusbar
            // 
            this.tsmItemViewStatusbar.Checked = true;
            this.tsmItemViewStatusbar.CheckOnClick = true;
            this.tsmItemViewStatusbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemViewStatusbar.Name = "tsmItemViewStatusbar";
            this.tsmItemViewStatusbar.Size = new System.Drawing.Size(133, 22);
            this.tsmItemViewStatusbar.Text = "Statusbar";
            this.tsmItemViewStatusbar.Click += new System.EventHandler(this.tsmItemViewStatusbar_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(130, 6);
            // 
            // tsmItemViewIcons
            // 
            this.tsmItemViewIcons.CheckOnClick = true;
            this.tsmItemViewIcons.Name = "tsmItemViewIcons";
            this.tsmItemViewIcons.Size = new System.Drawing.Size(133, 22);
            this.tsmItemViewIcons.Text = "Home Icon";
            this.tsmItemViewIcons.Click += new System.EventHandler(this.tsmItemViewIcons_Click);
            // 
            // pinToolStripMenuItem
            // 
            this.pinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCreationToolStripMenuItem,
            this.ledgerCreationToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tsmItemPinSales,
            this.tsmItemPinPurchase,
            this.toolStripMenuItem4,
            this.receiptVoucherToolStripMenuItem,
            this.paymentVoucherToolStripMenuItem,
            this.toolStripMenuItem5,
            this.inventoryReportsToolStripMenuItem,
            this.accountReportsToolStripMenuItem,
            this.toolStripMenuItem6,
            this.dataBackupToolStripMenuItem});
            this.pinToolStripMenuItem.Name = "pinToolStripMenuItem";
            this.pinToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.pinToolStripMenuItem.Text = "Pin to Home";
            // 
            // itemCreationToolStripMenuItem
            // 
            this.itemCreationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemPinItemMain,
            this.tsmItemPinItemBasic,
            this.tsmItemPinItemDetails});
            this.itemCreationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("itemCreationToolStripMenuItem.Image")));
            this.itemCreationToolStripMenuItem.Name = "itemCreationToolStripMenuItem";
            this.itemCreationToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.itemCreationToolStripMenuItem.Text = "Item Creation";
            // 
            // tsmItemPinItemMain
            // 
            this.tsmItemPinItemMain.Checked = true;
            this.tsmItemPinItemMain.CheckOnClick = true;
            this.tsmItemPinItemMain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinItemMain.Name = "tsmItemPinItemMain";
            this.tsmItemPinItemMain.Size = new System.Drawing.Size(117, 22);
            this.tsmItemPinItemMain.Text = "Main";
            this.tsmItemPinItemMain.Click += new System.EventHandler(this.tsmItemPinItemMain_Click);
            // 
            // tsmItemPinItemBasic
            // 
            this.tsmItemPinItemBasic.Checked = true;
            this.tsmItemPinItemBasic.CheckOnClick = true;
            this.tsmItemPinItemBasic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinItemBasic.Name = "tsmItemPinItemBasic";
            this.tsmItemPinItemBasic.Size = new System.Drawing.Size(117, 22);
            this.tsmItemPinItemBasic.Text = "Basic";
            // 
            // tsmItemPinItemDetails
            // 
            this.tsmItemPinItemDetails.Checked = true;
            this.tsmItemPinItemDetails.CheckOnClick = true;
            this.tsmItemPinItemDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinItemDetails.Name = "tsmItemPinItemDetails";
            this.tsmItemPinItemDetails.Size = new System.Drawing.Size(117, 22);
            this.tsmItemPinItemDetails.Text = "Detailed";
            // 
            // ledgerCreationToolStripMenuItem
            // 
            this.ledgerCreationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemPinLedgerBasic,
            this.tsmItemPinLedgerDetails});
            this.ledgerCreationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ledgerCreationToolStripMenuItem.Image")));
            this.ledgerCreationToolStripMenuItem.Name = "ledgerCreationToolStripMenuItem";
            this.ledgerCreationToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.ledgerCreationToolStripMenuItem.Text = "Ledger Creation";
            // 
            // tsmItemPinLedgerBasic
            // 
            this.tsmItemPinLedgerBasic.Checked = true;
            this.tsmItemPinLedgerBasic.CheckOnClick = true;
            this.tsmItemPinLedgerBasic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinLedgerBasic.Name = "tsmItemPinLedgerBasic";
            this.tsmItemPinLedgerBasic.Size = new System.Drawing.Size(117, 22);
            this.tsmItemPinLedgerBasic.Text = "Basic";
            // 
            // tsmItemPinLedgerDetails
            // 
            this.tsmItemPinLedgerDetails.Checked = true;
            this.tsmItemPinLedgerDetails.CheckOnClick = true;
            this.tsmItemPinLedgerDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinLedgerDetails.Name = "tsmItemPinLedgerDetails";
            this.tsmItemPinLedgerDetails.Size = new System.Drawing.Size(117, 22);
            this.tsmItemPinLedgerDetails.Text = "Detailed";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(164, 6);
            // 
            // tsmItemPinSales
            // 
            this.tsmItemPinSales.Checked = true;
            this.tsmItemPinSales.CheckOnClick = true;
            this.tsmItemPinSales.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinSales.Name = "tsmItemPinSales";
            this.tsmItemPinSales.Size = new System.Drawing.Size(167, 22);
            this.tsmItemPinSales.Text = "Sales";
            // 
            // tsmItemPinPurchase
            // 
            this.tsmItemPinPurchase.Checked = true;
            this.tsmItemPinPurchase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinPurchase.Name = "tsmItemPinPurchase";
            this.tsmItemPinPurchase.Size = new System.Drawing.Size(167, 22);
            this.tsmItemPinPurchase.Text = "Purchase";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(164, 6);
            // 
            // receiptVoucherToolStripMenuItem
            // 
            this.receiptVoucherToolStripMenuItem.Checked = true;
            this.receiptVoucherToolStripMenuItem.CheckOnClick = true;
            this.receiptVoucherToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.receiptVoucherToolStripMenuItem.Name = "receiptVoucherToolStripMenuItem";
            this.receiptVoucherToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.receiptVoucherToolStripMenuItem.Text = "Receipt Voucher";
            // 
            // paymentVoucherToolStripMenuItem
            // 
            this.paymentVoucherToolStripMenuItem.Checked = true;
            this.paymentVoucherToolStripMenuItem.CheckOnClick = true;
            this.paymentVoucherToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.paymentVoucherToolStripMenuItem.Name = "paymentVoucherToolStripMenuItem";
            this.paymentVoucherToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.paymentVoucherToolStripMenuItem.Text = "Payment Voucher";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(164, 6);
            // 
            // inventoryReportsToolStripMenuItem
            // 
            this.inventoryReportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemPinReportGeneral,
            this.tsmItemPinReportInvoice});
            this.inventoryReportsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("inventoryReportsToolStripMenuItem.Image")));
            this.inventoryReportsToolStripMenuItem.Name = "inventoryReportsToolStripMenuItem";
            this.inventoryReportsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.inventoryReportsToolStripMenuItem.Text = "Inventory Reports";
            // 
            // tsmItemPinReportGeneral
            // 
            this.tsmItemPinReportGeneral.Checked = true;
            this.tsmItemPinReportGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinReportGeneral.Name = "tsmItemPinReportGeneral";
            this.tsmItemPinReportGeneral.Size = new System.Drawing.Size(152, 22);
            this.tsmItemPinReportGeneral.Text = "General Report";
            // 
            // tsmItemPinReportInvoice
            // 
            this.tsmItemPinReportInvoice.Checked = true;
            this.tsmItemPinReportInvoice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemPinReportInvoice.Name = "tsmItemPinReportInvoice";
            this.tsmItemPinReportInvoice.Size = new System.Drawing.Size(152, 22);
            this.tsmItemPinReportInvoice.Text = "Invoice Wise";
            // 
            // accountReportsToolStripMenuItem
            // 
            this.accountReportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dayBookToolStripMenuItem,
            this.ledgerToolStripMenuItem,
            this.accountBookToolStripMenuItem});
            this.accountReportsToolStripMenuItem.Image = global::Inventory.Properties.Resources.New_32;
            this.accountReportsToolStripMenuItem.Name = "accountReportsToolStripMenuItem";
            this.accountReportsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.accountReportsToolStripMenuItem.Text = "Account Reports";
            // 
            // dayBookToolStripMenuItem
            // 
            this.dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            this.dayBookToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.dayBookToolStripMenuItem.Text = "Day Book";
            // 
            // ledgerToolStripMenuItem
            // 
            this.ledgerToolStripMenuItem.Name = "ledgerToolStripMenuItem";
            this.ledgerToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.ledgerToolStripMenuItem.Text = "Ledger";
            // 
            // accountBookToolStripMenuItem
            // 
            this.accountBookToolStripMenuItem.Name = "accountBookToolStripMenuItem";
            this.accountBookToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.accountBookToolStripMenuItem.Text = "Account Book";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(164, 6);
            // 
            // dataBackupToolStripMenuItem
            // 
            this.dataBackupToolStripMenuItem.Checked = true;
            this.dataBackupToolStripMenuItem.CheckOnClick = true;
            this.dataBackupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dataBackupToolStripMenuItem.Name = "dataBackupToolStripMenuItem";
            this.dataBackupToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.dataBackupToolStripMenuItem.Text = "Data Backup";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmItemBasicItem
            // 
            this.tsmItemBasicItem.Name = "tsmItemBasicItem";
            this.tsmItemBasicItem.Size = new System.Drawing.Size(178, 22);
            this.tsmItemBasicItem.Text = "Item Basic";
            this.tsmItemBasicItem.Click += new System.EventHandler(this.tsmItemBasicItem_Click);
            // 
            // tsmItemMainItem
            // 
            this.tsmItemMainItem.Name = "tsmItemMainItem";
            this.tsmItemMainItem.Size = new System.Drawing.Size(178, 22);
            this.tsmItemMainItem.Text = "Item Main";
            this.tsmItemMainItem.Click += new System.EventHandler(this.tsmItemMainItem_Click);
            // 
            // tsmItemDetailsItem
            // 
            this.tsmItemDetailsItem.Name = "tsmItemDetailsItem";
            this.tsmItemDetailsItem.Size = new System.Drawing.Size(178, 22);
            this.tsmItemDetailsItem.Text = "Item Details";
            this.tsmItemDetailsItem.Click += new System.EventHandler(this.tsmItemDetailsItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmItemLedgerBasic
            // 
            this.tsmItemLedgerBasic.Name = "tsmItemLedgerBasic";
            this.tsmItemLedgerBasic.Size = new System.Drawing.Size(178, 22);
            this.tsmItemLedgerBasic.Text = "Ledger Basic";
            this.tsmItemLedgerBasic.Click += new System.EventHandler(this.tsmItemLedgerBasic_Click);
            // 
            // tsmItemLedgerDetails
            // 
            this.tsmItemLedgerDetails.Name = "tsmItemLedgerDetails";
            this.tsmItemLedgerDetails.Size = new System.Drawing.Size(178, 22);
            this.tsmItemLedgerDetails.Text = "Ledger Details";
            this.tsmItemLedgerDetails.Click += new System.EventHandler(this.tsmItemLedgerDetails_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmItemLedgerReport
            // 
            this.tsmItemLedgerReport.Name = "tsmItemLedgerReport";
            this.tsmItemLedgerReport.Size = new System.Drawing.Size(178, 22);
            this.tsmItemLedgerReport.Text = "Ledger Report";
            this.tsmItemLedgerReport.Click += new System.EventHandler(this.tsmItemLedgerReport_Click);
            // 
            // tsmItemAccountBook
            // 
            this.tsmItemAccountBook.Name = "tsmItemAccountBook";
            this.tsmItemAccountBook.Size = new System.Drawing.Size(178, 22);
            this.tsmItemAccountBook.Text = "Account Book";
            this.tsmItemAccountBook.Click += new System.EventHandler(this.tsmItemAccountBook_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmItemReportGeneral
            // 
            this.tsmItemReportGeneral.Name = "tsmItemReportGeneral";
            this.tsmItemReportGeneral.Size = new System.Drawing.Size(178, 22);
            this.tsmItemReportGeneral.Text = "General Report";
            this.tsmItemReportGeneral.Click += new System.EventHandler(this.tsmItemReportGeneral_Click);
            // 
            // tsmItemReportInvoice
            // 
            this.tsmItemReportInvoice.Name = "tsmItemReportInvoice";
            this.tsmItemReportInvoice.Size = new System.Drawing.Size(178, 22);
            this.tsmItemReportInvoice.Text = "Invoice Wise Report";
            this.tsmItemReportInvoice.Click += new System.EventHandler(this.tsmItemReportInvoice_Click);
            // 
            // tsmItemRefreshChart
            // 
            this.tsmItemRefreshChart.Name = "tsmItemRefreshChart";
            this.tsmItemRefreshChart.Size = new System.Drawing.Size(178, 22);
            this.tsmItemRefreshChart.Text = "Refresh Chart Data";
            this.tsmItemRefreshChart.Click += new System.EventHandler(this.tsmItemRefreshChart_Click);
            // 
            // lblInfoSoftware
            // 
            this.lblInfoSoftware.AutoSize = true;
            this.lblInfoSoftware.BackColor = System.Drawing.Color.Transparent;
            this.lblInfoSoftware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfoSoftware.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoSoftware.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lblInfoSoftware.Location = new System.Drawing.Point(536, 164);
            this.lblInfoSoftware.Name = "lblInfoSoftware";
            this.lblInfoSoftware.Size = new System.Drawing.Size(103, 92);
            this.lblInfoSoftware.TabIndex = 18;
            this.lblInfoSoftware.Text = "Developed By :\r\nSupported By :\r\nContact :\r\neMail :\r\nVisit @ :";
            this.lblInfoSoftware.Visible = false;
            // 
            // tabHomeBasic
            // 
            this.tabHomeBasic.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabHomeBasic.Controls.Add(this.tabPageBasic);
            this.tabHomeBasic.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabHomeBasic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabHomeBasic.Location = new System.Drawing.Point(637, 0);
            this.tabHomeBasic.Multiline = true;
            this.tabHomeBasic.Name = "tabHomeBasic";
            this.tabHomeBasic.SelectedIndex = 0;
            this.tabHomeBasic.Size = new System.Drawing.Size(300, 472);
            this.tabHomeBasic.TabIndex = 19;
            this.tabHomeBasic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabHomeBasic_MouseClick);
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBasic.Controls.Add(this.dgvBasicInfo);
            this.tabPageBasic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageBasic.Location = new System.Drawing.Point(24, 4);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(272, 464);
            this.tabPageBasic.TabIndex = 0;
            this.tabPageBasic.Text = "Basic Info";
            // 
            // dgvBasicInfo
            // 
            this.dgvBasicInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBasicInfo.ColumnHeadersVisible = false;
            this.dgvBasicInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColKey,
            this.dgvColInfoValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBasicInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBasicInfo.GridColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvBasicInfo.Name = "dgvBasicInfo";
            this.dgvBasicInfo.RowHeadersVisible = false;
            this.dgvBasicInfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.RowTemplate.Height = 30;
            this.dgvBasicInfo.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvBasicInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBasicInfo.Size = new System.Drawing.Size(266, 458);
            this.dgvBasicInfo.TabIndex = 0;
            // 
            // dgvColKey
            // 
            this.dgvColKey.DataPropertyName = "KeyColumn";
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvColKey.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvColKey.HeaderText = "InfoKey";
            this.dgvColKey.Name = "dgvColKey";
            this.dgvColKey.ReadOnly = true;
            // 
            // dgvColInfoValue
            // 
            this.dgvColInfoValue.DataPropertyName = "ValueColumn";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvColInfoValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvColInfoValue.HeaderText = "InfoValue";
            this.dgvColInfoValue.Name = "dgvColInfoValue";
            this.dgvColInfoValue.ReadOnly = true;
            this.dgvColInfoValue.Width = 160;
            // 
            // frmHomeWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 472);
            this.ContextMenuStrip = this.cmsHome;
            this.ControlBox = false;
            this.Controls.Add(this.tabHomeBasic);
            this.Controls.Add(this.lblInfoCompany);
            this.Controls.Add(this.lblInfoSoftware);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "frmHomeWindow";
            this.Text = "Home";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmHomeWindow_Activated);
            this.Load += new System.EventHandler(this.frmHomeWindow_Load);
            this.cmsHome.ResumeLayout(false);
            this.tabHomeBasic.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInfoCompany;
        private System.Windows.Forms.ImageList imgLstHome;
        private System.Windows.Forms.ContextMenuStrip cmsHome;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemViewToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmItemViewStatusbar;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemCreationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ledgerCreationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinSales;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinPurchase;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem receiptVoucherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paymentVoucherToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem inventoryReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinItemMain;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinItemBasic;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinItemDetails;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinLedgerBasic;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinLedgerDetails;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinReportGeneral;
        private System.Windows.Forms.ToolStripMenuItem dayBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ledgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmItemBasicItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemDetailsItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemLedgerBasic;
        private System.Windows.Forms.ToolStripMenuItem tsmItemLedgerDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmItemLedgerReport;
        private System.Windows.Forms.ToolStripMenuItem tsmItemAccountBook;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem tsmItemReportGeneral;
        private System.Windows.Forms.ToolStripMenuItem tsmItemReportInvoice;
        private System.Windows.Forms.ToolStripMenuItem tsmItemMainItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemRefreshChart;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPinReportInvoice;
        private System.Windows.Forms.Label lblInfoSoftware;
        private System.Windows.Forms.TabControl tabHomeBasic;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.DataGridView dgvBasicInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColInfoValue;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmItemViewIcons;
        #region declarations
        // Location of Home Button
        private static int intBtnLeft = 100;
        private static int intBtnTop = 100;
        private System.Windows.Forms.Label btnHome;
        private System.Drawing.Point lstPos;
        public System.Windows.Forms.ToolStrip tsHome;
        public System.Windows.Forms.StatusStrip sbHome;
        public GeneralTools.BLL.HomeIconClickGeneral dlgClickGeneral;
        public GeneralTools.BLL.HomeIconClickLedger dlgClickLedger;
        public GeneralTools.BLL.HomeIconClickSales dlgClickSales;
        #endregion declarations
    }
}
