namespace Inventory.UIL
{
    partial class frmItemCostUpdation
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
            this.panHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkLstTransType = new System.Windows.Forms.CheckedListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnUpdateCost = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnUpdateOthers = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdatePrice = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkLstTransNetRate = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUpdateNetRate = new System.Windows.Forms.Button();
            this.tTipUpdate = new System.Windows.Forms.ToolTip(this.components);
            this.chkUpdateStockPriceZero = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateStockCostZero = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateStockPrice = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateTransCost = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateStockCost = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateItemSupplier = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateBatchSupplierPurchase = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateBatchSupplier = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateMasterCost = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateUnit = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateUnitBatchRate = new UserControls.UIL.CheckBoxControl();
            this.chkUpdateInwardPrice = new UserControls.UIL.CheckBoxControl();
            this.cboPriceType = new MasterTools.UIL.ComboControl();
            this.cboNetRateType = new MasterTools.UIL.ComboControl();
            this.mskDateStop = new UserControls.UIL.MaskedControl();
            this.mskDateStart = new UserControls.UIL.MaskedControl();
            this.chkUpdateMRPPurchase = new UserControls.UIL.CheckBoxControl();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BackColor = System.Drawing.Color.Snow;
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(624, 60);
            this.panHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(25, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Update Item Cost";
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnHelp);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(0, 361);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(624, 60);
            this.panFooter.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(512, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(406, 18);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(100, 30);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // chkLstTransType
            // 
            this.chkLstTransType.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkLstTransType.FormattingEnabled = true;
            this.chkLstTransType.Location = new System.Drawing.Point(5, 5);
            this.chkLstTransType.Margin = new System.Windows.Forms.Padding(10);
            this.chkLstTransType.Name = "chkLstTransType";
            this.chkLstTransType.Size = new System.Drawing.Size(268, 259);
            this.chkLstTransType.Sorted = true;
            this.chkLstTransType.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(624, 301);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnUpdateCost);
            this.tabPage1.Controls.Add(this.chkUpdateStockPriceZero);
            this.tabPage1.Controls.Add(this.chkUpdateStockCostZero);
            this.tabPage1.Controls.Add(this.chkUpdateStockPrice);
            this.tabPage1.Controls.Add(this.chkUpdateTransCost);
            this.tabPage1.Controls.Add(this.chkUpdateStockCost);
            this.tabPage1.Controls.Add(this.chkLstTransType);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(5);
            this.tabPage1.Size = new System.Drawing.Size(616, 269);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cost";
            // 
            // btnUpdateCost
            // 
            this.btnUpdateCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateCost.Location = new System.Drawing.Point(290, 207);
            this.btnUpdateCost.Name = "btnUpdateCost";
            this.btnUpdateCost.Size = new System.Drawing.Size(100, 30);
            this.btnUpdateCost.TabIndex = 4;
            this.btnUpdateCost.Text = "&Update";
            this.btnUpdateCost.UseVisualStyleBackColor = true;
            this.btnUpdateCost.Click += new System.EventHandler(this.btnUpdateCost_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.chkUpdateMRPPurchase);
            this.tabPage2.Controls.Add(this.chkUpdateItemSupplier);
            this.tabPage2.Controls.Add(this.chkUpdateBatchSupplierPurchase);
            this.tabPage2.Controls.Add(this.btnUpdateOthers);
            this.tabPage2.Controls.Add(this.chkUpdateBatchSupplier);
            this.tabPage2.Controls.Add(this.chkUpdateMasterCost);
            this.tabPage2.Controls.Add(this.chkUpdateUnit);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(616, 269);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Others";
            // 
            // btnUpdateOthers
            // 
            this.btnUpdateOthers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateOthers.Location = new System.Drawing.Point(480, 20);
            this.btnUpdateOthers.Name = "btnUpdateOthers";
            this.btnUpdateOthers.Size = new System.Drawing.Size(100, 30);
            this.btnUpdateOthers.TabIndex = 5;
            this.btnUpdateOthers.Text = "&Update";
            this.btnUpdateOthers.UseVisualStyleBackColor = true;
            this.btnUpdateOthers.Click += new System.EventHandler(this.btnUpdateOthers_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.chkUpdateUnitBatchRate);
            this.tabPage3.Controls.Add(this.chkUpdateInwardPrice);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.btnUpdatePrice);
            this.tabPage3.Controls.Add(this.cboPriceType);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(616, 269);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Price";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Select Price Type";
            // 
            // btnUpdatePrice
            // 
            this.btnUpdatePrice.Location = new System.Drawing.Point(20, 220);
            this.btnUpdatePrice.Name = "btnUpdatePrice";
            this.btnUpdatePrice.Size = new System.Drawing.Size(100, 30);
            this.btnUpdatePrice.TabIndex = 3;
            this.btnUpdatePrice.Text = "Update";
            this.btnUpdatePrice.UseVisualStyleBackColor = true;
            this.btnUpdatePrice.Click += new System.EventHandler(this.btnUpdatePrice_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.cboNetRateType);
            this.tabPage4.Controls.Add(this.chkLstTransNetRate);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.btnUpdateNetRate);
            this.tabPage4.Controls.Add(this.mskDateStop);
            this.tabPage4.Controls.Add(this.mskDateStart);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(5);
            this.tabPage4.Size = new System.Drawing.Size(616, 269);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Net Rate";
            // 
            // chkLstTransNetRate
            // 
            this.chkLstTransNetRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkLstTransNetRate.FormattingEnabled = true;
            this.chkLstTransNetRate.Location = new System.Drawing.Point(5, 5);
            this.chkLstTransNetRate.Margin = new System.Windows.Forms.Padding(10);
            this.chkLstTransNetRate.Name = "chkLstTransNetRate";
            this.chkLstTransNetRate.Size = new System.Drawing.Size(268, 259);
            this.chkLstTransNetRate.Sorted = true;
            this.chkLstTransNetRate.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(294, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 19);
            this.label6.TabIndex = 1;
            this.label6.Text = "Date";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(294, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 19);
            this.label7.TabIndex = 4;
            this.label7.Text = "Price";
            // 
            // btnUpdateNetRate
            // 
            this.btnUpdateNetRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateNetRate.Location = new System.Drawing.Point(481, 113);
            this.btnUpdateNetRate.Name = "btnUpdateNetRate";
            this.btnUpdateNetRate.Size = new System.Drawing.Size(100, 30);
            this.btnUpdateNetRate.TabIndex = 6;
            this.btnUpdateNetRate.Text = "&Update";
            this.btnUpdateNetRate.UseVisualStyleBackColor = true;
            this.btnUpdateNetRate.Click += new System.EventHandler(this.btnUpdateNetRate_Click);
            // 
            // chkUpdateStockPriceZero
            // 
            this.chkUpdateStockPriceZero.AutoSize = true;
            this.chkUpdateStockPriceZero.Location = new System.Drawing.Point(320, 125);
            this.chkUpdateStockPriceZero.Name = "chkUpdateStockPriceZero";
            this.chkUpdateStockPriceZero.Size = new System.Drawing.Size(286, 23);
            this.chkUpdateStockPriceZero.TabIndex = 0;
            this.chkUpdateStockPriceZero.Text = "Update Sales Price in Item Stock to Zero";
            this.chkUpdateStockPriceZero.UseVisualStyleBackColor = true;
            // 
            // chkUpdateStockCostZero
            // 
            this.chkUpdateStockCostZero.AutoSize = true;
            this.chkUpdateStockCostZero.Location = new System.Drawing.Point(320, 55);
            this.chkUpdateStockCostZero.Name = "chkUpdateStockCostZero";
            this.chkUpdateStockCostZero.Size = new System.Drawing.Size(245, 23);
            this.chkUpdateStockCostZero.TabIndex = 0;
            this.chkUpdateStockCostZero.Text = "Update Cost in Item Stock to Zero";
            this.chkUpdateStockCostZero.UseVisualStyleBackColor = true;
            // 
            // chkUpdateStockPrice
            // 
            this.chkUpdateStockPrice.AutoSize = true;
            this.chkUpdateStockPrice.Location = new System.Drawing.Point(290, 90);
            this.chkUpdateStockPrice.Name = "chkUpdateStockPrice";
            this.chkUpdateStockPrice.Size = new System.Drawing.Size(236, 23);
            this.chkUpdateStockPrice.TabIndex = 0;
            this.chkUpdateStockPrice.Text = "Update Sales Price in Item Stock";
            this.chkUpdateStockPrice.UseVisualStyleBackColor = true;
            // 
            // chkUpdateTransCost
            // 
            this.chkUpdateTransCost.AutoSize = true;
            this.chkUpdateTransCost.Location = new System.Drawing.Point(290, 160);
            this.chkUpdateTransCost.Name = "chkUpdateTransCost";
            this.chkUpdateTransCost.Size = new System.Drawing.Size(248, 23);
            this.chkUpdateTransCost.TabIndex = 3;
            this.chkUpdateTransCost.Text = "Update master cost in transaction";
            this.chkUpdateTransCost.UseVisualStyleBackColor = true;
            // 
            // chkUpdateStockCost
            // 
            this.chkUpdateStockCost.AutoSize = true;
            this.chkUpdateStockCost.Location = new System.Drawing.Point(290, 20);
            this.chkUpdateStockCost.Name = "chkUpdateStockCost";
            this.chkUpdateStockCost.Size = new System.Drawing.Size(242, 23);
            this.chkUpdateStockCost.TabIndex = 2;
            this.chkUpdateStockCost.Text = "Update master cost in item stock";
            this.tTipUpdate.SetToolTip(this.chkUpdateStockCost, "Update current master cost into item stock");
            this.chkUpdateStockCost.UseVisualStyleBackColor = true;
            // 
            // chkUpdateItemSupplier
            // 
            this.chkUpdateItemSupplier.AutoSize = true;
            this.chkUpdateItemSupplier.Location = new System.Drawing.Point(20, 180);
            this.chkUpdateItemSupplier.Name = "chkUpdateItemSupplier";
            this.chkUpdateItemSupplier.Size = new System.Drawing.Size(326, 23);
            this.chkUpdateItemSupplier.TabIndex = 4;
            this.chkUpdateItemSupplier.Text = "Update supplier in item master from Purchase";
            this.chkUpdateItemSupplier.UseVisualStyleBackColor = true;
            this.chkUpdateItemSupplier.CheckedChanged += new System.EventHandler(this.chkUpdateUnitBatchRate_CheckedChanged);
            // 
            // chkUpdateBatchSupplierPurchase
            // 
            this.chkUpdateBatchSupplierPurchase.AutoSize = true;
            this.chkUpdateBatchSupplierPurchase.Location = new System.Drawing.Point(20, 140);
            this.chkUpdateBatchSupplierPurchase.Name = "chkUpdateBatchSupplierPurchase";
            this.chkUpdateBatchSupplierPurchase.Size = new System.Drawing.Size(284, 23);
            this.chkUpdateBatchSupplierPurchase.TabIndex = 6;
            this.chkUpdateBatchSupplierPurchase.Text = "Update supplier in batch from Purchase";
            this.chkUpdateBatchSupplierPurchase.UseVisualStyleBackColor = true;
            // 
            // chkUpdateBatchSupplier
            // 
            this.chkUpdateBatchSupplier.AutoSize = true;
            this.chkUpdateBatchSupplier.Location = new System.Drawing.Point(20, 100);
            this.chkUpdateBatchSupplier.Name = "chkUpdateBatchSupplier";
            this.chkUpdateBatchSupplier.Size = new System.Drawing.Size(356, 23);
            this.chkUpdateBatchSupplier.TabIndex = 1;
            this.chkUpdateBatchSupplier.Text = "Update supplier in batch from Goods Receive Note";
            this.chkUpdateBatchSupplier.UseVisualStyleBackColor = true;
            // 
            // chkUpdateMasterCost
            // 
            this.chkUpdateMasterCost.AutoSize = true;
            this.chkUpdateMasterCost.Location = new System.Drawing.Point(20, 60);
            this.chkUpdateMasterCost.Name = "chkUpdateMasterCost";
            this.chkUpdateMasterCost.Size = new System.Drawing.Size(295, 23);
            this.chkUpdateMasterCost.TabIndex = 1;
            this.chkUpdateMasterCost.Text = "Update last purchase cost in item master";
            this.tTipUpdate.SetToolTip(this.chkUpdateMasterCost, "Update last purchase cost into item master");
            this.chkUpdateMasterCost.UseVisualStyleBackColor = true;
            // 
            // chkUpdateUnit
            // 
            this.chkUpdateUnit.AutoSize = true;
            this.chkUpdateUnit.Location = new System.Drawing.Point(20, 20);
            this.chkUpdateUnit.Name = "chkUpdateUnit";
            this.chkUpdateUnit.Size = new System.Drawing.Size(193, 23);
            this.chkUpdateUnit.TabIndex = 0;
            this.chkUpdateUnit.Text = "Update Unit in Item Stock";
            this.tTipUpdate.SetToolTip(this.chkUpdateUnit, "If UnitNumber in ItemStock is saved as zero, then this column can be updated from " +
                    "UnitNumberBasic from ItemMaster");
            this.chkUpdateUnit.UseVisualStyleBackColor = true;
            // 
            // chkUpdateUnitBatchRate
            // 
            this.chkUpdateUnitBatchRate.AutoSize = true;
            this.chkUpdateUnitBatchRate.Location = new System.Drawing.Point(20, 100);
            this.chkUpdateUnitBatchRate.Name = "chkUpdateUnitBatchRate";
            this.chkUpdateUnitBatchRate.Size = new System.Drawing.Size(343, 23);
            this.chkUpdateUnitBatchRate.TabIndex = 4;
            this.chkUpdateUnitBatchRate.Text = "Update and enable Unit and Batch for item rates";
            this.chkUpdateUnitBatchRate.UseVisualStyleBackColor = true;
            this.chkUpdateUnitBatchRate.CheckedChanged += new System.EventHandler(this.chkUpdateUnitBatchRate_CheckedChanged);
            // 
            // chkUpdateInwardPrice
            // 
            this.chkUpdateInwardPrice.AutoSize = true;
            this.chkUpdateInwardPrice.Location = new System.Drawing.Point(20, 20);
            this.chkUpdateInwardPrice.Name = "chkUpdateInwardPrice";
            this.chkUpdateInwardPrice.Size = new System.Drawing.Size(332, 23);
            this.chkUpdateInwardPrice.TabIndex = 0;
            this.chkUpdateInwardPrice.Text = "Update last updated sales price in item master";
            this.chkUpdateInwardPrice.UseVisualStyleBackColor = true;
            this.chkUpdateInwardPrice.CheckedChanged += new System.EventHandler(this.chkUpdateInwardPrice_CheckedChanged);
            // 
            // cboPriceType
            // 
            this.cboPriceType.DisplayMember = "PriceTypeName";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.EscapeDeselect = false;
            this.cboPriceType.FormattingEnabled = true;
            this.cboPriceType.Location = new System.Drawing.Point(173, 60);
            this.cboPriceType.MasterBasic = null;
            this.cboPriceType.MasterGroup = null;
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.Size = new System.Drawing.Size(200, 27);
            this.cboPriceType.TabIndex = 2;
            this.cboPriceType.ToolTipText = null;
            this.cboPriceType.ValueMember = "PriceTypeNumber";
            // 
            // cboNetRateType
            // 
            this.cboNetRateType.DisplayMember = "NameColumn";
            this.cboNetRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetRateType.EscapeDeselect = false;
            this.cboNetRateType.FormattingEnabled = true;
            this.cboNetRateType.Location = new System.Drawing.Point(371, 64);
            this.cboNetRateType.MasterBasic = null;
            this.cboNetRateType.MasterGroup = null;
            this.cboNetRateType.Name = "cboNetRateType";
            this.cboNetRateType.Size = new System.Drawing.Size(210, 27);
            this.cboNetRateType.TabIndex = 5;
            this.cboNetRateType.ToolTipText = null;
            this.cboNetRateType.ValueMember = "NumberColumn";
            // 
            // mskDateStop
            // 
            this.mskDateStop.BackColor = System.Drawing.SystemColors.Window;
            this.mskDateStop.Location = new System.Drawing.Point(481, 23);
            this.mskDateStop.Mask = "##/##/####";
            this.mskDateStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDateStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDateStop.Name = "mskDateStop";
            this.mskDateStop.Size = new System.Drawing.Size(100, 27);
            this.mskDateStop.TabIndex = 3;
            this.mskDateStop.TextEdited = false;
            this.mskDateStop.ValidationError = false;
            this.mskDateStop.ValidationText = null;
            // 
            // mskDateStart
            // 
            this.mskDateStart.BackColor = System.Drawing.SystemColors.Window;
            this.mskDateStart.Location = new System.Drawing.Point(371, 23);
            this.mskDateStart.Mask = "##/##/####";
            this.mskDateStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDateStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDateStart.Name = "mskDateStart";
            this.mskDateStart.Size = new System.Drawing.Size(100, 27);
            this.mskDateStart.TabIndex = 2;
            this.mskDateStart.TextEdited = false;
            this.mskDateStart.ValidationError = false;
            this.mskDateStart.ValidationText = null;
            // 
            // chkUpdateMRPPurchase
            // 
            this.chkUpdateMRPPurchase.AutoSize = true;
            this.chkUpdateMRPPurchase.Location = new System.Drawing.Point(20, 220);
            this.chkUpdateMRPPurchase.Name = "chkUpdateMRPPurchase";
            this.chkUpdateMRPPurchase.Size = new System.Drawing.Size(332, 23);
            this.chkUpdateMRPPurchase.TabIndex = 7;
            this.chkUpdateMRPPurchase.Text = "Update last MRP in item master from Purchase";
            this.tTipUpdate.SetToolTip(this.chkUpdateMRPPurchase, "Update last max retail price into item master from purchase");
            this.chkUpdateMRPPurchase.UseVisualStyleBackColor = true;
            // 
            // frmItemCostUpdation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 421);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemCostUpdation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Item Cost";
            this.Load += new System.EventHandler(this.frmStockRecalculation_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panFooter.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckedListBox chkLstTransType;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private UserControls.UIL.CheckBoxControl chkUpdateUnit;
        private System.Windows.Forms.ToolTip tTipUpdate;
        private System.Windows.Forms.Button btnUpdateCost;
        private UserControls.UIL.CheckBoxControl chkUpdateTransCost;
        private UserControls.UIL.CheckBoxControl chkUpdateStockCost;
        private UserControls.UIL.CheckBoxControl chkUpdateMasterCost;
        private System.Windows.Forms.Button btnUpdateOthers;
        private UserControls.UIL.CheckBoxControl chkUpdateStockPrice;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnUpdatePrice;
        private MasterTools.UIL.ComboControl cboPriceType;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.CheckBoxControl chkUpdateInwardPrice;
        private UserControls.UIL.CheckBoxControl chkUpdateBatchSupplier;
        private UserControls.UIL.CheckBoxControl chkUpdateStockCostZero;
        private UserControls.UIL.CheckBoxControl chkUpdateStockPriceZero;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnUpdateNetRate;
        private System.Windows.Forms.CheckedListBox chkLstTransNetRate;
        private UserControls.UIL.MaskedControl mskDateStop;
        private System.Windows.Forms.Label label6;
        private UserControls.UIL.MaskedControl mskDateStart;
        private System.Windows.Forms.Label label7;
        private MasterTools.UIL.ComboControl cboNetRateType;
        private UserControls.UIL.CheckBoxControl chkUpdateBatchSupplierPurchase;
        private UserControls.UIL.CheckBoxControl chkUpdateUnitBatchRate;
        private UserControls.UIL.CheckBoxControl chkUpdateItemSupplier;
        private UserControls.UIL.CheckBoxControl chkUpdateMRPPurchase;
    }
}
