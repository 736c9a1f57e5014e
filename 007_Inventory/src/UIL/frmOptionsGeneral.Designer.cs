namespace Inventory.UIL
{
    partial class frmOptionsGeneral
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptionsGeneral));
            this.panHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkThisTimeOnly = new UserControls.UIL.CheckBoxControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.mskOpeningStock = new UserControls.UIL.MaskedControl();
            this.txtQtyFormat = new UserControls.UIL.TextControl();
            this.txtCurFormat = new UserControls.UIL.TextControl();
            this.txtQtyDecimals = new UserControls.UIL.TextControl();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCurDecimals = new UserControls.UIL.TextControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSymbolChar = new UserControls.UIL.TextControl();
            this.txtCurPaisa = new UserControls.UIL.TextControl();
            this.txtSymbolName = new UserControls.UIL.TextControl();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCurRupees = new UserControls.UIL.TextControl();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.chkItemNameDuplication = new UserControls.UIL.CheckBoxControl();
            this.chkDCStockOutward = new UserControls.UIL.CheckBoxControl();
            this.chkGRNStockInward = new UserControls.UIL.CheckBoxControl();
            this.chkStockConsolidated = new UserControls.UIL.CheckBoxControl();
            this.txtBatchCount = new UserControls.UIL.TextControl();
            this.cboBatchList = new UserControls.UIL.ComboControl();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboBatchType = new UserControls.UIL.ComboControl();
            this.label3 = new System.Windows.Forms.Label();
            this.chkVolumeBasedPrice = new UserControls.UIL.CheckBoxControl();
            this.chkEnableItemDefault = new UserControls.UIL.CheckBoxControl();
            this.chkBatchMultiple = new UserControls.UIL.CheckBoxControl();
            this.chkUnitMultiple = new UserControls.UIL.CheckBoxControl();
            this.tabPageService = new System.Windows.Forms.TabPage();
            this.btnSearchService = new System.Windows.Forms.Button();
            this.txtRentService = new UserControls.UIL.TextControl();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPageOthers = new System.Windows.Forms.TabPage();
            this.txtBackupPostfix = new UserControls.UIL.TextControl();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBackupFolder = new UserControls.UIL.TextControl();
            this.label18 = new System.Windows.Forms.Label();
            this.textControl1 = new UserControls.UIL.TextControl();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImgLayout = new UserControls.UIL.ComboControl();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFileName = new UserControls.UIL.TextControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPageApplication = new System.Windows.Forms.TabPage();
            this.btnFrequency = new System.Windows.Forms.Button();
            this.chkEnableWarning = new UserControls.UIL.CheckBoxControl();
            this.mskLastShown = new UserControls.UIL.MaskedControl();
            this.label16 = new System.Windows.Forms.Label();
            this.mskWarningStart = new UserControls.UIL.MaskedControl();
            this.label15 = new System.Windows.Forms.Label();
            this.txtActivationMessage = new UserControls.UIL.TextControl();
            this.txtWarningMessage = new UserControls.UIL.TextControl();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cboWarningType = new UserControls.UIL.ComboControl();
            this.label14 = new System.Windows.Forms.Label();
            this.dlgUpdate = new System.Windows.Forms.SaveFileDialog();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageItem.SuspendLayout();
            this.tabPageService.SuspendLayout();
            this.tabPageOthers.SuspendLayout();
            this.tabPageApplication.SuspendLayout();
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
            this.label1.Size = new System.Drawing.Size(175, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "General Options";
            // 
            // chkThisTimeOnly
            // 
            this.chkThisTimeOnly.AutoSize = true;
            this.chkThisTimeOnly.Location = new System.Drawing.Point(16, 22);
            this.chkThisTimeOnly.Name = "chkThisTimeOnly";
            this.chkThisTimeOnly.Size = new System.Drawing.Size(236, 23);
            this.chkThisTimeOnly.TabIndex = 0;
            this.chkThisTimeOnly.Text = "Apply changes for this time only";
            this.chkThisTimeOnly.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(512, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.chkThisTimeOnly);
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnSave);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(0, 361);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(624, 60);
            this.panFooter.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(406, 18);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Apply";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabPageGeneral);
            this.tabOptions.Controls.Add(this.tabPageItem);
            this.tabOptions.Controls.Add(this.tabPageService);
            this.tabOptions.Controls.Add(this.tabPageOthers);
            this.tabOptions.Controls.Add(this.tabPageApplication);
            this.tabOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOptions.ItemSize = new System.Drawing.Size(120, 24);
            this.tabOptions.Location = new System.Drawing.Point(0, 60);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(624, 301);
            this.tabOptions.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabOptions.TabIndex = 1;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGeneral.Controls.Add(this.mskOpeningStock);
            this.tabPageGeneral.Controls.Add(this.txtQtyFormat);
            this.tabPageGeneral.Controls.Add(this.txtCurFormat);
            this.tabPageGeneral.Controls.Add(this.txtQtyDecimals);
            this.tabPageGeneral.Controls.Add(this.label20);
            this.tabPageGeneral.Controls.Add(this.txtCurDecimals);
            this.tabPageGeneral.Controls.Add(this.label2);
            this.tabPageGeneral.Controls.Add(this.label11);
            this.tabPageGeneral.Controls.Add(this.txtSymbolChar);
            this.tabPageGeneral.Controls.Add(this.txtCurPaisa);
            this.tabPageGeneral.Controls.Add(this.txtSymbolName);
            this.tabPageGeneral.Controls.Add(this.label10);
            this.tabPageGeneral.Controls.Add(this.txtCurRupees);
            this.tabPageGeneral.Controls.Add(this.label9);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 28);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(616, 269);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            // 
            // mskOpeningStock
            // 
            this.mskOpeningStock.Location = new System.Drawing.Point(160, 170);
            this.mskOpeningStock.Mask = "00-00-0000";
            this.mskOpeningStock.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskOpeningStock.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskOpeningStock.Name = "mskOpeningStock";
            this.mskOpeningStock.ReadOnly = true;
            this.mskOpeningStock.Size = new System.Drawing.Size(156, 27);
            this.mskOpeningStock.TabIndex = 10;
            this.mskOpeningStock.TextEdited = false;
            this.mskOpeningStock.ValidationError = false;
            this.mskOpeningStock.ValidationText = null;
            // 
            // txtQtyFormat
            // 
            this.txtQtyFormat.CalculateFormula = false;
            this.txtQtyFormat.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyFormat.HelpText = null;
            this.txtQtyFormat.LabelText = null;
            this.txtQtyFormat.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtQtyFormat.Location = new System.Drawing.Point(216, 220);
            this.txtQtyFormat.Name = "txtQtyFormat";
            this.txtQtyFormat.ReadOnly = true;
            this.txtQtyFormat.RupeeFormat = false;
            this.txtQtyFormat.SelectOnFocus = false;
            this.txtQtyFormat.Size = new System.Drawing.Size(100, 27);
            this.txtQtyFormat.StatusLabel = null;
            this.txtQtyFormat.TabIndex = 13;
            this.txtQtyFormat.TabStop = false;
            this.txtQtyFormat.Text = "0.00";
            this.txtQtyFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtyFormat.TextAtFocus = "";
            this.txtQtyFormat.TextEdited = false;
            this.txtQtyFormat.ToolTipDuration = 0;
            this.txtQtyFormat.ToolTipText = null;
            this.txtQtyFormat.ValidationText = null;
            this.txtQtyFormat.ValidationTitle = null;
            // 
            // txtCurFormat
            // 
            this.txtCurFormat.CalculateFormula = false;
            this.txtCurFormat.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurFormat.HelpText = null;
            this.txtCurFormat.LabelText = null;
            this.txtCurFormat.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCurFormat.Location = new System.Drawing.Point(216, 120);
            this.txtCurFormat.Name = "txtCurFormat";
            this.txtCurFormat.ReadOnly = true;
            this.txtCurFormat.RupeeFormat = false;
            this.txtCurFormat.SelectOnFocus = false;
            this.txtCurFormat.Size = new System.Drawing.Size(100, 27);
            this.txtCurFormat.StatusLabel = null;
            this.txtCurFormat.TabIndex = 8;
            this.txtCurFormat.TabStop = false;
            this.txtCurFormat.Text = "0.00";
            this.txtCurFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurFormat.TextAtFocus = "";
            this.txtCurFormat.TextEdited = false;
            this.txtCurFormat.ToolTipDuration = 0;
            this.txtCurFormat.ToolTipText = null;
            this.txtCurFormat.ValidationText = null;
            this.txtCurFormat.ValidationTitle = null;
            // 
            // txtQtyDecimals
            // 
            this.txtQtyDecimals.CalculateFormula = false;
            this.txtQtyDecimals.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyDecimals.HelpText = null;
            this.txtQtyDecimals.LabelText = null;
            this.txtQtyDecimals.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtQtyDecimals.Location = new System.Drawing.Point(160, 220);
            this.txtQtyDecimals.MaxLength = 1;
            this.txtQtyDecimals.Name = "txtQtyDecimals";
            this.txtQtyDecimals.RupeeFormat = false;
            this.txtQtyDecimals.SelectOnFocus = false;
            this.txtQtyDecimals.Size = new System.Drawing.Size(50, 27);
            this.txtQtyDecimals.StatusLabel = null;
            this.txtQtyDecimals.TabIndex = 12;
            this.txtQtyDecimals.Text = "2";
            this.txtQtyDecimals.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtyDecimals.TextAtFocus = "";
            this.txtQtyDecimals.TextEdited = false;
            this.txtQtyDecimals.ToolTipDuration = 0;
            this.txtQtyDecimals.ToolTipText = null;
            this.txtQtyDecimals.ValidationText = null;
            this.txtQtyDecimals.ValidationTitle = null;
            this.txtQtyDecimals.TextChanged += new System.EventHandler(this.txtQtyDecimals_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 224);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(129, 19);
            this.label20.TabIndex = 11;
            this.label20.Text = "Quantity Decimals";
            // 
            // txtCurDecimals
            // 
            this.txtCurDecimals.CalculateFormula = false;
            this.txtCurDecimals.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurDecimals.HelpText = null;
            this.txtCurDecimals.LabelText = null;
            this.txtCurDecimals.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCurDecimals.Location = new System.Drawing.Point(160, 120);
            this.txtCurDecimals.MaxLength = 1;
            this.txtCurDecimals.Name = "txtCurDecimals";
            this.txtCurDecimals.RupeeFormat = false;
            this.txtCurDecimals.SelectOnFocus = false;
            this.txtCurDecimals.Size = new System.Drawing.Size(50, 27);
            this.txtCurDecimals.StatusLabel = null;
            this.txtCurDecimals.TabIndex = 7;
            this.txtCurDecimals.Text = "2";
            this.txtCurDecimals.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurDecimals.TextAtFocus = "";
            this.txtCurDecimals.TextEdited = false;
            this.txtCurDecimals.ToolTipDuration = 0;
            this.txtCurDecimals.ToolTipText = null;
            this.txtCurDecimals.ValidationText = null;
            this.txtCurDecimals.ValidationTitle = null;
            this.txtCurDecimals.TextChanged += new System.EventHandler(this.txtCurDecimals_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 174);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "Opening Stock Date";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 124);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 19);
            this.label11.TabIndex = 6;
            this.label11.Text = "Currency Decimals";
            // 
            // txtSymbolChar
            // 
            this.txtSymbolChar.CalculateFormula = false;
            this.txtSymbolChar.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbolChar.HelpText = null;
            this.txtSymbolChar.LabelText = null;
            this.txtSymbolChar.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtSymbolChar.Location = new System.Drawing.Point(266, 70);
            this.txtSymbolChar.MaxLength = 2;
            this.txtSymbolChar.Name = "txtSymbolChar";
            this.txtSymbolChar.RupeeFormat = false;
            this.txtSymbolChar.SelectOnFocus = false;
            this.txtSymbolChar.Size = new System.Drawing.Size(50, 27);
            this.txtSymbolChar.StatusLabel = null;
            this.txtSymbolChar.TabIndex = 5;
            this.txtSymbolChar.Text = "₹";
            this.txtSymbolChar.TextAtFocus = "";
            this.txtSymbolChar.TextEdited = false;
            this.txtSymbolChar.ToolTipDuration = 0;
            this.txtSymbolChar.ToolTipText = null;
            this.txtSymbolChar.ValidationText = null;
            this.txtSymbolChar.ValidationTitle = null;
            // 
            // txtCurPaisa
            // 
            this.txtCurPaisa.CalculateFormula = false;
            this.txtCurPaisa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurPaisa.HelpText = null;
            this.txtCurPaisa.LabelText = null;
            this.txtCurPaisa.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCurPaisa.Location = new System.Drawing.Point(266, 20);
            this.txtCurPaisa.Name = "txtCurPaisa";
            this.txtCurPaisa.RupeeFormat = false;
            this.txtCurPaisa.SelectOnFocus = false;
            this.txtCurPaisa.Size = new System.Drawing.Size(100, 27);
            this.txtCurPaisa.StatusLabel = null;
            this.txtCurPaisa.TabIndex = 2;
            this.txtCurPaisa.Text = "Paisa";
            this.txtCurPaisa.TextAtFocus = "";
            this.txtCurPaisa.TextEdited = false;
            this.txtCurPaisa.ToolTipDuration = 0;
            this.txtCurPaisa.ToolTipText = null;
            this.txtCurPaisa.ValidationText = null;
            this.txtCurPaisa.ValidationTitle = null;
            // 
            // txtSymbolName
            // 
            this.txtSymbolName.CalculateFormula = false;
            this.txtSymbolName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbolName.HelpText = null;
            this.txtSymbolName.LabelText = null;
            this.txtSymbolName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtSymbolName.Location = new System.Drawing.Point(160, 70);
            this.txtSymbolName.Name = "txtSymbolName";
            this.txtSymbolName.RupeeFormat = false;
            this.txtSymbolName.SelectOnFocus = false;
            this.txtSymbolName.Size = new System.Drawing.Size(100, 27);
            this.txtSymbolName.StatusLabel = null;
            this.txtSymbolName.TabIndex = 4;
            this.txtSymbolName.Text = "Rs.";
            this.txtSymbolName.TextAtFocus = "";
            this.txtSymbolName.TextEdited = false;
            this.txtSymbolName.ToolTipDuration = 0;
            this.txtSymbolName.ToolTipText = null;
            this.txtSymbolName.ValidationText = null;
            this.txtSymbolName.ValidationTitle = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 19);
            this.label10.TabIndex = 3;
            this.label10.Text = "Currency Symbol";
            // 
            // txtCurRupees
            // 
            this.txtCurRupees.CalculateFormula = false;
            this.txtCurRupees.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurRupees.HelpText = null;
            this.txtCurRupees.LabelText = null;
            this.txtCurRupees.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCurRupees.Location = new System.Drawing.Point(160, 20);
            this.txtCurRupees.Name = "txtCurRupees";
            this.txtCurRupees.RupeeFormat = false;
            this.txtCurRupees.SelectOnFocus = false;
            this.txtCurRupees.Size = new System.Drawing.Size(100, 27);
            this.txtCurRupees.StatusLabel = null;
            this.txtCurRupees.TabIndex = 1;
            this.txtCurRupees.Text = "Rupees";
            this.txtCurRupees.TextAtFocus = "Rupees";
            this.txtCurRupees.TextEdited = false;
            this.txtCurRupees.ToolTipDuration = 0;
            this.txtCurRupees.ToolTipText = null;
            this.txtCurRupees.ValidationText = null;
            this.txtCurRupees.ValidationTitle = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 19);
            this.label9.TabIndex = 0;
            this.label9.Text = "Currency Name";
            // 
            // tabPageItem
            // 
            this.tabPageItem.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageItem.Controls.Add(this.chkItemNameDuplication);
            this.tabPageItem.Controls.Add(this.chkDCStockOutward);
            this.tabPageItem.Controls.Add(this.chkGRNStockInward);
            this.tabPageItem.Controls.Add(this.chkStockConsolidated);
            this.tabPageItem.Controls.Add(this.txtBatchCount);
            this.tabPageItem.Controls.Add(this.cboBatchList);
            this.tabPageItem.Controls.Add(this.label8);
            this.tabPageItem.Controls.Add(this.label7);
            this.tabPageItem.Controls.Add(this.cboBatchType);
            this.tabPageItem.Controls.Add(this.label3);
            this.tabPageItem.Controls.Add(this.chkVolumeBasedPrice);
            this.tabPageItem.Controls.Add(this.chkEnableItemDefault);
            this.tabPageItem.Controls.Add(this.chkBatchMultiple);
            this.tabPageItem.Controls.Add(this.chkUnitMultiple);
            this.tabPageItem.Location = new System.Drawing.Point(4, 28);
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.Size = new System.Drawing.Size(616, 269);
            this.tabPageItem.TabIndex = 2;
            this.tabPageItem.Text = "Item";
            // 
            // chkItemNameDuplication
            // 
            this.chkItemNameDuplication.AutoSize = true;
            this.chkItemNameDuplication.Location = new System.Drawing.Point(20, 220);
            this.chkItemNameDuplication.Name = "chkItemNameDuplication";
            this.chkItemNameDuplication.Size = new System.Drawing.Size(229, 23);
            this.chkItemNameDuplication.TabIndex = 4;
            this.chkItemNameDuplication.Text = "Allow duplication in item name";
            this.chkItemNameDuplication.UseVisualStyleBackColor = true;
            // 
            // chkDCStockOutward
            // 
            this.chkDCStockOutward.AutoSize = true;
            this.chkDCStockOutward.Location = new System.Drawing.Point(297, 220);
            this.chkDCStockOutward.Name = "chkDCStockOutward";
            this.chkDCStockOutward.Size = new System.Drawing.Size(271, 23);
            this.chkDCStockOutward.TabIndex = 12;
            this.chkDCStockOutward.Text = "Calculate stock from Delivery Challan";
            this.chkDCStockOutward.UseVisualStyleBackColor = true;
            // 
            // chkGRNStockInward
            // 
            this.chkGRNStockInward.AutoSize = true;
            this.chkGRNStockInward.Location = new System.Drawing.Point(297, 180);
            this.chkGRNStockInward.Name = "chkGRNStockInward";
            this.chkGRNStockInward.Size = new System.Drawing.Size(296, 23);
            this.chkGRNStockInward.TabIndex = 11;
            this.chkGRNStockInward.Text = "Calculate stock from Goods Receive Note";
            this.chkGRNStockInward.UseVisualStyleBackColor = true;
            // 
            // chkStockConsolidated
            // 
            this.chkStockConsolidated.AutoSize = true;
            this.chkStockConsolidated.Location = new System.Drawing.Point(20, 180);
            this.chkStockConsolidated.Name = "chkStockConsolidated";
            this.chkStockConsolidated.Size = new System.Drawing.Size(237, 23);
            this.chkStockConsolidated.TabIndex = 4;
            this.chkStockConsolidated.Text = "Show consolidated stock reports";
            this.chkStockConsolidated.UseVisualStyleBackColor = true;
            // 
            // txtBatchCount
            // 
            this.txtBatchCount.CalculateFormula = false;
            this.txtBatchCount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBatchCount.HelpText = null;
            this.txtBatchCount.LabelText = null;
            this.txtBatchCount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtBatchCount.Location = new System.Drawing.Point(400, 138);
            this.txtBatchCount.MaxLength = 2;
            this.txtBatchCount.Name = "txtBatchCount";
            this.txtBatchCount.RupeeFormat = false;
            this.txtBatchCount.SelectOnFocus = false;
            this.txtBatchCount.Size = new System.Drawing.Size(100, 27);
            this.txtBatchCount.StatusLabel = null;
            this.txtBatchCount.TabIndex = 10;
            this.txtBatchCount.Text = "10";
            this.txtBatchCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBatchCount.TextAtFocus = "";
            this.txtBatchCount.TextEdited = false;
            this.txtBatchCount.ToolTipDuration = 0;
            this.txtBatchCount.ToolTipText = null;
            this.txtBatchCount.ValidationText = null;
            this.txtBatchCount.ValidationTitle = null;
            // 
            // cboBatchList
            // 
            this.cboBatchList.DisplayMember = "NameColumn";
            this.cboBatchList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBatchList.EscapeDeselect = false;
            this.cboBatchList.FormattingEnabled = true;
            this.cboBatchList.Location = new System.Drawing.Point(400, 98);
            this.cboBatchList.Name = "cboBatchList";
            this.cboBatchList.Size = new System.Drawing.Size(150, 27);
            this.cboBatchList.TabIndex = 8;
            this.cboBatchList.ToolTipText = null;
            this.cboBatchList.ValueMember = "NumberColumn";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(297, 142);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 19);
            this.label8.TabIndex = 9;
            this.label8.Text = "List count";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(297, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 19);
            this.label7.TabIndex = 7;
            this.label7.Text = "Batch Listing";
            // 
            // cboBatchType
            // 
            this.cboBatchType.DisplayMember = "NameColumn";
            this.cboBatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBatchType.EscapeDeselect = false;
            this.cboBatchType.FormattingEnabled = true;
            this.cboBatchType.Location = new System.Drawing.Point(400, 58);
            this.cboBatchType.Name = "cboBatchType";
            this.cboBatchType.Size = new System.Drawing.Size(150, 27);
            this.cboBatchType.TabIndex = 6;
            this.cboBatchType.ToolTipText = null;
            this.cboBatchType.ValueMember = "NumberColumn";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "Batch Type";
            // 
            // chkVolumeBasedPrice
            // 
            this.chkVolumeBasedPrice.AutoSize = true;
            this.chkVolumeBasedPrice.Location = new System.Drawing.Point(20, 140);
            this.chkVolumeBasedPrice.Name = "chkVolumeBasedPrice";
            this.chkVolumeBasedPrice.Size = new System.Drawing.Size(231, 23);
            this.chkVolumeBasedPrice.TabIndex = 3;
            this.chkVolumeBasedPrice.Text = "Price based on volume quantity";
            this.chkVolumeBasedPrice.UseVisualStyleBackColor = true;
            // 
            // chkEnableItemDefault
            // 
            this.chkEnableItemDefault.AutoSize = true;
            this.chkEnableItemDefault.Location = new System.Drawing.Point(20, 100);
            this.chkEnableItemDefault.Name = "chkEnableItemDefault";
            this.chkEnableItemDefault.Size = new System.Drawing.Size(243, 23);
            this.chkEnableItemDefault.TabIndex = 2;
            this.chkEnableItemDefault.Text = "Enable batch for items by default";
            this.chkEnableItemDefault.UseVisualStyleBackColor = true;
            // 
            // chkBatchMultiple
            // 
            this.chkBatchMultiple.AutoSize = true;
            this.chkBatchMultiple.Location = new System.Drawing.Point(20, 60);
            this.chkBatchMultiple.Name = "chkBatchMultiple";
            this.chkBatchMultiple.Size = new System.Drawing.Size(202, 23);
            this.chkBatchMultiple.TabIndex = 1;
            this.chkBatchMultiple.Text = "Enable multiple item batch";
            this.chkBatchMultiple.UseVisualStyleBackColor = true;
            this.chkBatchMultiple.CheckedChanged += new System.EventHandler(this.chkBatchMultiple_CheckedChanged);
            // 
            // chkUnitMultiple
            // 
            this.chkUnitMultiple.AutoSize = true;
            this.chkUnitMultiple.Location = new System.Drawing.Point(20, 20);
            this.chkUnitMultiple.Name = "chkUnitMultiple";
            this.chkUnitMultiple.Size = new System.Drawing.Size(165, 23);
            this.chkUnitMultiple.TabIndex = 0;
            this.chkUnitMultiple.Text = "Enable multiple units";
            this.chkUnitMultiple.UseVisualStyleBackColor = true;
            // 
            // tabPageService
            // 
            this.tabPageService.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageService.Controls.Add(this.btnSearchService);
            this.tabPageService.Controls.Add(this.txtRentService);
            this.tabPageService.Controls.Add(this.label12);
            this.tabPageService.Location = new System.Drawing.Point(4, 28);
            this.tabPageService.Name = "tabPageService";
            this.tabPageService.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageService.Size = new System.Drawing.Size(616, 269);
            this.tabPageService.TabIndex = 3;
            this.tabPageService.Text = "Service";
            // 
            // btnSearchService
            // 
            this.btnSearchService.Location = new System.Drawing.Point(380, 18);
            this.btnSearchService.Name = "btnSearchService";
            this.btnSearchService.Size = new System.Drawing.Size(40, 30);
            this.btnSearchService.TabIndex = 5;
            this.btnSearchService.Text = ". . .";
            this.btnSearchService.UseVisualStyleBackColor = true;
            this.btnSearchService.Click += new System.EventHandler(this.btnSearchService_Click);
            // 
            // txtRentService
            // 
            this.txtRentService.CalculateFormula = false;
            this.txtRentService.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRentService.HelpText = null;
            this.txtRentService.LabelText = null;
            this.txtRentService.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtRentService.Location = new System.Drawing.Point(115, 20);
            this.txtRentService.Name = "txtRentService";
            this.txtRentService.ReadOnly = true;
            this.txtRentService.RupeeFormat = false;
            this.txtRentService.SelectOnFocus = false;
            this.txtRentService.Size = new System.Drawing.Size(262, 27);
            this.txtRentService.StatusLabel = null;
            this.txtRentService.TabIndex = 4;
            this.txtRentService.TextAtFocus = "";
            this.txtRentService.TextEdited = false;
            this.txtRentService.ToolTipDuration = 0;
            this.txtRentService.ToolTipText = null;
            this.txtRentService.ValidationText = null;
            this.txtRentService.ValidationTitle = null;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 19);
            this.label12.TabIndex = 3;
            this.label12.Text = "Rent Service";
            // 
            // tabPageOthers
            // 
            this.tabPageOthers.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageOthers.Controls.Add(this.txtBackupPostfix);
            this.tabPageOthers.Controls.Add(this.label19);
            this.tabPageOthers.Controls.Add(this.txtBackupFolder);
            this.tabPageOthers.Controls.Add(this.label18);
            this.tabPageOthers.Controls.Add(this.textControl1);
            this.tabPageOthers.Controls.Add(this.label6);
            this.tabPageOthers.Controls.Add(this.cboImgLayout);
            this.tabPageOthers.Controls.Add(this.btnBrowse);
            this.tabPageOthers.Controls.Add(this.txtFileName);
            this.tabPageOthers.Controls.Add(this.label5);
            this.tabPageOthers.Controls.Add(this.label4);
            this.tabPageOthers.Location = new System.Drawing.Point(4, 28);
            this.tabPageOthers.Name = "tabPageOthers";
            this.tabPageOthers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOthers.Size = new System.Drawing.Size(616, 269);
            this.tabPageOthers.TabIndex = 4;
            this.tabPageOthers.Text = "Others";
            // 
            // txtBackupPostfix
            // 
            this.txtBackupPostfix.CalculateFormula = false;
            this.txtBackupPostfix.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBackupPostfix.HelpText = null;
            this.txtBackupPostfix.LabelText = null;
            this.txtBackupPostfix.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtBackupPostfix.Location = new System.Drawing.Point(150, 220);
            this.txtBackupPostfix.Name = "txtBackupPostfix";
            this.txtBackupPostfix.RupeeFormat = false;
            this.txtBackupPostfix.SelectOnFocus = false;
            this.txtBackupPostfix.Size = new System.Drawing.Size(156, 27);
            this.txtBackupPostfix.StatusLabel = null;
            this.txtBackupPostfix.TabIndex = 10;
            this.txtBackupPostfix.TextAtFocus = "";
            this.txtBackupPostfix.TextEdited = false;
            this.txtBackupPostfix.ToolTipDuration = 0;
            this.txtBackupPostfix.ToolTipText = null;
            this.txtBackupPostfix.ValidationText = null;
            this.txtBackupPostfix.ValidationTitle = null;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 224);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(122, 19);
            this.label19.TabIndex = 9;
            this.label19.Text = "File Name Postfix";
            // 
            // txtBackupFolder
            // 
            this.txtBackupFolder.CalculateFormula = false;
            this.txtBackupFolder.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBackupFolder.HelpText = null;
            this.txtBackupFolder.LabelText = null;
            this.txtBackupFolder.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtBackupFolder.Location = new System.Drawing.Point(150, 20);
            this.txtBackupFolder.Name = "txtBackupFolder";
            this.txtBackupFolder.RupeeFormat = false;
            this.txtBackupFolder.SelectOnFocus = false;
            this.txtBackupFolder.Size = new System.Drawing.Size(262, 27);
            this.txtBackupFolder.StatusLabel = null;
            this.txtBackupFolder.TabIndex = 1;
            this.txtBackupFolder.TextAtFocus = "";
            this.txtBackupFolder.TextEdited = false;
            this.txtBackupFolder.ToolTipDuration = 0;
            this.txtBackupFolder.ToolTipText = null;
            this.txtBackupFolder.ValidationText = null;
            this.txtBackupFolder.ValidationTitle = null;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 19);
            this.label18.TabIndex = 0;
            this.label18.Text = "Backup Folder";
            // 
            // textControl1
            // 
            this.textControl1.CalculateFormula = false;
            this.textControl1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textControl1.HelpText = null;
            this.textControl1.LabelText = null;
            this.textControl1.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.textControl1.Location = new System.Drawing.Point(150, 170);
            this.textControl1.Name = "textControl1";
            this.textControl1.RupeeFormat = false;
            this.textControl1.SelectOnFocus = false;
            this.textControl1.Size = new System.Drawing.Size(156, 27);
            this.textControl1.StatusLabel = null;
            this.textControl1.TabIndex = 8;
            this.textControl1.Text = "Profit";
            this.textControl1.TextAtFocus = "";
            this.textControl1.TextEdited = false;
            this.textControl1.ToolTipDuration = 0;
            this.textControl1.ToolTipText = null;
            this.textControl1.ValidationText = null;
            this.textControl1.ValidationTitle = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 19);
            this.label6.TabIndex = 7;
            this.label6.Text = "Profit Caption";
            // 
            // cboImgLayout
            // 
            this.cboImgLayout.DisplayMember = "NameColumn";
            this.cboImgLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgLayout.EscapeDeselect = false;
            this.cboImgLayout.FormattingEnabled = true;
            this.cboImgLayout.Location = new System.Drawing.Point(150, 70);
            this.cboImgLayout.Name = "cboImgLayout";
            this.cboImgLayout.Size = new System.Drawing.Size(156, 27);
            this.cboImgLayout.TabIndex = 3;
            this.cboImgLayout.ToolTipText = null;
            this.cboImgLayout.ValueMember = "NumberColumn";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(310, 69);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(40, 29);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = ". . .";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.CalculateFormula = false;
            this.txtFileName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.ForeColor = System.Drawing.SystemColors.Window;
            this.txtFileName.HelpText = null;
            this.txtFileName.LabelText = null;
            this.txtFileName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtFileName.Location = new System.Drawing.Point(150, 120);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.RupeeFormat = false;
            this.txtFileName.SelectOnFocus = false;
            this.txtFileName.Size = new System.Drawing.Size(262, 27);
            this.txtFileName.StatusLabel = null;
            this.txtFileName.TabIndex = 6;
            this.txtFileName.TextAtFocus = "";
            this.txtFileName.TextEdited = false;
            this.txtFileName.ToolTipDuration = 0;
            this.txtFileName.ToolTipText = null;
            this.txtFileName.ValidationText = null;
            this.txtFileName.ValidationTitle = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "Image Layout";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "Background Image";
            this.label4.Visible = false;
            // 
            // tabPageApplication
            // 
            this.tabPageApplication.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageApplication.Controls.Add(this.btnFrequency);
            this.tabPageApplication.Controls.Add(this.chkEnableWarning);
            this.tabPageApplication.Controls.Add(this.mskLastShown);
            this.tabPageApplication.Controls.Add(this.label16);
            this.tabPageApplication.Controls.Add(this.mskWarningStart);
            this.tabPageApplication.Controls.Add(this.label15);
            this.tabPageApplication.Controls.Add(this.txtActivationMessage);
            this.tabPageApplication.Controls.Add(this.txtWarningMessage);
            this.tabPageApplication.Controls.Add(this.label17);
            this.tabPageApplication.Controls.Add(this.label13);
            this.tabPageApplication.Controls.Add(this.cboWarningType);
            this.tabPageApplication.Controls.Add(this.label14);
            this.tabPageApplication.Location = new System.Drawing.Point(4, 28);
            this.tabPageApplication.Name = "tabPageApplication";
            this.tabPageApplication.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageApplication.Size = new System.Drawing.Size(616, 269);
            this.tabPageApplication.TabIndex = 5;
            this.tabPageApplication.Text = "Application";
            // 
            // btnFrequency
            // 
            this.btnFrequency.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFrequency.Location = new System.Drawing.Point(249, 109);
            this.btnFrequency.Name = "btnFrequency";
            this.btnFrequency.Size = new System.Drawing.Size(76, 29);
            this.btnFrequency.TabIndex = 5;
            this.btnFrequency.TabStop = false;
            this.btnFrequency.Text = "&Frequency";
            this.btnFrequency.UseVisualStyleBackColor = true;
            this.btnFrequency.Click += new System.EventHandler(this.btnFrequency_Click);
            // 
            // chkEnableWarning
            // 
            this.chkEnableWarning.AutoSize = true;
            this.chkEnableWarning.Location = new System.Drawing.Point(125, 70);
            this.chkEnableWarning.Name = "chkEnableWarning";
            this.chkEnableWarning.Size = new System.Drawing.Size(190, 23);
            this.chkEnableWarning.TabIndex = 2;
            this.chkEnableWarning.Text = "Enable warning message";
            this.chkEnableWarning.UseVisualStyleBackColor = true;
            // 
            // mskLastShown
            // 
            this.mskLastShown.Location = new System.Drawing.Point(125, 160);
            this.mskLastShown.Mask = "00-00-0000";
            this.mskLastShown.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskLastShown.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskLastShown.Name = "mskLastShown";
            this.mskLastShown.Size = new System.Drawing.Size(120, 27);
            this.mskLastShown.TabIndex = 7;
            this.mskLastShown.TextEdited = false;
            this.mskLastShown.ValidationError = false;
            this.mskLastShown.ValidationText = null;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 164);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 19);
            this.label16.TabIndex = 6;
            this.label16.Text = "Last Shown";
            // 
            // mskWarningStart
            // 
            this.mskWarningStart.Location = new System.Drawing.Point(125, 110);
            this.mskWarningStart.Mask = "00-00-0000";
            this.mskWarningStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskWarningStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskWarningStart.Name = "mskWarningStart";
            this.mskWarningStart.Size = new System.Drawing.Size(120, 27);
            this.mskWarningStart.TabIndex = 4;
            this.mskWarningStart.TextEdited = false;
            this.mskWarningStart.ValidationError = false;
            this.mskWarningStart.ValidationText = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 114);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 19);
            this.label15.TabIndex = 3;
            this.label15.Text = "Start Date";
            // 
            // txtActivationMessage
            // 
            this.txtActivationMessage.CalculateFormula = false;
            this.txtActivationMessage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActivationMessage.HelpText = null;
            this.txtActivationMessage.LabelText = null;
            this.txtActivationMessage.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtActivationMessage.Location = new System.Drawing.Point(365, 186);
            this.txtActivationMessage.Multiline = true;
            this.txtActivationMessage.Name = "txtActivationMessage";
            this.txtActivationMessage.RupeeFormat = false;
            this.txtActivationMessage.SelectOnFocus = false;
            this.txtActivationMessage.Size = new System.Drawing.Size(228, 64);
            this.txtActivationMessage.StatusLabel = null;
            this.txtActivationMessage.TabIndex = 11;
            this.txtActivationMessage.TextAtFocus = "";
            this.txtActivationMessage.TextEdited = false;
            this.txtActivationMessage.ToolTipDuration = 0;
            this.txtActivationMessage.ToolTipText = null;
            this.txtActivationMessage.ValidationText = null;
            this.txtActivationMessage.ValidationTitle = null;
            // 
            // txtWarningMessage
            // 
            this.txtWarningMessage.CalculateFormula = false;
            this.txtWarningMessage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWarningMessage.HelpText = null;
            this.txtWarningMessage.LabelText = null;
            this.txtWarningMessage.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtWarningMessage.Location = new System.Drawing.Point(365, 51);
            this.txtWarningMessage.Multiline = true;
            this.txtWarningMessage.Name = "txtWarningMessage";
            this.txtWarningMessage.RupeeFormat = false;
            this.txtWarningMessage.SelectOnFocus = false;
            this.txtWarningMessage.Size = new System.Drawing.Size(228, 87);
            this.txtWarningMessage.StatusLabel = null;
            this.txtWarningMessage.TabIndex = 9;
            this.txtWarningMessage.TextAtFocus = "";
            this.txtWarningMessage.TextEdited = false;
            this.txtWarningMessage.ToolTipDuration = 0;
            this.txtWarningMessage.ToolTipText = null;
            this.txtWarningMessage.ValidationText = null;
            this.txtWarningMessage.ValidationTitle = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(365, 164);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 19);
            this.label17.TabIndex = 10;
            this.label17.Text = "&Activation Message";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(365, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 19);
            this.label13.TabIndex = 8;
            this.label13.Text = "&Warning Message";
            // 
            // cboWarningType
            // 
            this.cboWarningType.DisplayMember = "NameColumn";
            this.cboWarningType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWarningType.EscapeDeselect = false;
            this.cboWarningType.FormattingEnabled = true;
            this.cboWarningType.Location = new System.Drawing.Point(125, 25);
            this.cboWarningType.Name = "cboWarningType";
            this.cboWarningType.Size = new System.Drawing.Size(200, 27);
            this.cboWarningType.TabIndex = 1;
            this.cboWarningType.ToolTipText = null;
            this.cboWarningType.ValueMember = "NumberColumn";
            this.cboWarningType.SelectionChangeCommitted += new System.EventHandler(this.cboWarningType_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(97, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "Warning Type";
            // 
            // frmOptionsGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 421);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.panFooter);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptionsGeneral";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OptionsGeneral";
            this.Load += new System.EventHandler(this.frmOptionsGeneral_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panFooter.ResumeLayout(false);
            this.panFooter.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageItem.ResumeLayout(false);
            this.tabPageItem.PerformLayout();
            this.tabPageService.ResumeLayout(false);
            this.tabPageService.PerformLayout();
            this.tabPageOthers.ResumeLayout(false);
            this.tabPageOthers.PerformLayout();
            this.tabPageApplication.ResumeLayout(false);
            this.tabPageApplication.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.CheckBoxControl chkThisTimeOnly;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageItem;
        private System.Windows.Forms.TabPage tabPageService;
        private UserControls.UIL.TextControl txtSymbolChar;
        private UserControls.UIL.TextControl txtCurPaisa;
        private UserControls.UIL.TextControl txtSymbolName;
        private System.Windows.Forms.Label label10;
        private UserControls.UIL.TextControl txtCurRupees;
        private System.Windows.Forms.Label label9;
        private UserControls.UIL.TextControl txtCurFormat;
        private UserControls.UIL.TextControl txtCurDecimals;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabPageOthers;
        private UserControls.UIL.MaskedControl mskOpeningStock;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.ComboControl cboBatchType;
        private System.Windows.Forms.Label label3;
        private UserControls.UIL.CheckBoxControl chkEnableItemDefault;
        private UserControls.UIL.CheckBoxControl chkBatchMultiple;
        private UserControls.UIL.CheckBoxControl chkUnitMultiple;
        private System.Windows.Forms.TabPage tabPageApplication;
        private UserControls.UIL.TextControl txtFileName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.SaveFileDialog dlgUpdate;
        private System.Windows.Forms.Label label5;
        private UserControls.UIL.ComboControl cboImgLayout;
        private UserControls.UIL.TextControl textControl1;
        private System.Windows.Forms.Label label6;
        private UserControls.UIL.CheckBoxControl chkVolumeBasedPrice;
        private UserControls.UIL.TextControl txtBatchCount;
        private UserControls.UIL.ComboControl cboBatchList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private UserControls.UIL.CheckBoxControl chkStockConsolidated;
        private UserControls.UIL.CheckBoxControl chkItemNameDuplication;
        private System.Windows.Forms.Button btnSearchService;
        private UserControls.UIL.TextControl txtRentService;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnFrequency;
        private UserControls.UIL.CheckBoxControl chkEnableWarning;
        private UserControls.UIL.MaskedControl mskWarningStart;
        private System.Windows.Forms.Label label15;
        private UserControls.UIL.TextControl txtWarningMessage;
        private System.Windows.Forms.Label label13;
        private UserControls.UIL.ComboControl cboWarningType;
        private System.Windows.Forms.Label label14;
        private UserControls.UIL.MaskedControl mskLastShown;
        private System.Windows.Forms.Label label16;
        private UserControls.UIL.TextControl txtActivationMessage;
        private System.Windows.Forms.Label label17;
        private UserControls.UIL.TextControl txtBackupPostfix;
        private System.Windows.Forms.Label label19;
        private UserControls.UIL.TextControl txtBackupFolder;
        private System.Windows.Forms.Label label18;
        private UserControls.UIL.TextControl txtQtyFormat;
        private UserControls.UIL.TextControl txtQtyDecimals;
        private System.Windows.Forms.Label label20;
        private UserControls.UIL.CheckBoxControl chkDCStockOutward;
        private UserControls.UIL.CheckBoxControl chkGRNStockInward;
    }
}
