namespace Inventory.UIL
{
    partial class frmItemCreationDetails
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            UserControls.UIL.DGVColumn dgvColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn4 = new UserControls.UIL.DGVColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemCreationDetails));
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tabItems = new System.Windows.Forms.TabControl();
            tabPageMain = new System.Windows.Forms.TabPage();
            txtItemBrand = new MasterTools.UIL.TextMaster();
            label52 = new System.Windows.Forms.Label();
            cboGSTRate = new UserControls.UIL.ComboControl();
            label40 = new System.Windows.Forms.Label();
            txtDescription = new UserControls.UIL.TextControl();
            txtItemRemarks = new UserControls.UIL.TextControl();
            label46 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            cboStatus = new MasterTools.UIL.ComboControl();
            cboUnits = new MasterTools.UIL.ComboControl();
            txtKFCRate = new UserControls.UIL.TextControl();
            txtAddCess = new UserControls.UIL.TextControl();
            tipMain = new System.Windows.Forms.ToolTip(components);
            label50 = new System.Windows.Forms.Label();
            txtCessRate = new UserControls.UIL.TextControl();
            label37 = new System.Windows.Forms.Label();
            txtSupplier = new MasterTools.UIL.TextMaster();
            label35 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            lblTaxRate = new System.Windows.Forms.Label();
            txtItemGroup = new MasterTools.UIL.TextMaster();
            label24 = new System.Windows.Forms.Label();
            txtHSNCode = new MasterTools.UIL.TextMaster();
            label6 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tabPagePrice = new System.Windows.Forms.TabPage();
            btnBatchPrice = new System.Windows.Forms.Button();
            cboCalculation = new UserControls.UIL.ComboControl();
            label7 = new System.Windows.Forms.Label();
            dgvItemPrice = new UserControls.UIL.DataGridControl();
            PriceTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PriceTypeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ProfitRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Incentive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Commission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            txtMarginRate = new UserControls.UIL.TextControl();
            txtCostRate = new UserControls.UIL.TextControl();
            txtPurchPrice = new UserControls.UIL.TextControl();
            txtCostAmount = new UserControls.UIL.TextControl();
            txtMarginAmount = new UserControls.UIL.TextControl();
            txtPriceGroup = new MasterTools.UIL.TextMaster();
            tabPageUnits = new System.Windows.Forms.TabPage();
            cboLegalBasicUnit = new UserControls.UIL.ComboControl();
            cboLegalUnitName = new UserControls.UIL.ComboControl();
            txtLegalBasicSize = new UserControls.UIL.TextControl();
            txtLegalQuantity = new UserControls.UIL.TextControl();
            btnEditUnit = new System.Windows.Forms.Button();
            cboEditUnit = new MasterTools.UIL.ComboControl();
            lblEditUnit = new System.Windows.Forms.Label();
            chkEditUnit = new UserControls.UIL.CheckBoxControl();
            egcItems = new UserControls.UIL.EntryGridControl();
            txtQtyVolume = new UserControls.UIL.TextControl();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            tabPageSettings = new System.Windows.Forms.TabPage();
            txtItemLocation = new UserControls.UIL.TextControl();
            label51 = new System.Windows.Forms.Label();
            txtConsume = new UserControls.UIL.TextControl();
            txtExpiryDays = new UserControls.UIL.TextControl();
            label49 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtExpiryDate = new UserControls.UIL.TextControl();
            label33 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            txtExpOthers = new UserControls.UIL.TextControl();
            txtExpSales = new UserControls.UIL.TextControl();
            txtQtyWastage = new UserControls.UIL.TextControl();
            txtExpPacking = new UserControls.UIL.TextControl();
            txtBatchCount = new UserControls.UIL.TextControl();
            txtPLUCode = new UserControls.UIL.TextControl();
            txtEANCode = new UserControls.UIL.TextControl();
            txtROStock = new UserControls.UIL.TextControl();
            txtPackCode = new UserControls.UIL.TextControl();
            txtMaxStock = new UserControls.UIL.TextControl();
            txtBARCode = new UserControls.UIL.TextControl();
            txtMinStock = new UserControls.UIL.TextControl();
            tabPageOthers = new System.Windows.Forms.TabPage();
            chkFinishedItem = new UserControls.UIL.CheckBoxControl();
            chkProductionItem = new UserControls.UIL.CheckBoxControl();
            chkRawItem = new UserControls.UIL.CheckBoxControl();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            txtItemNumber = new UserControls.UIL.TextControl();
            cboSeries = new UserControls.UIL.ComboControl();
            label41 = new System.Windows.Forms.Label();
            txtPriceOpening = new UserControls.UIL.TextControl();
            txtCostOpening = new UserControls.UIL.TextControl();
            txtStockOpening = new UserControls.UIL.TextControl();
            label39 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            txtCategory = new MasterTools.UIL.TextMaster();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            txtBarCodeName = new UserControls.UIL.TextControl();
            txtPrintName = new UserControls.UIL.TextControl();
            label34 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            txtManufacture = new MasterTools.UIL.TextMaster();
            label8 = new System.Windows.Forms.Label();
            tabPageOptions = new System.Windows.Forms.TabPage();
            btnImgRemove = new System.Windows.Forms.Button();
            btnImgAdd = new System.Windows.Forms.Button();
            picMember = new System.Windows.Forms.PictureBox();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            tsmLetterCasing = new System.Windows.Forms.ToolStripMenuItem();
            tsmCaseSentence = new System.Windows.Forms.ToolStripMenuItem();
            tsmCaseLower = new System.Windows.Forms.ToolStripMenuItem();
            tsmCaseUpper = new System.Windows.Forms.ToolStripMenuItem();
            tsmCaseTitle = new System.Windows.Forms.ToolStripMenuItem();
            chkMRPGreater = new UserControls.UIL.CheckBoxControl();
            chkMOPLess = new UserControls.UIL.CheckBoxControl();
            chkBatchEnabled = new UserControls.UIL.CheckBoxControl();
            chkStockPoint = new UserControls.UIL.CheckBoxControl();
            chkZeroStock = new UserControls.UIL.CheckBoxControl();
            chkCostLess = new UserControls.UIL.CheckBoxControl();
            txtItemCode = new UserControls.UIL.TextControl();
            txtItemName = new UserControls.UIL.TextControl();
            tsMain = new System.Windows.Forms.ToolStrip();
            tsbNew = new System.Windows.Forms.ToolStripButton();
            tsbSave = new System.Windows.Forms.ToolStripButton();
            tsbFind = new System.Windows.Forms.ToolStripButton();
            tsbDelete = new System.Windows.Forms.ToolStripButton();
            tabItems.SuspendLayout();
            tabPageMain.SuspendLayout();
            tabPagePrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvItemPrice).BeginInit();
            tabPageUnits.SuspendLayout();
            tabPageSettings.SuspendLayout();
            tabPageOthers.SuspendLayout();
            tabPageOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picMember).BeginInit();
            menuStrip1.SuspendLayout();
            tsMain.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.SystemColors.Control;
            label1.Font = new System.Drawing.Font("Calibri", 12F);
            label1.Location = new System.Drawing.Point(10, 69);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(75, 19);
            label1.TabIndex = 0;
            label1.Text = "Item &Code";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Underline);
            label2.Location = new System.Drawing.Point(10, 109);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(80, 19);
            label2.TabIndex = 2;
            label2.Text = "Item Name";
            // 
            // tabItems
            // 
            tabItems.Controls.Add(tabPageMain);
            tabItems.Controls.Add(tabPagePrice);
            tabItems.Controls.Add(tabPageUnits);
            tabItems.Controls.Add(tabPageSettings);
            tabItems.Controls.Add(tabPageOthers);
            tabItems.Controls.Add(tabPageOptions);
            tabItems.Dock = System.Windows.Forms.DockStyle.Bottom;
            tabItems.ItemSize = new System.Drawing.Size(100, 24);
            tabItems.Location = new System.Drawing.Point(0, 191);
            tabItems.Name = "tabItems";
            tabItems.SelectedIndex = 0;
            tabItems.Size = new System.Drawing.Size(840, 400);
            tabItems.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabItems.TabIndex = 4;
            // 
            // tabPageMain
            // 
            tabPageMain.BackColor = System.Drawing.SystemColors.Control;
            tabPageMain.Controls.Add(txtItemBrand);
            tabPageMain.Controls.Add(label52);
            tabPageMain.Controls.Add(cboGSTRate);
            tabPageMain.Controls.Add(label40);
            tabPageMain.Controls.Add(txtDescription);
            tabPageMain.Controls.Add(txtItemRemarks);
            tabPageMain.Controls.Add(label46);
            tabPageMain.Controls.Add(label38);
            tabPageMain.Controls.Add(cboStatus);
            tabPageMain.Controls.Add(cboUnits);
            tabPageMain.Controls.Add(txtKFCRate);
            tabPageMain.Controls.Add(txtAddCess);
            tabPageMain.Controls.Add(txtCessRate);
            tabPageMain.Controls.Add(label37);
            tabPageMain.Controls.Add(txtSupplier);
            tabPageMain.Controls.Add(label50);
            tabPageMain.Controls.Add(label35);
            tabPageMain.Controls.Add(label5);
            tabPageMain.Controls.Add(lblTaxRate);
            tabPageMain.Controls.Add(txtItemGroup);
            tabPageMain.Controls.Add(label24);
            tabPageMain.Controls.Add(txtHSNCode);
            tabPageMain.Controls.Add(label6);
            tabPageMain.Controls.Add(label3);
            tabPageMain.Location = new System.Drawing.Point(4, 28);
            tabPageMain.Name = "tabPageMain";
            tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            tabPageMain.Size = new System.Drawing.Size(832, 368);
            tabPageMain.TabIndex = 0;
            tabPageMain.Text = "Main";
            // 
            // txtItemBrand
            // 
            txtItemBrand.CreateButton = true;
            txtItemBrand.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemBrand.Location = new System.Drawing.Point(120, 205);
            txtItemBrand.Margin = new System.Windows.Forms.Padding(4);
            txtItemBrand.MasterBasic = null;
            txtItemBrand.MasterDetail = null;
            txtItemBrand.MasterGroup = null;
            txtItemBrand.Name = "txtItemBrand";
            txtItemBrand.NameColumn = "";
            txtItemBrand.NumberColumn = 0L;
            txtItemBrand.SearchButton = true;
            txtItemBrand.Size = new System.Drawing.Size(320, 27);
            txtItemBrand.StatusLabel = null;
            txtItemBrand.TabIndex = 9;
            txtItemBrand.TabStop = false;
            txtItemBrand.Tag = "0";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.BackColor = System.Drawing.SystemColors.Control;
            label52.Font = new System.Drawing.Font("Calibri", 12F);
            label52.Location = new System.Drawing.Point(15, 209);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(80, 19);
            label52.TabIndex = 8;
            label52.Text = "Item Brand";
            // 
            // cboGSTRate
            // 
            cboGSTRate.DisplayMember = "NameColumn";
            cboGSTRate.EscapeDeselect = false;
            cboGSTRate.FormattingEnabled = true;
            cboGSTRate.Items.AddRange(new object[] { "0", "1", "5", "12", "18", "28" });
            cboGSTRate.Location = new System.Drawing.Point(535, 70);
            cboGSTRate.Name = "cboGSTRate";
            cboGSTRate.Size = new System.Drawing.Size(100, 27);
            cboGSTRate.TabIndex = 17;
            cboGSTRate.ToolTipText = null;
            cboGSTRate.ValueMember = "NumberColumn";
            cboGSTRate.KeyDown += cboGSTRate_KeyDown;
            cboGSTRate.Validating += cboGSTRate_Validating;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Calibri", 12F);
            label40.Location = new System.Drawing.Point(14, 119);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(81, 19);
            label40.TabIndex = 4;
            label40.Text = "Item Group";
            // 
            // txtDescription
            // 
            txtDescription.CalculateFormula = false;
            txtDescription.Font = new System.Drawing.Font("Calibri", 12F);
            txtDescription.HelpText = null;
            txtDescription.LabelText = null;
            txtDescription.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtDescription.Location = new System.Drawing.Point(120, 296);
            txtDescription.MaxLength = 250;
            txtDescription.Name = "txtDescription";
            txtDescription.RupeeFormat = false;
            txtDescription.SelectOnFocus = false;
            txtDescription.Size = new System.Drawing.Size(320, 27);
            txtDescription.StatusLabel = null;
            txtDescription.TabIndex = 13;
            txtDescription.TextAtFocus = "";
            txtDescription.TextEdited = false;
            txtDescription.ToolTipDuration = 0;
            txtDescription.ToolTipText = null;
            txtDescription.ValidationText = null;
            txtDescription.ValidationTitle = null;
            // 
            // txtItemRemarks
            // 
            txtItemRemarks.CalculateFormula = false;
            txtItemRemarks.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemRemarks.HelpText = null;
            txtItemRemarks.LabelText = null;
            txtItemRemarks.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemRemarks.Location = new System.Drawing.Point(120, 251);
            txtItemRemarks.MaxLength = 100;
            txtItemRemarks.Name = "txtItemRemarks";
            txtItemRemarks.RupeeFormat = false;
            txtItemRemarks.SelectOnFocus = false;
            txtItemRemarks.Size = new System.Drawing.Size(320, 27);
            txtItemRemarks.StatusLabel = null;
            txtItemRemarks.TabIndex = 11;
            txtItemRemarks.TextAtFocus = "";
            txtItemRemarks.TextEdited = false;
            txtItemRemarks.ToolTipDuration = 0;
            txtItemRemarks.ToolTipText = null;
            txtItemRemarks.ValidationText = null;
            txtItemRemarks.ValidationTitle = null;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.BackColor = System.Drawing.SystemColors.Control;
            label46.Font = new System.Drawing.Font("Calibri", 12F);
            label46.Location = new System.Drawing.Point(15, 300);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(83, 19);
            label46.TabIndex = 12;
            label46.Text = "Description";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.BackColor = System.Drawing.SystemColors.Control;
            label38.Font = new System.Drawing.Font("Calibri", 12F);
            label38.Location = new System.Drawing.Point(15, 255);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(98, 19);
            label38.TabIndex = 10;
            label38.Text = "Item Remarks";
            // 
            // cboStatus
            // 
            cboStatus.DisplayMember = "NameColumn";
            cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboStatus.EscapeDeselect = false;
            cboStatus.FormattingEnabled = true;
            cboStatus.Location = new System.Drawing.Point(535, 25);
            cboStatus.MasterBasic = null;
            cboStatus.MasterGroup = null;
            cboStatus.Name = "cboStatus";
            cboStatus.Size = new System.Drawing.Size(100, 27);
            cboStatus.TabIndex = 15;
            cboStatus.ToolTipText = null;
            cboStatus.ValueMember = "NumberColumn";
            // 
            // cboUnits
            // 
            cboUnits.DisplayMember = "NameColumn";
            cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboUnits.EscapeDeselect = false;
            cboUnits.FormattingEnabled = true;
            cboUnits.Location = new System.Drawing.Point(120, 25);
            cboUnits.MasterBasic = null;
            cboUnits.MasterGroup = null;
            cboUnits.Name = "cboUnits";
            cboUnits.Size = new System.Drawing.Size(152, 27);
            cboUnits.TabIndex = 1;
            cboUnits.ToolTipText = null;
            cboUnits.ValueMember = "NumberColumn";
            // 
            // txtKFCRate
            // 
            txtKFCRate.CalculateFormula = false;
            txtKFCRate.Font = new System.Drawing.Font("Calibri", 12F);
            txtKFCRate.HelpText = null;
            txtKFCRate.LabelText = null;
            txtKFCRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtKFCRate.Location = new System.Drawing.Point(535, 205);
            txtKFCRate.Name = "txtKFCRate";
            txtKFCRate.RupeeFormat = true;
            txtKFCRate.SelectOnFocus = false;
            txtKFCRate.Size = new System.Drawing.Size(100, 27);
            txtKFCRate.StatusLabel = null;
            txtKFCRate.TabIndex = 23;
            txtKFCRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtKFCRate.TextAtFocus = "";
            txtKFCRate.TextEdited = false;
            txtKFCRate.ToolTipDuration = 0;
            txtKFCRate.ToolTipText = null;
            txtKFCRate.ValidationText = null;
            txtKFCRate.ValidationTitle = null;
            // 
            // txtAddCess
            // 
            txtAddCess.CalculateFormula = false;
            txtAddCess.Font = new System.Drawing.Font("Calibri", 12F);
            txtAddCess.HelpText = null;
            txtAddCess.LabelText = null;
            txtAddCess.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtAddCess.Location = new System.Drawing.Point(555, 160);
            txtAddCess.Name = "txtAddCess";
            txtAddCess.RupeeFormat = true;
            txtAddCess.SelectOnFocus = false;
            txtAddCess.Size = new System.Drawing.Size(80, 27);
            txtAddCess.StatusLabel = null;
            txtAddCess.TabIndex = 21;
            txtAddCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtAddCess.TextAtFocus = "";
            txtAddCess.TextEdited = false;
            tipMain.SetToolTip(txtAddCess, "Additional Cess Amount");
            txtAddCess.ToolTipDuration = 0;
            txtAddCess.ToolTipText = tipMain;
            txtAddCess.ValidationText = null;
            txtAddCess.ValidationTitle = null;
            // 
            // tipMain
            // 
            tipMain.AutoPopDelay = 1000;
            tipMain.InitialDelay = 500;
            tipMain.IsBalloon = true;
            tipMain.ReshowDelay = 100;
            tipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            tipMain.ToolTipTitle = "Item Master";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.BackColor = System.Drawing.SystemColors.Control;
            label50.Font = new System.Drawing.Font("Calibri", 12F);
            label50.Location = new System.Drawing.Point(475, 164);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(73, 19);
            label50.TabIndex = 20;
            label50.Text = "Adnl Cess";
            tipMain.SetToolTip(label50, "Additional Cess Amount");
            // 
            // txtCessRate
            // 
            txtCessRate.CalculateFormula = false;
            txtCessRate.Font = new System.Drawing.Font("Calibri", 12F);
            txtCessRate.HelpText = null;
            txtCessRate.LabelText = null;
            txtCessRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtCessRate.Location = new System.Drawing.Point(535, 115);
            txtCessRate.Name = "txtCessRate";
            txtCessRate.RupeeFormat = true;
            txtCessRate.SelectOnFocus = false;
            txtCessRate.Size = new System.Drawing.Size(100, 27);
            txtCessRate.StatusLabel = null;
            txtCessRate.TabIndex = 19;
            txtCessRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtCessRate.TextAtFocus = "";
            txtCessRate.TextEdited = false;
            txtCessRate.ToolTipDuration = 0;
            txtCessRate.ToolTipText = null;
            txtCessRate.ValidationText = null;
            txtCessRate.ValidationTitle = null;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.BackColor = System.Drawing.SystemColors.Control;
            label37.Font = new System.Drawing.Font("Calibri", 12F);
            label37.Location = new System.Drawing.Point(475, 209);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(48, 19);
            label37.TabIndex = 22;
            label37.Text = "KFC %";
            // 
            // txtSupplier
            // 
            txtSupplier.CreateButton = true;
            txtSupplier.Font = new System.Drawing.Font("Calibri", 12F);
            txtSupplier.Location = new System.Drawing.Point(120, 160);
            txtSupplier.Margin = new System.Windows.Forms.Padding(4);
            txtSupplier.MasterBasic = null;
            txtSupplier.MasterDetail = null;
            txtSupplier.MasterGroup = null;
            txtSupplier.Name = "txtSupplier";
            txtSupplier.NameColumn = "";
            txtSupplier.NumberColumn = 0L;
            txtSupplier.SearchButton = true;
            txtSupplier.Size = new System.Drawing.Size(320, 27);
            txtSupplier.StatusLabel = null;
            txtSupplier.TabIndex = 7;
            txtSupplier.TabStop = false;
            txtSupplier.Tag = "0";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.BackColor = System.Drawing.SystemColors.Control;
            label35.Font = new System.Drawing.Font("Calibri", 12F);
            label35.Location = new System.Drawing.Point(15, 164);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(94, 19);
            label35.TabIndex = 6;
            label35.Text = "Item Supplier";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.SystemColors.Control;
            label5.Font = new System.Drawing.Font("Calibri", 12F);
            label5.Location = new System.Drawing.Point(475, 119);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(55, 19);
            label5.TabIndex = 18;
            label5.Text = "Cess %";
            // 
            // lblTaxRate
            // 
            lblTaxRate.AutoSize = true;
            lblTaxRate.BackColor = System.Drawing.SystemColors.Control;
            lblTaxRate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Underline);
            lblTaxRate.Location = new System.Drawing.Point(475, 74);
            lblTaxRate.Name = "lblTaxRate";
            lblTaxRate.Size = new System.Drawing.Size(49, 19);
            lblTaxRate.TabIndex = 16;
            lblTaxRate.Text = "GST %";
            // 
            // txtItemGroup
            // 
            txtItemGroup.CreateButton = true;
            txtItemGroup.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemGroup.Location = new System.Drawing.Point(120, 115);
            txtItemGroup.Margin = new System.Windows.Forms.Padding(4);
            txtItemGroup.MasterBasic = null;
            txtItemGroup.MasterDetail = null;
            txtItemGroup.MasterGroup = null;
            txtItemGroup.Name = "txtItemGroup";
            txtItemGroup.NameColumn = "";
            txtItemGroup.NumberColumn = 0L;
            txtItemGroup.SearchButton = true;
            txtItemGroup.Size = new System.Drawing.Size(320, 27);
            txtItemGroup.StatusLabel = null;
            txtItemGroup.TabIndex = 5;
            txtItemGroup.Tag = "0";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.BackColor = System.Drawing.SystemColors.Control;
            label24.Font = new System.Drawing.Font("Calibri", 12F);
            label24.Location = new System.Drawing.Point(475, 29);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(49, 19);
            label24.TabIndex = 14;
            label24.Text = "Status";
            // 
            // txtHSNCode
            // 
            txtHSNCode.CreateButton = true;
            txtHSNCode.Font = new System.Drawing.Font("Calibri", 12F);
            txtHSNCode.Location = new System.Drawing.Point(120, 70);
            txtHSNCode.Margin = new System.Windows.Forms.Padding(4);
            txtHSNCode.MasterBasic = null;
            txtHSNCode.MasterDetail = null;
            txtHSNCode.MasterGroup = null;
            txtHSNCode.Name = "txtHSNCode";
            txtHSNCode.NameColumn = "";
            txtHSNCode.NumberColumn = 0L;
            txtHSNCode.SearchButton = true;
            txtHSNCode.Size = new System.Drawing.Size(320, 27);
            txtHSNCode.StatusLabel = null;
            txtHSNCode.TabIndex = 3;
            txtHSNCode.Tag = "0";
            txtHSNCode.ItemSelected += txtHSNCode_ItemSelected;
            txtHSNCode.Validating += txtHSNCode_Validating;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.SystemColors.Control;
            label6.Font = new System.Drawing.Font("Calibri", 12F);
            label6.Location = new System.Drawing.Point(14, 29);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(75, 19);
            label6.TabIndex = 0;
            label6.Text = "Basic Unit";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.SystemColors.Control;
            label3.Font = new System.Drawing.Font("Calibri", 12F);
            label3.Location = new System.Drawing.Point(14, 74);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(73, 19);
            label3.TabIndex = 2;
            label3.Text = "HSN Code";
            // 
            // tabPagePrice
            // 
            tabPagePrice.BackColor = System.Drawing.SystemColors.Control;
            tabPagePrice.Controls.Add(btnBatchPrice);
            tabPagePrice.Controls.Add(cboCalculation);
            tabPagePrice.Controls.Add(label7);
            tabPagePrice.Controls.Add(dgvItemPrice);
            tabPagePrice.Controls.Add(label14);
            tabPagePrice.Controls.Add(label13);
            tabPagePrice.Controls.Add(label12);
            tabPagePrice.Controls.Add(label25);
            tabPagePrice.Controls.Add(txtMarginRate);
            tabPagePrice.Controls.Add(txtCostRate);
            tabPagePrice.Controls.Add(txtPurchPrice);
            tabPagePrice.Controls.Add(txtCostAmount);
            tabPagePrice.Controls.Add(txtMarginAmount);
            tabPagePrice.Controls.Add(txtPriceGroup);
            tabPagePrice.Location = new System.Drawing.Point(4, 28);
            tabPagePrice.Name = "tabPagePrice";
            tabPagePrice.Padding = new System.Windows.Forms.Padding(3);
            tabPagePrice.Size = new System.Drawing.Size(832, 368);
            tabPagePrice.TabIndex = 2;
            tabPagePrice.Text = "Price";
            tabPagePrice.Enter += tabPagePrice_Enter;
            // 
            // btnBatchPrice
            // 
            btnBatchPrice.Location = new System.Drawing.Point(468, 19);
            btnBatchPrice.Name = "btnBatchPrice";
            btnBatchPrice.Size = new System.Drawing.Size(100, 29);
            btnBatchPrice.TabIndex = 13;
            btnBatchPrice.Text = "Batch Price";
            btnBatchPrice.UseVisualStyleBackColor = true;
            btnBatchPrice.Click += btnBatchPrice_Click;
            // 
            // cboCalculation
            // 
            cboCalculation.DisplayMember = "NameColumn";
            cboCalculation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCalculation.EscapeDeselect = false;
            cboCalculation.FormattingEnabled = true;
            cboCalculation.Location = new System.Drawing.Point(415, 62);
            cboCalculation.Name = "cboCalculation";
            cboCalculation.Size = new System.Drawing.Size(153, 27);
            cboCalculation.TabIndex = 12;
            cboCalculation.TabStop = false;
            cboCalculation.ToolTipText = null;
            cboCalculation.ValueMember = "NumberColumn";
            cboCalculation.SelectionChangeCommitted += cboCalculation_SelectionChangeCommitted;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.SystemColors.Control;
            label7.Font = new System.Drawing.Font("Calibri", 12F);
            label7.Location = new System.Drawing.Point(305, 66);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(82, 19);
            label7.TabIndex = 11;
            label7.Text = "Calculation";
            // 
            // dgvItemPrice
            // 
            dgvItemPrice.AllowUserToAddRows = false;
            dgvItemPrice.BackgroundColor = System.Drawing.SystemColors.Control;
            dgvItemPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvItemPrice.CellNewValue = null;
            dgvItemPrice.CellOldValue = null;
            dgvItemPrice.CellValidColumn = 0;
            dgvItemPrice.CellValidResult = false;
            dgvItemPrice.ColumnHeadersHeight = 32;
            dgvItemPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { PriceTypeName, PriceTypeNumber, SalesPrice, ProfitRate, Discount, Incentive, Commission });
            dgvItemPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            dgvItemPrice.GridColumns = null;
            dgvItemPrice.Location = new System.Drawing.Point(3, 149);
            dgvItemPrice.LookupCancel = false;
            dgvItemPrice.LookupValidation = 0;
            dgvItemPrice.Name = "dgvItemPrice";
            dgvItemPrice.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F);
            dgvItemPrice.RowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvItemPrice.RowTemplate.Height = 30;
            dgvItemPrice.RowValueChanged = false;
            dgvItemPrice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgvItemPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgvItemPrice.Size = new System.Drawing.Size(826, 216);
            dgvItemPrice.TabIndex = 10;
            dgvItemPrice.CellEndEdit += dgvItemPrice_CellEndEdit;
            // 
            // PriceTypeName
            // 
            PriceTypeName.DataPropertyName = "PriceTypeCaption";
            PriceTypeName.Frozen = true;
            PriceTypeName.HeaderText = "Price Type";
            PriceTypeName.Name = "PriceTypeName";
            PriceTypeName.ReadOnly = true;
            PriceTypeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            PriceTypeName.Width = 150;
            // 
            // PriceTypeNumber
            // 
            PriceTypeNumber.DataPropertyName = "PriceTypeNumber";
            PriceTypeNumber.Frozen = true;
            PriceTypeNumber.HeaderText = "PriceTypeNumber";
            PriceTypeNumber.Name = "PriceTypeNumber";
            PriceTypeNumber.ReadOnly = true;
            PriceTypeNumber.Visible = false;
            // 
            // SalesPrice
            // 
            SalesPrice.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            SalesPrice.DefaultCellStyle = dataGridViewCellStyle2;
            SalesPrice.Frozen = true;
            SalesPrice.HeaderText = "Sales Price";
            SalesPrice.Name = "SalesPrice";
            SalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            SalesPrice.Width = 120;
            // 
            // ProfitRate
            // 
            ProfitRate.DataPropertyName = "ProfitRate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            ProfitRate.DefaultCellStyle = dataGridViewCellStyle3;
            ProfitRate.HeaderText = "Profit%";
            ProfitRate.Name = "ProfitRate";
            ProfitRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ProfitRate.Width = 70;
            // 
            // Discount
            // 
            Discount.DataPropertyName = "Discount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            Discount.DefaultCellStyle = dataGridViewCellStyle4;
            Discount.HeaderText = "Disc%";
            Discount.Name = "Discount";
            Discount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Discount.Width = 70;
            // 
            // Incentive
            // 
            Incentive.DataPropertyName = "Incentive";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            Incentive.DefaultCellStyle = dataGridViewCellStyle5;
            Incentive.HeaderText = "Incentive%";
            Incentive.Name = "Incentive";
            Incentive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Commission
            // 
            Commission.DataPropertyName = "Commission";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            Commission.DefaultCellStyle = dataGridViewCellStyle6;
            Commission.HeaderText = "Commission%";
            Commission.Name = "Commission";
            Commission.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Commission.Width = 110;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.SystemColors.Control;
            label14.Font = new System.Drawing.Font("Calibri", 12F);
            label14.Location = new System.Drawing.Point(14, 65);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(104, 19);
            label14.TabIndex = 2;
            label14.Text = "Purchase Price";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.SystemColors.Control;
            label13.Font = new System.Drawing.Font("Calibri", 12F);
            label13.Location = new System.Drawing.Point(305, 103);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(91, 19);
            label13.TabIndex = 7;
            label13.Text = "Price Margin";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.SystemColors.Control;
            label12.Font = new System.Drawing.Font("Calibri", 12F);
            label12.Location = new System.Drawing.Point(15, 103);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(101, 19);
            label12.TabIndex = 4;
            label12.Text = "Purchase Cost";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.BackColor = System.Drawing.SystemColors.Control;
            label25.Font = new System.Drawing.Font("Calibri", 12F);
            label25.Location = new System.Drawing.Point(14, 25);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(84, 19);
            label25.TabIndex = 0;
            label25.Text = "Price Group";
            // 
            // txtMarginRate
            // 
            txtMarginRate.CalculateFormula = false;
            txtMarginRate.Font = new System.Drawing.Font("Calibri", 12F);
            txtMarginRate.HelpText = null;
            txtMarginRate.LabelText = null;
            txtMarginRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtMarginRate.Location = new System.Drawing.Point(415, 99);
            txtMarginRate.Name = "txtMarginRate";
            txtMarginRate.ReadOnly = true;
            txtMarginRate.RupeeFormat = false;
            txtMarginRate.SelectOnFocus = false;
            txtMarginRate.Size = new System.Drawing.Size(50, 27);
            txtMarginRate.StatusLabel = null;
            txtMarginRate.TabIndex = 8;
            txtMarginRate.TabStop = false;
            txtMarginRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMarginRate.TextAtFocus = "";
            txtMarginRate.TextEdited = false;
            txtMarginRate.ToolTipDuration = 0;
            txtMarginRate.ToolTipText = null;
            txtMarginRate.ValidationText = null;
            txtMarginRate.ValidationTitle = null;
            // 
            // txtCostRate
            // 
            txtCostRate.CalculateFormula = false;
            txtCostRate.Font = new System.Drawing.Font("Calibri", 12F);
            txtCostRate.HelpText = null;
            txtCostRate.LabelText = null;
            txtCostRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtCostRate.Location = new System.Drawing.Point(126, 99);
            txtCostRate.Name = "txtCostRate";
            txtCostRate.RupeeFormat = false;
            txtCostRate.SelectOnFocus = false;
            txtCostRate.Size = new System.Drawing.Size(50, 27);
            txtCostRate.StatusLabel = null;
            txtCostRate.TabIndex = 5;
            txtCostRate.TabStop = false;
            txtCostRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtCostRate.TextAtFocus = "";
            txtCostRate.TextEdited = false;
            txtCostRate.ToolTipDuration = 0;
            txtCostRate.ToolTipText = null;
            txtCostRate.ValidationText = null;
            txtCostRate.ValidationTitle = null;
            txtCostRate.Validated += txtCostRate_Validated;
            // 
            // txtPurchPrice
            // 
            txtPurchPrice.CalculateFormula = false;
            txtPurchPrice.Font = new System.Drawing.Font("Calibri", 12F);
            txtPurchPrice.HelpText = null;
            txtPurchPrice.LabelText = null;
            txtPurchPrice.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtPurchPrice.Location = new System.Drawing.Point(125, 61);
            txtPurchPrice.Name = "txtPurchPrice";
            txtPurchPrice.RupeeFormat = true;
            txtPurchPrice.SelectOnFocus = false;
            txtPurchPrice.Size = new System.Drawing.Size(100, 27);
            txtPurchPrice.StatusLabel = null;
            txtPurchPrice.TabIndex = 3;
            txtPurchPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtPurchPrice.TextAtFocus = "";
            txtPurchPrice.TextEdited = false;
            txtPurchPrice.ToolTipDuration = 0;
            txtPurchPrice.ToolTipText = null;
            txtPurchPrice.ValidationText = null;
            txtPurchPrice.ValidationTitle = null;
            txtPurchPrice.Validated += txtPurchPrice_Validated;
            // 
            // txtCostAmount
            // 
            txtCostAmount.CalculateFormula = false;
            txtCostAmount.Font = new System.Drawing.Font("Calibri", 12F);
            txtCostAmount.HelpText = null;
            txtCostAmount.LabelText = null;
            txtCostAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtCostAmount.Location = new System.Drawing.Point(179, 99);
            txtCostAmount.Name = "txtCostAmount";
            txtCostAmount.RupeeFormat = true;
            txtCostAmount.SelectOnFocus = false;
            txtCostAmount.Size = new System.Drawing.Size(100, 27);
            txtCostAmount.StatusLabel = null;
            txtCostAmount.TabIndex = 6;
            txtCostAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtCostAmount.TextAtFocus = "";
            txtCostAmount.TextEdited = false;
            txtCostAmount.ToolTipDuration = 0;
            txtCostAmount.ToolTipText = null;
            txtCostAmount.ValidationText = null;
            txtCostAmount.ValidationTitle = null;
            txtCostAmount.Validated += txtCostAmount_Validated;
            // 
            // txtMarginAmount
            // 
            txtMarginAmount.CalculateFormula = false;
            txtMarginAmount.Font = new System.Drawing.Font("Calibri", 12F);
            txtMarginAmount.HelpText = null;
            txtMarginAmount.LabelText = null;
            txtMarginAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtMarginAmount.Location = new System.Drawing.Point(468, 99);
            txtMarginAmount.Name = "txtMarginAmount";
            txtMarginAmount.ReadOnly = true;
            txtMarginAmount.RupeeFormat = false;
            txtMarginAmount.SelectOnFocus = false;
            txtMarginAmount.Size = new System.Drawing.Size(100, 27);
            txtMarginAmount.StatusLabel = null;
            txtMarginAmount.TabIndex = 9;
            txtMarginAmount.TabStop = false;
            txtMarginAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMarginAmount.TextAtFocus = "";
            txtMarginAmount.TextEdited = false;
            txtMarginAmount.ToolTipDuration = 0;
            txtMarginAmount.ToolTipText = null;
            txtMarginAmount.ValidationText = null;
            txtMarginAmount.ValidationTitle = null;
            // 
            // txtPriceGroup
            // 
            txtPriceGroup.CreateButton = false;
            txtPriceGroup.Font = new System.Drawing.Font("Calibri", 12F);
            txtPriceGroup.Location = new System.Drawing.Point(125, 21);
            txtPriceGroup.Margin = new System.Windows.Forms.Padding(4);
            txtPriceGroup.MasterBasic = null;
            txtPriceGroup.MasterDetail = null;
            txtPriceGroup.MasterGroup = null;
            txtPriceGroup.Name = "txtPriceGroup";
            txtPriceGroup.NameColumn = "";
            txtPriceGroup.NumberColumn = 0L;
            txtPriceGroup.SearchButton = true;
            txtPriceGroup.Size = new System.Drawing.Size(300, 27);
            txtPriceGroup.StatusLabel = null;
            txtPriceGroup.TabIndex = 1;
            txtPriceGroup.Tag = "0";
            txtPriceGroup.ItemSelected += txtPriceGroup_ItemSelected;
            txtPriceGroup.Validated += txtPriceGroup_Validated;
            // 
            // tabPageUnits
            // 
            tabPageUnits.BackColor = System.Drawing.SystemColors.Control;
            tabPageUnits.Controls.Add(cboLegalBasicUnit);
            tabPageUnits.Controls.Add(cboLegalUnitName);
            tabPageUnits.Controls.Add(txtLegalBasicSize);
            tabPageUnits.Controls.Add(txtLegalQuantity);
            tabPageUnits.Controls.Add(btnEditUnit);
            tabPageUnits.Controls.Add(cboEditUnit);
            tabPageUnits.Controls.Add(lblEditUnit);
            tabPageUnits.Controls.Add(chkEditUnit);
            tabPageUnits.Controls.Add(egcItems);
            tabPageUnits.Controls.Add(txtQtyVolume);
            tabPageUnits.Controls.Add(label19);
            tabPageUnits.Controls.Add(label20);
            tabPageUnits.Controls.Add(label18);
            tabPageUnits.Location = new System.Drawing.Point(4, 28);
            tabPageUnits.Name = "tabPageUnits";
            tabPageUnits.Padding = new System.Windows.Forms.Padding(3);
            tabPageUnits.Size = new System.Drawing.Size(832, 368);
            tabPageUnits.TabIndex = 3;
            tabPageUnits.Text = "Units";
            // 
            // cboLegalBasicUnit
            // 
            cboLegalBasicUnit.DisplayMember = "NameColumn";
            cboLegalBasicUnit.EscapeDeselect = false;
            cboLegalBasicUnit.FormattingEnabled = true;
            cboLegalBasicUnit.Items.AddRange(new object[] { "gm", "ml" });
            cboLegalBasicUnit.Location = new System.Drawing.Point(185, 305);
            cboLegalBasicUnit.Name = "cboLegalBasicUnit";
            cboLegalBasicUnit.Size = new System.Drawing.Size(60, 27);
            cboLegalBasicUnit.TabIndex = 6;
            cboLegalBasicUnit.ToolTipText = null;
            cboLegalBasicUnit.ValueMember = "NumberColumn";
            // 
            // cboLegalUnitName
            // 
            cboLegalUnitName.DisplayMember = "NameColumn";
            cboLegalUnitName.EscapeDeselect = false;
            cboLegalUnitName.FormattingEnabled = true;
            cboLegalUnitName.Items.AddRange(new object[] { "Kg", "Ltr" });
            cboLegalUnitName.Location = new System.Drawing.Point(185, 255);
            cboLegalUnitName.Name = "cboLegalUnitName";
            cboLegalUnitName.Size = new System.Drawing.Size(60, 27);
            cboLegalUnitName.TabIndex = 3;
            cboLegalUnitName.ToolTipText = null;
            cboLegalUnitName.ValueMember = "NumberColumn";
            // 
            // txtLegalBasicSize
            // 
            txtLegalBasicSize.CalculateFormula = false;
            txtLegalBasicSize.Font = new System.Drawing.Font("Calibri", 12F);
            txtLegalBasicSize.HelpText = null;
            txtLegalBasicSize.LabelText = null;
            txtLegalBasicSize.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtLegalBasicSize.Location = new System.Drawing.Point(110, 305);
            txtLegalBasicSize.MaxLength = 25;
            txtLegalBasicSize.Name = "txtLegalBasicSize";
            txtLegalBasicSize.RupeeFormat = false;
            txtLegalBasicSize.SelectOnFocus = false;
            txtLegalBasicSize.Size = new System.Drawing.Size(70, 27);
            txtLegalBasicSize.StatusLabel = null;
            txtLegalBasicSize.TabIndex = 5;
            txtLegalBasicSize.TextAtFocus = "";
            txtLegalBasicSize.TextEdited = false;
            txtLegalBasicSize.ToolTipDuration = 0;
            txtLegalBasicSize.ToolTipText = null;
            txtLegalBasicSize.ValidationText = null;
            txtLegalBasicSize.ValidationTitle = null;
            // 
            // txtLegalQuantity
            // 
            txtLegalQuantity.CalculateFormula = false;
            txtLegalQuantity.Font = new System.Drawing.Font("Calibri", 12F);
            txtLegalQuantity.HelpText = null;
            txtLegalQuantity.LabelText = null;
            txtLegalQuantity.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtLegalQuantity.Location = new System.Drawing.Point(110, 255);
            txtLegalQuantity.MaxLength = 25;
            txtLegalQuantity.Name = "txtLegalQuantity";
            txtLegalQuantity.RupeeFormat = false;
            txtLegalQuantity.SelectOnFocus = false;
            txtLegalQuantity.Size = new System.Drawing.Size(70, 27);
            txtLegalQuantity.StatusLabel = null;
            txtLegalQuantity.TabIndex = 2;
            txtLegalQuantity.TextAtFocus = "";
            txtLegalQuantity.TextEdited = false;
            txtLegalQuantity.ToolTipDuration = 0;
            txtLegalQuantity.ToolTipText = null;
            txtLegalQuantity.ValidationText = null;
            txtLegalQuantity.ValidationTitle = null;
            // 
            // btnEditUnit
            // 
            btnEditUnit.Enabled = false;
            btnEditUnit.Location = new System.Drawing.Point(538, 304);
            btnEditUnit.Name = "btnEditUnit";
            btnEditUnit.Size = new System.Drawing.Size(75, 29);
            btnEditUnit.TabIndex = 10;
            btnEditUnit.Text = "Save";
            btnEditUnit.UseVisualStyleBackColor = true;
            btnEditUnit.Click += btnEditUnit_Click;
            // 
            // cboEditUnit
            // 
            cboEditUnit.DisplayMember = "NameColumn";
            cboEditUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboEditUnit.Enabled = false;
            cboEditUnit.EscapeDeselect = false;
            cboEditUnit.FormattingEnabled = true;
            cboEditUnit.Location = new System.Drawing.Point(414, 305);
            cboEditUnit.MasterBasic = null;
            cboEditUnit.MasterGroup = null;
            cboEditUnit.Name = "cboEditUnit";
            cboEditUnit.Size = new System.Drawing.Size(120, 27);
            cboEditUnit.TabIndex = 9;
            cboEditUnit.ToolTipText = null;
            cboEditUnit.ValueMember = "NumberColumn";
            // 
            // lblEditUnit
            // 
            lblEditUnit.AutoSize = true;
            lblEditUnit.BackColor = System.Drawing.SystemColors.Control;
            lblEditUnit.Enabled = false;
            lblEditUnit.Font = new System.Drawing.Font("Calibri", 12F);
            lblEditUnit.Location = new System.Drawing.Point(300, 309);
            lblEditUnit.Name = "lblEditUnit";
            lblEditUnit.Size = new System.Drawing.Size(108, 19);
            lblEditUnit.TabIndex = 8;
            lblEditUnit.Text = "New Basic Unit";
            // 
            // chkEditUnit
            // 
            chkEditUnit.AutoSize = true;
            chkEditUnit.Enabled = false;
            chkEditUnit.Location = new System.Drawing.Point(300, 257);
            chkEditUnit.Name = "chkEditUnit";
            chkEditUnit.Size = new System.Drawing.Size(177, 23);
            chkEditUnit.TabIndex = 7;
            chkEditUnit.Text = "Change item basic unit";
            chkEditUnit.UseVisualStyleBackColor = true;
            chkEditUnit.CheckedChanged += chkEditBasicUnit_CheckedChanged;
            // 
            // egcItems
            // 
            egcItems.CellValidate = false;
            egcItems.CellValueValid = false;
            egcItems.DataPopupSearch = null;
            egcItems.Dock = System.Windows.Forms.DockStyle.Top;
            egcItems.GridColumnPopup = null;
            dgvColumn1.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn1.Binding = null;
            dgvColumn1.ComboLookup = false;
            dgvColumn1.ComboLookupValue = 0L;
            dgvColumn1.Focus = false;
            dgvColumn1.Format = (byte)0;
            dgvColumn1.HasLookup = false;
            dgvColumn1.Locked = false;
            dgvColumn1.LookupData = null;
            dgvColumn1.LookupString = null;
            dgvColumn1.LookupValue = 0L;
            dgvColumn1.Name = null;
            dgvColumn1.Number = 0;
            dgvColumn1.Order = 0;
            dgvColumn1.ShowLookup = 0;
            dgvColumn1.Title = null;
            dgvColumn1.Visible = false;
            dgvColumn1.Width = 100;
            dgvColumn2.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn2.Binding = null;
            dgvColumn2.ComboLookup = false;
            dgvColumn2.ComboLookupValue = 0L;
            dgvColumn2.Focus = false;
            dgvColumn2.Format = (byte)0;
            dgvColumn2.HasLookup = false;
            dgvColumn2.Locked = false;
            dgvColumn2.LookupData = null;
            dgvColumn2.LookupString = null;
            dgvColumn2.LookupValue = 0L;
            dgvColumn2.Name = null;
            dgvColumn2.Number = 0;
            dgvColumn2.Order = 0;
            dgvColumn2.ShowLookup = 0;
            dgvColumn2.Title = null;
            dgvColumn2.Visible = false;
            dgvColumn2.Width = 100;
            dgvColumn3.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn3.Binding = null;
            dgvColumn3.ComboLookup = false;
            dgvColumn3.ComboLookupValue = 0L;
            dgvColumn3.Focus = false;
            dgvColumn3.Format = (byte)0;
            dgvColumn3.HasLookup = false;
            dgvColumn3.Locked = false;
            dgvColumn3.LookupData = null;
            dgvColumn3.LookupString = null;
            dgvColumn3.LookupValue = 0L;
            dgvColumn3.Name = null;
            dgvColumn3.Number = 0;
            dgvColumn3.Order = 0;
            dgvColumn3.ShowLookup = 0;
            dgvColumn3.Title = null;
            dgvColumn3.Visible = false;
            dgvColumn3.Width = 100;
            dgvColumn4.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn4.Binding = null;
            dgvColumn4.ComboLookup = false;
            dgvColumn4.ComboLookupValue = 0L;
            dgvColumn4.Focus = false;
            dgvColumn4.Format = (byte)0;
            dgvColumn4.HasLookup = false;
            dgvColumn4.Locked = false;
            dgvColumn4.LookupData = null;
            dgvColumn4.LookupString = null;
            dgvColumn4.LookupValue = 0L;
            dgvColumn4.Name = null;
            dgvColumn4.Number = 0;
            dgvColumn4.Order = 0;
            dgvColumn4.ShowLookup = 0;
            dgvColumn4.Title = null;
            dgvColumn4.Visible = false;
            dgvColumn4.Width = 100;
            egcItems.GridColumns = new UserControls.UIL.DGVColumn[] { dgvColumn1, dgvColumn2, dgvColumn3, dgvColumn4 };
            egcItems.GridColumnWidth = null;
            egcItems.Location = new System.Drawing.Point(3, 3);
            egcItems.Name = "egcItems";
            egcItems.RowValueState = (byte)0;
            egcItems.SerialNumber = null;
            egcItems.ShowTotalRow = true;
            egcItems.Size = new System.Drawing.Size(826, 225);
            egcItems.TabIndex = 0;
            egcItems.TotalCaption = 0;
            egcItems.TotalValidation = 0;
            egcItems.CellEndEdit += dgcUnits_CellEndEdit;
            egcItems.RowsAdded += dgcUnits_RowsAdded;
            egcItems.RowsRemoved += dgcUnits_RowsRemoved;
            egcItems.CellValidating += dgcUnits_CellValidating;
            // 
            // txtQtyVolume
            // 
            txtQtyVolume.CalculateFormula = false;
            txtQtyVolume.Font = new System.Drawing.Font("Calibri", 12F);
            txtQtyVolume.HelpText = null;
            txtQtyVolume.LabelText = null;
            txtQtyVolume.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtQtyVolume.Location = new System.Drawing.Point(725, 305);
            txtQtyVolume.MaxLength = 25;
            txtQtyVolume.Name = "txtQtyVolume";
            txtQtyVolume.RupeeFormat = false;
            txtQtyVolume.SelectOnFocus = false;
            txtQtyVolume.Size = new System.Drawing.Size(70, 27);
            txtQtyVolume.StatusLabel = null;
            txtQtyVolume.TabIndex = 12;
            txtQtyVolume.TextAtFocus = "";
            txtQtyVolume.TextEdited = false;
            txtQtyVolume.ToolTipDuration = 0;
            txtQtyVolume.ToolTipText = null;
            txtQtyVolume.ValidationText = null;
            txtQtyVolume.ValidationTitle = null;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = System.Drawing.SystemColors.Control;
            label19.Font = new System.Drawing.Font("Calibri", 12F);
            label19.Location = new System.Drawing.Point(660, 309);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(57, 19);
            label19.TabIndex = 11;
            label19.Text = "Volume";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = System.Drawing.SystemColors.Control;
            label20.Font = new System.Drawing.Font("Calibri", 12F);
            label20.Location = new System.Drawing.Point(15, 259);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(83, 19);
            label20.TabIndex = 1;
            label20.Text = "Leagal Unit";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = System.Drawing.SystemColors.Control;
            label18.Font = new System.Drawing.Font("Calibri", 12F);
            label18.Location = new System.Drawing.Point(15, 309);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(75, 19);
            label18.TabIndex = 4;
            label18.Text = "Size / Unit";
            // 
            // tabPageSettings
            // 
            tabPageSettings.BackColor = System.Drawing.SystemColors.Control;
            tabPageSettings.Controls.Add(txtItemLocation);
            tabPageSettings.Controls.Add(label51);
            tabPageSettings.Controls.Add(txtConsume);
            tabPageSettings.Controls.Add(txtExpiryDays);
            tabPageSettings.Controls.Add(label49);
            tabPageSettings.Controls.Add(label45);
            tabPageSettings.Controls.Add(label48);
            tabPageSettings.Controls.Add(label47);
            tabPageSettings.Controls.Add(label4);
            tabPageSettings.Controls.Add(txtExpiryDate);
            tabPageSettings.Controls.Add(label33);
            tabPageSettings.Controls.Add(label32);
            tabPageSettings.Controls.Add(label21);
            tabPageSettings.Controls.Add(label36);
            tabPageSettings.Controls.Add(label31);
            tabPageSettings.Controls.Add(label28);
            tabPageSettings.Controls.Add(label30);
            tabPageSettings.Controls.Add(label27);
            tabPageSettings.Controls.Add(label29);
            tabPageSettings.Controls.Add(label26);
            tabPageSettings.Controls.Add(txtExpOthers);
            tabPageSettings.Controls.Add(txtExpSales);
            tabPageSettings.Controls.Add(txtQtyWastage);
            tabPageSettings.Controls.Add(txtExpPacking);
            tabPageSettings.Controls.Add(txtBatchCount);
            tabPageSettings.Controls.Add(txtPLUCode);
            tabPageSettings.Controls.Add(txtEANCode);
            tabPageSettings.Controls.Add(txtROStock);
            tabPageSettings.Controls.Add(txtPackCode);
            tabPageSettings.Controls.Add(txtMaxStock);
            tabPageSettings.Controls.Add(txtBARCode);
            tabPageSettings.Controls.Add(txtMinStock);
            tabPageSettings.Location = new System.Drawing.Point(4, 28);
            tabPageSettings.Name = "tabPageSettings";
            tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            tabPageSettings.Size = new System.Drawing.Size(832, 368);
            tabPageSettings.TabIndex = 1;
            tabPageSettings.Text = "Settings";
            // 
            // txtItemLocation
            // 
            txtItemLocation.CalculateFormula = false;
            txtItemLocation.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemLocation.HelpText = null;
            txtItemLocation.LabelText = null;
            txtItemLocation.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemLocation.Location = new System.Drawing.Point(349, 100);
            txtItemLocation.MaxLength = 250;
            txtItemLocation.Name = "txtItemLocation";
            txtItemLocation.RupeeFormat = false;
            txtItemLocation.SelectOnFocus = false;
            txtItemLocation.Size = new System.Drawing.Size(100, 27);
            txtItemLocation.StatusLabel = null;
            txtItemLocation.TabIndex = 21;
            txtItemLocation.TextAtFocus = "";
            txtItemLocation.TextEdited = false;
            txtItemLocation.ToolTipDuration = 0;
            txtItemLocation.ToolTipText = null;
            txtItemLocation.ValidationText = null;
            txtItemLocation.ValidationTitle = null;
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.BackColor = System.Drawing.SystemColors.Control;
            label51.Font = new System.Drawing.Font("Calibri", 12F);
            label51.Location = new System.Drawing.Point(259, 104);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(77, 19);
            label51.TabIndex = 20;
            label51.Text = "Item Place";
            // 
            // txtConsume
            // 
            txtConsume.CalculateFormula = false;
            txtConsume.Font = new System.Drawing.Font("Calibri", 12F);
            txtConsume.HelpText = null;
            txtConsume.LabelText = null;
            txtConsume.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtConsume.Location = new System.Drawing.Point(399, 140);
            txtConsume.Name = "txtConsume";
            txtConsume.RupeeFormat = false;
            txtConsume.SelectOnFocus = false;
            txtConsume.Size = new System.Drawing.Size(50, 27);
            txtConsume.StatusLabel = null;
            txtConsume.TabIndex = 23;
            txtConsume.TextAtFocus = "";
            txtConsume.TextEdited = false;
            txtConsume.ToolTipDuration = 0;
            txtConsume.ToolTipText = null;
            txtConsume.ValidationText = null;
            txtConsume.ValidationTitle = null;
            txtConsume.Validating += txtExpiryDate_Validating;
            // 
            // txtExpiryDays
            // 
            txtExpiryDays.CalculateFormula = false;
            txtExpiryDays.Font = new System.Drawing.Font("Calibri", 12F);
            txtExpiryDays.HelpText = null;
            txtExpiryDays.LabelText = null;
            txtExpiryDays.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtExpiryDays.Location = new System.Drawing.Point(349, 60);
            txtExpiryDays.Name = "txtExpiryDays";
            txtExpiryDays.RupeeFormat = false;
            txtExpiryDays.SelectOnFocus = false;
            txtExpiryDays.Size = new System.Drawing.Size(100, 27);
            txtExpiryDays.StatusLabel = null;
            txtExpiryDays.TabIndex = 19;
            txtExpiryDays.TextAtFocus = "";
            txtExpiryDays.TextEdited = false;
            txtExpiryDays.ToolTipDuration = 0;
            txtExpiryDays.ToolTipText = null;
            txtExpiryDays.ValidationText = null;
            txtExpiryDays.ValidationTitle = null;
            txtExpiryDays.Validating += txtExpiryDate_Validating;
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.BackColor = System.Drawing.SystemColors.Control;
            label49.Font = new System.Drawing.Font("Calibri", 12F);
            label49.Location = new System.Drawing.Point(259, 144);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(116, 19);
            label49.TabIndex = 22;
            label49.Text = "Consume Within";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.BackColor = System.Drawing.SystemColors.Control;
            label45.Font = new System.Drawing.Font("Calibri", 12F);
            label45.Location = new System.Drawing.Point(259, 307);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(104, 19);
            label45.TabIndex = 30;
            label45.Text = "Other Expense";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.BackColor = System.Drawing.SystemColors.Control;
            label48.Font = new System.Drawing.Font("Calibri", 12F);
            label48.Location = new System.Drawing.Point(259, 64);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(84, 19);
            label48.TabIndex = 18;
            label48.Text = "Expiry Days";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.BackColor = System.Drawing.SystemColors.Control;
            label47.Font = new System.Drawing.Font("Calibri", 12F);
            label47.Location = new System.Drawing.Point(259, 24);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(83, 19);
            label47.TabIndex = 16;
            label47.Text = "Expiry Date";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.SystemColors.Control;
            label4.Font = new System.Drawing.Font("Calibri", 12F);
            label4.Location = new System.Drawing.Point(259, 264);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(101, 19);
            label4.TabIndex = 28;
            label4.Text = "Sales Expense";
            // 
            // txtExpiryDate
            // 
            txtExpiryDate.CalculateFormula = false;
            txtExpiryDate.Font = new System.Drawing.Font("Calibri", 12F);
            txtExpiryDate.HelpText = null;
            txtExpiryDate.LabelText = null;
            txtExpiryDate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtExpiryDate.Location = new System.Drawing.Point(349, 20);
            txtExpiryDate.Name = "txtExpiryDate";
            txtExpiryDate.RupeeFormat = false;
            txtExpiryDate.SelectOnFocus = false;
            txtExpiryDate.Size = new System.Drawing.Size(100, 27);
            txtExpiryDate.StatusLabel = null;
            txtExpiryDate.TabIndex = 17;
            txtExpiryDate.TextAtFocus = "";
            txtExpiryDate.TextEdited = false;
            txtExpiryDate.ToolTipDuration = 0;
            txtExpiryDate.ToolTipText = tipMain;
            txtExpiryDate.ValidationText = null;
            txtExpiryDate.ValidationTitle = null;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.BackColor = System.Drawing.SystemColors.Control;
            label33.Font = new System.Drawing.Font("Calibri", 12F);
            label33.Location = new System.Drawing.Point(259, 184);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(126, 19);
            label33.TabIndex = 24;
            label33.Text = "Wastage Quantity";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.BackColor = System.Drawing.SystemColors.Control;
            label32.Font = new System.Drawing.Font("Calibri", 12F);
            label32.Location = new System.Drawing.Point(259, 224);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(117, 19);
            label32.TabIndex = 26;
            label32.Text = "Packing Expense";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = System.Drawing.SystemColors.Control;
            label21.Font = new System.Drawing.Font("Calibri", 12F);
            label21.Location = new System.Drawing.Point(15, 307);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(88, 19);
            label21.TabIndex = 14;
            label21.Text = "Batch Count";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = System.Drawing.SystemColors.Control;
            label36.Font = new System.Drawing.Font("Calibri", 12F);
            label36.Location = new System.Drawing.Point(15, 264);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(71, 19);
            label36.TabIndex = 12;
            label36.Text = "PLU Code";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.BackColor = System.Drawing.SystemColors.Control;
            label31.Font = new System.Drawing.Font("Calibri", 12F);
            label31.Location = new System.Drawing.Point(15, 224);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(73, 19);
            label31.TabIndex = 10;
            label31.Text = "EAN Code";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.BackColor = System.Drawing.SystemColors.Control;
            label28.Font = new System.Drawing.Font("Calibri", 12F);
            label28.Location = new System.Drawing.Point(15, 64);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(98, 19);
            label28.TabIndex = 2;
            label28.Text = "Reorder Level";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.BackColor = System.Drawing.SystemColors.Control;
            label30.Font = new System.Drawing.Font("Calibri", 12F);
            label30.Location = new System.Drawing.Point(15, 144);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(76, 19);
            label30.TabIndex = 6;
            label30.Text = "Pack Code";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = System.Drawing.SystemColors.Control;
            label27.Font = new System.Drawing.Font("Calibri", 12F);
            label27.Location = new System.Drawing.Point(15, 104);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(75, 19);
            label27.TabIndex = 4;
            label27.Text = "Max Stock";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.BackColor = System.Drawing.SystemColors.Control;
            label29.Font = new System.Drawing.Font("Calibri", 12F);
            label29.Location = new System.Drawing.Point(15, 184);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(68, 19);
            label29.TabIndex = 8;
            label29.Text = "Bar Code";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.BackColor = System.Drawing.SystemColors.Control;
            label26.Font = new System.Drawing.Font("Calibri", 12F);
            label26.Location = new System.Drawing.Point(15, 24);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(72, 19);
            label26.TabIndex = 0;
            label26.Text = "Min Stock";
            // 
            // txtExpOthers
            // 
            txtExpOthers.CalculateFormula = false;
            txtExpOthers.Font = new System.Drawing.Font("Calibri", 12F);
            txtExpOthers.HelpText = null;
            txtExpOthers.LabelText = null;
            txtExpOthers.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtExpOthers.Location = new System.Drawing.Point(399, 303);
            txtExpOthers.Name = "txtExpOthers";
            txtExpOthers.RupeeFormat = false;
            txtExpOthers.SelectOnFocus = false;
            txtExpOthers.Size = new System.Drawing.Size(50, 27);
            txtExpOthers.StatusLabel = null;
            txtExpOthers.TabIndex = 31;
            txtExpOthers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtExpOthers.TextAtFocus = "";
            txtExpOthers.TextEdited = false;
            txtExpOthers.ToolTipDuration = 0;
            txtExpOthers.ToolTipText = null;
            txtExpOthers.ValidationText = null;
            txtExpOthers.ValidationTitle = null;
            // 
            // txtExpSales
            // 
            txtExpSales.CalculateFormula = false;
            txtExpSales.Font = new System.Drawing.Font("Calibri", 12F);
            txtExpSales.HelpText = null;
            txtExpSales.LabelText = null;
            txtExpSales.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtExpSales.Location = new System.Drawing.Point(399, 260);
            txtExpSales.Name = "txtExpSales";
            txtExpSales.RupeeFormat = false;
            txtExpSales.SelectOnFocus = false;
            txtExpSales.Size = new System.Drawing.Size(50, 27);
            txtExpSales.StatusLabel = null;
            txtExpSales.TabIndex = 29;
            txtExpSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtExpSales.TextAtFocus = "";
            txtExpSales.TextEdited = false;
            txtExpSales.ToolTipDuration = 0;
            txtExpSales.ToolTipText = null;
            txtExpSales.ValidationText = null;
            txtExpSales.ValidationTitle = null;
            // 
            // txtQtyWastage
            // 
            txtQtyWastage.CalculateFormula = false;
            txtQtyWastage.Font = new System.Drawing.Font("Calibri", 12F);
            txtQtyWastage.HelpText = null;
            txtQtyWastage.LabelText = null;
            txtQtyWastage.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtQtyWastage.Location = new System.Drawing.Point(399, 180);
            txtQtyWastage.Name = "txtQtyWastage";
            txtQtyWastage.RupeeFormat = false;
            txtQtyWastage.SelectOnFocus = false;
            txtQtyWastage.Size = new System.Drawing.Size(50, 27);
            txtQtyWastage.StatusLabel = null;
            txtQtyWastage.TabIndex = 25;
            txtQtyWastage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtQtyWastage.TextAtFocus = "";
            txtQtyWastage.TextEdited = false;
            txtQtyWastage.ToolTipDuration = 0;
            txtQtyWastage.ToolTipText = null;
            txtQtyWastage.ValidationText = null;
            txtQtyWastage.ValidationTitle = null;
            // 
            // txtExpPacking
            // 
            txtExpPacking.CalculateFormula = false;
            txtExpPacking.Font = new System.Drawing.Font("Calibri", 12F);
            txtExpPacking.HelpText = null;
            txtExpPacking.LabelText = null;
            txtExpPacking.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtExpPacking.Location = new System.Drawing.Point(399, 220);
            txtExpPacking.Name = "txtExpPacking";
            txtExpPacking.RupeeFormat = true;
            txtExpPacking.SelectOnFocus = false;
            txtExpPacking.Size = new System.Drawing.Size(50, 27);
            txtExpPacking.StatusLabel = null;
            txtExpPacking.TabIndex = 27;
            txtExpPacking.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtExpPacking.TextAtFocus = "";
            txtExpPacking.TextEdited = false;
            txtExpPacking.ToolTipDuration = 0;
            txtExpPacking.ToolTipText = null;
            txtExpPacking.ValidationText = null;
            txtExpPacking.ValidationTitle = null;
            // 
            // txtBatchCount
            // 
            txtBatchCount.CalculateFormula = false;
            txtBatchCount.Font = new System.Drawing.Font("Calibri", 12F);
            txtBatchCount.HelpText = null;
            txtBatchCount.LabelText = null;
            txtBatchCount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtBatchCount.Location = new System.Drawing.Point(119, 303);
            txtBatchCount.MaxLength = 2;
            txtBatchCount.Name = "txtBatchCount";
            txtBatchCount.RupeeFormat = false;
            txtBatchCount.SelectOnFocus = false;
            txtBatchCount.Size = new System.Drawing.Size(100, 27);
            txtBatchCount.StatusLabel = null;
            txtBatchCount.TabIndex = 15;
            txtBatchCount.TextAtFocus = "";
            txtBatchCount.TextEdited = false;
            txtBatchCount.ToolTipDuration = 0;
            txtBatchCount.ToolTipText = null;
            txtBatchCount.ValidationText = null;
            txtBatchCount.ValidationTitle = null;
            // 
            // txtPLUCode
            // 
            txtPLUCode.CalculateFormula = false;
            txtPLUCode.Font = new System.Drawing.Font("Calibri", 12F);
            txtPLUCode.HelpText = null;
            txtPLUCode.LabelText = null;
            txtPLUCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtPLUCode.Location = new System.Drawing.Point(119, 260);
            txtPLUCode.Name = "txtPLUCode";
            txtPLUCode.RupeeFormat = false;
            txtPLUCode.SelectOnFocus = false;
            txtPLUCode.Size = new System.Drawing.Size(100, 27);
            txtPLUCode.StatusLabel = null;
            txtPLUCode.TabIndex = 13;
            txtPLUCode.TextAtFocus = "";
            txtPLUCode.TextEdited = false;
            txtPLUCode.ToolTipDuration = 0;
            txtPLUCode.ToolTipText = null;
            txtPLUCode.ValidationText = null;
            txtPLUCode.ValidationTitle = null;
            // 
            // txtEANCode
            // 
            txtEANCode.CalculateFormula = false;
            txtEANCode.Font = new System.Drawing.Font("Calibri", 12F);
            txtEANCode.HelpText = null;
            txtEANCode.LabelText = null;
            txtEANCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtEANCode.Location = new System.Drawing.Point(119, 220);
            txtEANCode.Name = "txtEANCode";
            txtEANCode.RupeeFormat = false;
            txtEANCode.SelectOnFocus = false;
            txtEANCode.Size = new System.Drawing.Size(100, 27);
            txtEANCode.StatusLabel = null;
            txtEANCode.TabIndex = 11;
            txtEANCode.TextAtFocus = "";
            txtEANCode.TextEdited = false;
            txtEANCode.ToolTipDuration = 0;
            txtEANCode.ToolTipText = null;
            txtEANCode.ValidationText = null;
            txtEANCode.ValidationTitle = null;
            txtEANCode.Validating += txtEANCode_Validating;
            // 
            // txtROStock
            // 
            txtROStock.CalculateFormula = false;
            txtROStock.Font = new System.Drawing.Font("Calibri", 12F);
            txtROStock.HelpText = null;
            txtROStock.LabelText = null;
            txtROStock.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtROStock.Location = new System.Drawing.Point(119, 60);
            txtROStock.Name = "txtROStock";
            txtROStock.RupeeFormat = false;
            txtROStock.SelectOnFocus = false;
            txtROStock.Size = new System.Drawing.Size(70, 27);
            txtROStock.StatusLabel = null;
            txtROStock.TabIndex = 3;
            txtROStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtROStock.TextAtFocus = "";
            txtROStock.TextEdited = false;
            txtROStock.ToolTipDuration = 0;
            txtROStock.ToolTipText = null;
            txtROStock.ValidationText = null;
            txtROStock.ValidationTitle = null;
            // 
            // txtPackCode
            // 
            txtPackCode.CalculateFormula = false;
            txtPackCode.Font = new System.Drawing.Font("Calibri", 12F);
            txtPackCode.HelpText = null;
            txtPackCode.LabelText = null;
            txtPackCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtPackCode.Location = new System.Drawing.Point(119, 140);
            txtPackCode.Name = "txtPackCode";
            txtPackCode.RupeeFormat = false;
            txtPackCode.SelectOnFocus = false;
            txtPackCode.Size = new System.Drawing.Size(100, 27);
            txtPackCode.StatusLabel = null;
            txtPackCode.TabIndex = 7;
            txtPackCode.TextAtFocus = "";
            txtPackCode.TextEdited = false;
            txtPackCode.ToolTipDuration = 0;
            txtPackCode.ToolTipText = null;
            txtPackCode.ValidationText = null;
            txtPackCode.ValidationTitle = null;
            // 
            // txtMaxStock
            // 
            txtMaxStock.CalculateFormula = false;
            txtMaxStock.Font = new System.Drawing.Font("Calibri", 12F);
            txtMaxStock.HelpText = null;
            txtMaxStock.LabelText = null;
            txtMaxStock.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtMaxStock.Location = new System.Drawing.Point(119, 100);
            txtMaxStock.Name = "txtMaxStock";
            txtMaxStock.RupeeFormat = false;
            txtMaxStock.SelectOnFocus = false;
            txtMaxStock.Size = new System.Drawing.Size(70, 27);
            txtMaxStock.StatusLabel = null;
            txtMaxStock.TabIndex = 5;
            txtMaxStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMaxStock.TextAtFocus = "";
            txtMaxStock.TextEdited = false;
            txtMaxStock.ToolTipDuration = 0;
            txtMaxStock.ToolTipText = null;
            txtMaxStock.ValidationText = null;
            txtMaxStock.ValidationTitle = null;
            // 
            // txtBARCode
            // 
            txtBARCode.CalculateFormula = false;
            txtBARCode.Font = new System.Drawing.Font("Calibri", 12F);
            txtBARCode.HelpText = null;
            txtBARCode.LabelText = null;
            txtBARCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtBARCode.Location = new System.Drawing.Point(119, 180);
            txtBARCode.Name = "txtBARCode";
            txtBARCode.RupeeFormat = false;
            txtBARCode.SelectOnFocus = false;
            txtBARCode.Size = new System.Drawing.Size(100, 27);
            txtBARCode.StatusLabel = null;
            txtBARCode.TabIndex = 9;
            txtBARCode.TextAtFocus = "";
            txtBARCode.TextEdited = false;
            txtBARCode.ToolTipDuration = 0;
            txtBARCode.ToolTipText = null;
            txtBARCode.ValidationText = null;
            txtBARCode.ValidationTitle = null;
            // 
            // txtMinStock
            // 
            txtMinStock.CalculateFormula = false;
            txtMinStock.Font = new System.Drawing.Font("Calibri", 12F);
            txtMinStock.HelpText = null;
            txtMinStock.LabelText = null;
            txtMinStock.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtMinStock.Location = new System.Drawing.Point(119, 20);
            txtMinStock.Name = "txtMinStock";
            txtMinStock.RupeeFormat = false;
            txtMinStock.SelectOnFocus = false;
            txtMinStock.Size = new System.Drawing.Size(70, 27);
            txtMinStock.StatusLabel = null;
            txtMinStock.TabIndex = 1;
            txtMinStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMinStock.TextAtFocus = "";
            txtMinStock.TextEdited = false;
            txtMinStock.ToolTipDuration = 0;
            txtMinStock.ToolTipText = null;
            txtMinStock.ValidationText = null;
            txtMinStock.ValidationTitle = null;
            // 
            // tabPageOthers
            // 
            tabPageOthers.BackColor = System.Drawing.SystemColors.Control;
            tabPageOthers.Controls.Add(chkFinishedItem);
            tabPageOthers.Controls.Add(chkProductionItem);
            tabPageOthers.Controls.Add(chkRawItem);
            tabPageOthers.Controls.Add(label22);
            tabPageOthers.Controls.Add(label23);
            tabPageOthers.Controls.Add(label17);
            tabPageOthers.Controls.Add(label16);
            tabPageOthers.Controls.Add(label15);
            tabPageOthers.Controls.Add(label9);
            tabPageOthers.Controls.Add(txtItemNumber);
            tabPageOthers.Controls.Add(cboSeries);
            tabPageOthers.Controls.Add(label41);
            tabPageOthers.Controls.Add(txtPriceOpening);
            tabPageOthers.Controls.Add(txtCostOpening);
            tabPageOthers.Controls.Add(txtStockOpening);
            tabPageOthers.Controls.Add(label39);
            tabPageOthers.Controls.Add(label43);
            tabPageOthers.Controls.Add(label42);
            tabPageOthers.Controls.Add(txtCategory);
            tabPageOthers.Controls.Add(label10);
            tabPageOthers.Controls.Add(label11);
            tabPageOthers.Controls.Add(txtBarCodeName);
            tabPageOthers.Controls.Add(txtPrintName);
            tabPageOthers.Controls.Add(label34);
            tabPageOthers.Controls.Add(label44);
            tabPageOthers.Controls.Add(txtManufacture);
            tabPageOthers.Controls.Add(label8);
            tabPageOthers.Location = new System.Drawing.Point(4, 28);
            tabPageOthers.Name = "tabPageOthers";
            tabPageOthers.Padding = new System.Windows.Forms.Padding(3);
            tabPageOthers.Size = new System.Drawing.Size(832, 368);
            tabPageOthers.TabIndex = 4;
            tabPageOthers.Text = "Others";
            // 
            // chkFinishedItem
            // 
            chkFinishedItem.AutoSize = true;
            chkFinishedItem.Location = new System.Drawing.Point(480, 110);
            chkFinishedItem.Name = "chkFinishedItem";
            chkFinishedItem.Size = new System.Drawing.Size(115, 23);
            chkFinishedItem.TabIndex = 18;
            chkFinishedItem.Text = "Finished Item";
            chkFinishedItem.UseVisualStyleBackColor = true;
            // 
            // chkProductionItem
            // 
            chkProductionItem.AutoSize = true;
            chkProductionItem.Location = new System.Drawing.Point(480, 75);
            chkProductionItem.Name = "chkProductionItem";
            chkProductionItem.Size = new System.Drawing.Size(118, 23);
            chkProductionItem.TabIndex = 17;
            chkProductionItem.Text = "Semi-Finished";
            chkProductionItem.UseVisualStyleBackColor = true;
            // 
            // chkRawItem
            // 
            chkRawItem.AutoSize = true;
            chkRawItem.Location = new System.Drawing.Point(480, 40);
            chkRawItem.Name = "chkRawItem";
            chkRawItem.Size = new System.Drawing.Size(115, 23);
            chkRawItem.TabIndex = 16;
            chkRawItem.Text = "Raw Material";
            chkRawItem.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = System.Drawing.SystemColors.Control;
            label22.Font = new System.Drawing.Font("Calibri", 12F);
            label22.Location = new System.Drawing.Point(476, 10);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(78, 19);
            label22.TabIndex = 14;
            label22.Text = "Production";
            // 
            // label23
            // 
            label23.BackColor = System.Drawing.SystemColors.Control;
            label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label23.Font = new System.Drawing.Font("Calibri", 12F);
            label23.Location = new System.Drawing.Point(461, 20);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(175, 149);
            label23.TabIndex = 15;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.SystemColors.Control;
            label17.Font = new System.Drawing.Font("Calibri", 12F);
            label17.Location = new System.Drawing.Point(475, 299);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(41, 19);
            label17.TabIndex = 25;
            label17.Text = "Price";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = System.Drawing.SystemColors.Control;
            label16.Font = new System.Drawing.Font("Calibri", 12F);
            label16.Location = new System.Drawing.Point(475, 259);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(38, 19);
            label16.TabIndex = 23;
            label16.Text = "Cost";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.SystemColors.Control;
            label15.Font = new System.Drawing.Font("Calibri", 12F);
            label15.Location = new System.Drawing.Point(475, 219);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(43, 19);
            label15.TabIndex = 21;
            label15.Text = "Stock";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.SystemColors.Control;
            label9.Font = new System.Drawing.Font("Calibri", 12F);
            label9.Location = new System.Drawing.Point(476, 185);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(135, 19);
            label9.TabIndex = 19;
            label9.Text = "Item Opening Stock";
            // 
            // txtItemNumber
            // 
            txtItemNumber.CalculateFormula = false;
            txtItemNumber.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemNumber.HelpText = null;
            txtItemNumber.LabelText = null;
            txtItemNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemNumber.Location = new System.Drawing.Point(120, 60);
            txtItemNumber.Name = "txtItemNumber";
            txtItemNumber.ReadOnly = true;
            txtItemNumber.RupeeFormat = false;
            txtItemNumber.SelectOnFocus = false;
            txtItemNumber.Size = new System.Drawing.Size(126, 27);
            txtItemNumber.StatusLabel = null;
            txtItemNumber.TabIndex = 3;
            txtItemNumber.TabStop = false;
            txtItemNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtItemNumber.TextAtFocus = "";
            txtItemNumber.TextEdited = false;
            txtItemNumber.ToolTipDuration = 0;
            txtItemNumber.ToolTipText = null;
            txtItemNumber.ValidationText = null;
            txtItemNumber.ValidationTitle = null;
            // 
            // cboSeries
            // 
            cboSeries.DisplayMember = "NameColumn";
            cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSeries.EscapeDeselect = true;
            cboSeries.FormattingEnabled = true;
            cboSeries.Location = new System.Drawing.Point(120, 20);
            cboSeries.Name = "cboSeries";
            cboSeries.Size = new System.Drawing.Size(126, 27);
            cboSeries.TabIndex = 1;
            cboSeries.ToolTipText = null;
            cboSeries.ValueMember = "NumberColumn";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.BackColor = System.Drawing.SystemColors.Control;
            label41.Font = new System.Drawing.Font("Calibri", 12F);
            label41.Location = new System.Drawing.Point(15, 63);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(93, 19);
            label41.TabIndex = 2;
            label41.Text = "Item Number";
            // 
            // txtPriceOpening
            // 
            txtPriceOpening.CalculateFormula = false;
            txtPriceOpening.Font = new System.Drawing.Font("Calibri", 12F);
            txtPriceOpening.HelpText = null;
            txtPriceOpening.LabelText = null;
            txtPriceOpening.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtPriceOpening.Location = new System.Drawing.Point(530, 295);
            txtPriceOpening.Name = "txtPriceOpening";
            txtPriceOpening.RupeeFormat = true;
            txtPriceOpening.SelectOnFocus = false;
            txtPriceOpening.Size = new System.Drawing.Size(70, 27);
            txtPriceOpening.StatusLabel = null;
            txtPriceOpening.TabIndex = 26;
            txtPriceOpening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtPriceOpening.TextAtFocus = "";
            txtPriceOpening.TextEdited = false;
            txtPriceOpening.ToolTipDuration = 0;
            txtPriceOpening.ToolTipText = null;
            txtPriceOpening.ValidationText = null;
            txtPriceOpening.ValidationTitle = null;
            txtPriceOpening.Validated += txtPurchPrice_Validated;
            // 
            // txtCostOpening
            // 
            txtCostOpening.CalculateFormula = false;
            txtCostOpening.Font = new System.Drawing.Font("Calibri", 12F);
            txtCostOpening.HelpText = null;
            txtCostOpening.LabelText = null;
            txtCostOpening.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtCostOpening.Location = new System.Drawing.Point(530, 255);
            txtCostOpening.Name = "txtCostOpening";
            txtCostOpening.RupeeFormat = true;
            txtCostOpening.SelectOnFocus = false;
            txtCostOpening.Size = new System.Drawing.Size(70, 27);
            txtCostOpening.StatusLabel = null;
            txtCostOpening.TabIndex = 24;
            txtCostOpening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtCostOpening.TextAtFocus = "";
            txtCostOpening.TextEdited = false;
            txtCostOpening.ToolTipDuration = 0;
            txtCostOpening.ToolTipText = null;
            txtCostOpening.ValidationText = null;
            txtCostOpening.ValidationTitle = null;
            txtCostOpening.Validated += txtPurchPrice_Validated;
            // 
            // txtStockOpening
            // 
            txtStockOpening.CalculateFormula = false;
            txtStockOpening.Font = new System.Drawing.Font("Calibri", 12F);
            txtStockOpening.HelpText = null;
            txtStockOpening.LabelText = null;
            txtStockOpening.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtStockOpening.Location = new System.Drawing.Point(530, 215);
            txtStockOpening.Name = "txtStockOpening";
            txtStockOpening.RupeeFormat = false;
            txtStockOpening.SelectOnFocus = false;
            txtStockOpening.Size = new System.Drawing.Size(70, 27);
            txtStockOpening.StatusLabel = null;
            txtStockOpening.TabIndex = 22;
            txtStockOpening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtStockOpening.TextAtFocus = "";
            txtStockOpening.TextEdited = false;
            txtStockOpening.ToolTipDuration = 0;
            txtStockOpening.ToolTipText = null;
            txtStockOpening.ValidationText = null;
            txtStockOpening.ValidationTitle = null;
            txtStockOpening.Validated += txtPurchPrice_Validated;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.BackColor = System.Drawing.SystemColors.Control;
            label39.Font = new System.Drawing.Font("Calibri", 12F);
            label39.Location = new System.Drawing.Point(15, 23);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(81, 19);
            label39.TabIndex = 0;
            label39.Text = "Item Series";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.BackColor = System.Drawing.SystemColors.Control;
            label43.Font = new System.Drawing.Font("Calibri", 12F);
            label43.Location = new System.Drawing.Point(30, 259);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(84, 19);
            label43.TabIndex = 12;
            label43.Text = "In Bar Code";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.BackColor = System.Drawing.SystemColors.Control;
            label42.Font = new System.Drawing.Font("Calibri", 12F);
            label42.Location = new System.Drawing.Point(30, 218);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(71, 19);
            label42.TabIndex = 10;
            label42.Text = "In Invoice";
            // 
            // txtCategory
            // 
            txtCategory.CreateButton = true;
            txtCategory.Font = new System.Drawing.Font("Calibri", 12F);
            txtCategory.Location = new System.Drawing.Point(120, 142);
            txtCategory.Margin = new System.Windows.Forms.Padding(4);
            txtCategory.MasterBasic = null;
            txtCategory.MasterDetail = null;
            txtCategory.MasterGroup = null;
            txtCategory.Name = "txtCategory";
            txtCategory.NameColumn = "";
            txtCategory.NumberColumn = 0L;
            txtCategory.SearchButton = true;
            txtCategory.Size = new System.Drawing.Size(326, 27);
            txtCategory.StatusLabel = null;
            txtCategory.TabIndex = 7;
            txtCategory.Tag = "0";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.SystemColors.Control;
            label10.Font = new System.Drawing.Font("Calibri", 12F);
            label10.Location = new System.Drawing.Point(15, 146);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(100, 19);
            label10.TabIndex = 6;
            label10.Text = "Item Category";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.SystemColors.Control;
            label11.Font = new System.Drawing.Font("Calibri", 12F);
            label11.Location = new System.Drawing.Point(15, 104);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(92, 19);
            label11.TabIndex = 4;
            label11.Text = "Manufacture";
            // 
            // txtBarCodeName
            // 
            txtBarCodeName.CalculateFormula = false;
            txtBarCodeName.Font = new System.Drawing.Font("Calibri", 12F);
            txtBarCodeName.HelpText = null;
            txtBarCodeName.LabelText = null;
            txtBarCodeName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtBarCodeName.Location = new System.Drawing.Point(120, 255);
            txtBarCodeName.MaxLength = 50;
            txtBarCodeName.Name = "txtBarCodeName";
            txtBarCodeName.RupeeFormat = false;
            txtBarCodeName.SelectOnFocus = false;
            txtBarCodeName.Size = new System.Drawing.Size(260, 27);
            txtBarCodeName.StatusLabel = null;
            txtBarCodeName.TabIndex = 13;
            txtBarCodeName.TextAtFocus = "";
            txtBarCodeName.TextEdited = false;
            txtBarCodeName.ToolTipDuration = 0;
            txtBarCodeName.ToolTipText = null;
            txtBarCodeName.ValidationText = null;
            txtBarCodeName.ValidationTitle = null;
            // 
            // txtPrintName
            // 
            txtPrintName.CalculateFormula = false;
            txtPrintName.Font = new System.Drawing.Font("Calibri", 12F);
            txtPrintName.HelpText = null;
            txtPrintName.LabelText = null;
            txtPrintName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtPrintName.Location = new System.Drawing.Point(120, 215);
            txtPrintName.MaxLength = 50;
            txtPrintName.Name = "txtPrintName";
            txtPrintName.RupeeFormat = false;
            txtPrintName.SelectOnFocus = false;
            txtPrintName.Size = new System.Drawing.Size(260, 27);
            txtPrintName.StatusLabel = null;
            txtPrintName.TabIndex = 11;
            txtPrintName.TextAtFocus = "";
            txtPrintName.TextEdited = false;
            txtPrintName.ToolTipDuration = 0;
            txtPrintName.ToolTipText = null;
            txtPrintName.ValidationText = null;
            txtPrintName.ValidationTitle = null;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.BackColor = System.Drawing.SystemColors.Control;
            label34.Font = new System.Drawing.Font("Calibri", 12F);
            label34.Location = new System.Drawing.Point(30, 185);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(114, 19);
            label34.TabIndex = 9;
            label34.Text = "Item Print Name";
            // 
            // label44
            // 
            label44.BackColor = System.Drawing.SystemColors.Control;
            label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label44.Font = new System.Drawing.Font("Calibri", 12F);
            label44.Location = new System.Drawing.Point(15, 197);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(431, 145);
            label44.TabIndex = 8;
            // 
            // txtManufacture
            // 
            txtManufacture.CreateButton = true;
            txtManufacture.Font = new System.Drawing.Font("Calibri", 12F);
            txtManufacture.Location = new System.Drawing.Point(120, 100);
            txtManufacture.Margin = new System.Windows.Forms.Padding(4);
            txtManufacture.MasterBasic = null;
            txtManufacture.MasterDetail = null;
            txtManufacture.MasterGroup = null;
            txtManufacture.Name = "txtManufacture";
            txtManufacture.NameColumn = "";
            txtManufacture.NumberColumn = 0L;
            txtManufacture.SearchButton = true;
            txtManufacture.Size = new System.Drawing.Size(326, 27);
            txtManufacture.StatusLabel = null;
            txtManufacture.TabIndex = 5;
            txtManufacture.Tag = "0";
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.SystemColors.Control;
            label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label8.Font = new System.Drawing.Font("Calibri", 12F);
            label8.Location = new System.Drawing.Point(461, 197);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(175, 145);
            label8.TabIndex = 20;
            // 
            // tabPageOptions
            // 
            tabPageOptions.BackColor = System.Drawing.SystemColors.Control;
            tabPageOptions.Controls.Add(btnImgRemove);
            tabPageOptions.Controls.Add(btnImgAdd);
            tabPageOptions.Controls.Add(picMember);
            tabPageOptions.Controls.Add(menuStrip1);
            tabPageOptions.Controls.Add(chkMRPGreater);
            tabPageOptions.Controls.Add(chkMOPLess);
            tabPageOptions.Controls.Add(chkBatchEnabled);
            tabPageOptions.Controls.Add(chkStockPoint);
            tabPageOptions.Controls.Add(chkZeroStock);
            tabPageOptions.Controls.Add(chkCostLess);
            tabPageOptions.Location = new System.Drawing.Point(4, 28);
            tabPageOptions.Name = "tabPageOptions";
            tabPageOptions.Padding = new System.Windows.Forms.Padding(3);
            tabPageOptions.Size = new System.Drawing.Size(832, 368);
            tabPageOptions.TabIndex = 5;
            tabPageOptions.Text = "Options";
            // 
            // btnImgRemove
            // 
            btnImgRemove.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnImgRemove.BackgroundImage");
            btnImgRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnImgRemove.Location = new System.Drawing.Point(523, 190);
            btnImgRemove.Name = "btnImgRemove";
            btnImgRemove.Size = new System.Drawing.Size(30, 30);
            btnImgRemove.TabIndex = 42;
            btnImgRemove.TabStop = false;
            btnImgRemove.UseVisualStyleBackColor = true;
            btnImgRemove.Click += btnImgRemove_Click;
            // 
            // btnImgAdd
            // 
            btnImgAdd.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnImgAdd.BackgroundImage");
            btnImgAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnImgAdd.Location = new System.Drawing.Point(490, 190);
            btnImgAdd.Name = "btnImgAdd";
            btnImgAdd.Size = new System.Drawing.Size(30, 30);
            btnImgAdd.TabIndex = 41;
            btnImgAdd.TabStop = false;
            btnImgAdd.UseVisualStyleBackColor = true;
            btnImgAdd.Click += btnImgAdd_Click;
            // 
            // picMember
            // 
            picMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            picMember.Location = new System.Drawing.Point(490, 35);
            picMember.Name = "picMember";
            picMember.Size = new System.Drawing.Size(130, 150);
            picMember.TabIndex = 43;
            picMember.TabStop = false;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmLetterCasing });
            menuStrip1.Location = new System.Drawing.Point(3, 3);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(826, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // tsmLetterCasing
            // 
            tsmLetterCasing.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsmLetterCasing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmCaseSentence, tsmCaseLower, tsmCaseUpper, tsmCaseTitle });
            tsmLetterCasing.Name = "tsmLetterCasing";
            tsmLetterCasing.Size = new System.Drawing.Size(150, 20);
            tsmLetterCasing.Text = "Item Name Letter Casing";
            // 
            // tsmCaseSentence
            // 
            tsmCaseSentence.Name = "tsmCaseSentence";
            tsmCaseSentence.Size = new System.Drawing.Size(148, 22);
            tsmCaseSentence.Tag = "1";
            tsmCaseSentence.Text = "Sentence case";
            tsmCaseSentence.Click += tsmCaseUpper_Click;
            // 
            // tsmCaseLower
            // 
            tsmCaseLower.Name = "tsmCaseLower";
            tsmCaseLower.Size = new System.Drawing.Size(148, 22);
            tsmCaseLower.Tag = "2";
            tsmCaseLower.Text = "lower case";
            tsmCaseLower.Click += tsmCaseUpper_Click;
            // 
            // tsmCaseUpper
            // 
            tsmCaseUpper.Name = "tsmCaseUpper";
            tsmCaseUpper.Size = new System.Drawing.Size(148, 22);
            tsmCaseUpper.Tag = "3";
            tsmCaseUpper.Text = "UPPER CASE";
            tsmCaseUpper.Click += tsmCaseUpper_Click;
            // 
            // tsmCaseTitle
            // 
            tsmCaseTitle.Enabled = false;
            tsmCaseTitle.Name = "tsmCaseTitle";
            tsmCaseTitle.Size = new System.Drawing.Size(148, 22);
            tsmCaseTitle.Tag = "4";
            tsmCaseTitle.Text = "Title Case";
            // 
            // chkMRPGreater
            // 
            chkMRPGreater.AutoSize = true;
            chkMRPGreater.Location = new System.Drawing.Point(25, 35);
            chkMRPGreater.Name = "chkMRPGreater";
            chkMRPGreater.Size = new System.Drawing.Size(218, 23);
            chkMRPGreater.TabIndex = 0;
            chkMRPGreater.Text = "Allow price greater than MRP";
            chkMRPGreater.UseVisualStyleBackColor = true;
            // 
            // chkMOPLess
            // 
            chkMOPLess.AutoSize = true;
            chkMOPLess.Location = new System.Drawing.Point(25, 75);
            chkMOPLess.Name = "chkMOPLess";
            chkMOPLess.Size = new System.Drawing.Size(199, 23);
            chkMOPLess.TabIndex = 1;
            chkMOPLess.Text = "Allow price less than MOP";
            chkMOPLess.UseVisualStyleBackColor = true;
            // 
            // chkBatchEnabled
            // 
            chkBatchEnabled.AutoSize = true;
            chkBatchEnabled.Location = new System.Drawing.Point(25, 235);
            chkBatchEnabled.Name = "chkBatchEnabled";
            chkBatchEnabled.Size = new System.Drawing.Size(189, 23);
            chkBatchEnabled.TabIndex = 5;
            chkBatchEnabled.Text = "Enable batch transaction";
            chkBatchEnabled.UseVisualStyleBackColor = true;
            // 
            // chkStockPoint
            // 
            chkStockPoint.AutoSize = true;
            chkStockPoint.Location = new System.Drawing.Point(25, 195);
            chkStockPoint.Name = "chkStockPoint";
            chkStockPoint.Size = new System.Drawing.Size(227, 23);
            chkStockPoint.TabIndex = 4;
            chkStockPoint.Text = "Stored in Godown (Stock Point)";
            chkStockPoint.UseVisualStyleBackColor = true;
            // 
            // chkZeroStock
            // 
            chkZeroStock.AutoSize = true;
            chkZeroStock.Location = new System.Drawing.Point(25, 155);
            chkZeroStock.Name = "chkZeroStock";
            chkZeroStock.Size = new System.Drawing.Size(188, 23);
            chkZeroStock.TabIndex = 3;
            chkZeroStock.Text = "Allow item without stock";
            chkZeroStock.UseVisualStyleBackColor = true;
            // 
            // chkCostLess
            // 
            chkCostLess.AutoSize = true;
            chkCostLess.Location = new System.Drawing.Point(25, 115);
            chkCostLess.Name = "chkCostLess";
            chkCostLess.Size = new System.Drawing.Size(194, 23);
            chkCostLess.TabIndex = 2;
            chkCostLess.Text = "Allow price less than cost";
            chkCostLess.UseVisualStyleBackColor = true;
            // 
            // txtItemCode
            // 
            txtItemCode.CalculateFormula = false;
            txtItemCode.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemCode.HelpText = null;
            txtItemCode.LabelText = null;
            txtItemCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemCode.Location = new System.Drawing.Point(100, 65);
            txtItemCode.MaxLength = 25;
            txtItemCode.Name = "txtItemCode";
            txtItemCode.RupeeFormat = false;
            txtItemCode.SelectOnFocus = false;
            txtItemCode.Size = new System.Drawing.Size(150, 27);
            txtItemCode.StatusLabel = null;
            txtItemCode.TabIndex = 1;
            txtItemCode.TextAtFocus = "";
            txtItemCode.TextEdited = false;
            txtItemCode.ToolTipDuration = 0;
            txtItemCode.ToolTipText = tipMain;
            txtItemCode.ValidationText = null;
            txtItemCode.ValidationTitle = null;
            txtItemCode.Validating += txtItemCode_Validating;
            // 
            // txtItemName
            // 
            txtItemName.CalculateFormula = false;
            txtItemName.Font = new System.Drawing.Font("Calibri", 12F);
            txtItemName.HelpText = null;
            txtItemName.LabelText = null;
            txtItemName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemName.Location = new System.Drawing.Point(100, 105);
            txtItemName.MaxLength = 50;
            txtItemName.Name = "txtItemName";
            txtItemName.RupeeFormat = false;
            txtItemName.SelectOnFocus = false;
            txtItemName.Size = new System.Drawing.Size(350, 27);
            txtItemName.StatusLabel = null;
            txtItemName.TabIndex = 3;
            txtItemName.TextAtFocus = "";
            txtItemName.TextEdited = false;
            txtItemName.ToolTipDuration = 0;
            txtItemName.ToolTipText = tipMain;
            txtItemName.ValidationText = null;
            txtItemName.ValidationTitle = null;
            txtItemName.Validating += txtItemName_Validating;
            // 
            // tsMain
            // 
            tsMain.AutoSize = false;
            tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbNew, tsbSave, tsbFind, tsbDelete });
            tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsMain.Location = new System.Drawing.Point(0, 0);
            tsMain.Name = "tsMain";
            tsMain.Size = new System.Drawing.Size(840, 50);
            tsMain.TabIndex = 5;
            // 
            // tsbNew
            // 
            tsbNew.AutoSize = false;
            tsbNew.Font = new System.Drawing.Font("Calibri", 12F);
            tsbNew.Image = (System.Drawing.Image)resources.GetObject("tsbNew.Image");
            tsbNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbNew.Name = "tsbNew";
            tsbNew.Size = new System.Drawing.Size(80, 40);
            tsbNew.Text = "New";
            tsbNew.Click += tsbNew_Click;
            // 
            // tsbSave
            // 
            tsbSave.AutoSize = false;
            tsbSave.Font = new System.Drawing.Font("Calibri", 12F);
            tsbSave.Image = (System.Drawing.Image)resources.GetObject("tsbSave.Image");
            tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new System.Drawing.Size(80, 40);
            tsbSave.Text = "Save";
            tsbSave.Click += tsbSave_Click;
            // 
            // tsbFind
            // 
            tsbFind.AutoSize = false;
            tsbFind.Font = new System.Drawing.Font("Calibri", 12F);
            tsbFind.Image = (System.Drawing.Image)resources.GetObject("tsbFind.Image");
            tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbFind.Name = "tsbFind";
            tsbFind.Size = new System.Drawing.Size(80, 40);
            tsbFind.Text = "Find";
            tsbFind.Click += tsbFind_Click;
            // 
            // tsbDelete
            // 
            tsbDelete.AutoSize = false;
            tsbDelete.Font = new System.Drawing.Font("Calibri", 12F);
            tsbDelete.Image = (System.Drawing.Image)resources.GetObject("tsbDelete.Image");
            tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new System.Drawing.Size(80, 40);
            tsbDelete.Text = "Delete";
            tsbDelete.Click += tsbDelete_Click;
            // 
            // frmItemCreationDetails
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(840, 591);
            Controls.Add(tsMain);
            Controls.Add(tabItems);
            Controls.Add(txtItemCode);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(txtItemName);
            Font = new System.Drawing.Font("Calibri", 12F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "frmItemCreationDetails";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Item Creation";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Activated += frmItemCreationDetails_Activated;
            Load += frmItemCreationDetails_Load;
            Shown += frmItemCreationDetails_Shown;
            tabItems.ResumeLayout(false);
            tabPageMain.ResumeLayout(false);
            tabPageMain.PerformLayout();
            tabPagePrice.ResumeLayout(false);
            tabPagePrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvItemPrice).EndInit();
            tabPageUnits.ResumeLayout(false);
            tabPageUnits.PerformLayout();
            tabPageSettings.ResumeLayout(false);
            tabPageSettings.PerformLayout();
            tabPageOthers.ResumeLayout(false);
            tabPageOthers.PerformLayout();
            tabPageOptions.ResumeLayout(false);
            tabPageOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picMember).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
