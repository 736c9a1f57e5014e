namespace Inventory.UIL
{
    partial class frmPriceDefinition
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Clean up any resources being used. </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriceDefinition));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboCalculation = new UserControls.UIL.ComboControl();
            this.txtPriceGroup = new MasterTools.UIL.TextMaster();
            this.txtMarginAmount = new UserControls.UIL.TextControl();
            this.txtCostAmount = new UserControls.UIL.TextControl();
            this.txtPurchPrice = new UserControls.UIL.TextControl();
            this.txtCostRate = new UserControls.UIL.TextControl();
            this.txtMarginRate = new UserControls.UIL.TextControl();
            this.label3 = new System.Windows.Forms.Label();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbFind = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvItemPrice = new UserControls.UIL.DataGridControl();
            this.PriceTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceTypeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Incentive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Commission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboItemUnits = new UserControls.UIL.ComboControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cboItemBatch = new UserControls.UIL.ComboControl();
            this.txtSearchItem = new Inventory.UCL.CodeSearch();
            this.panel1.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.SystemColors.Control;
            this.label14.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(20, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 19);
            this.label14.TabIndex = 2;
            this.label14.Text = "Purchase Price";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.SystemColors.Control;
            this.label13.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(303, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 19);
            this.label13.TabIndex = 9;
            this.label13.Text = "Price Margin";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.SystemColors.Control;
            this.label12.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(20, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 19);
            this.label12.TabIndex = 4;
            this.label12.Text = "Purchase Cost";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.SystemColors.Control;
            this.label25.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(20, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(84, 19);
            this.label25.TabIndex = 0;
            this.label25.Text = "Price Group";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Item";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(410, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 19);
            this.label6.TabIndex = 3;
            this.label6.Text = "Unit";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cboCalculation);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.txtPriceGroup);
            this.panel1.Controls.Add(this.txtMarginAmount);
            this.panel1.Controls.Add(this.txtCostAmount);
            this.panel1.Controls.Add(this.txtPurchPrice);
            this.panel1.Controls.Add(this.txtCostRate);
            this.panel1.Controls.Add(this.txtMarginRate);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Location = new System.Drawing.Point(17, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 140);
            this.panel1.TabIndex = 7;
            // 
            // cboCalculation
            // 
            this.cboCalculation.DisplayMember = "NameColumn";
            this.cboCalculation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalculation.EscapeDeselect = false;
            this.cboCalculation.FormattingEnabled = true;
            this.cboCalculation.Location = new System.Drawing.Point(400, 56);
            this.cboCalculation.Name = "cboCalculation";
            this.cboCalculation.Size = new System.Drawing.Size(154, 27);
            this.cboCalculation.TabIndex = 8;
            this.cboCalculation.TabStop = false;
            this.cboCalculation.ToolTipText = null;
            this.cboCalculation.ValueMember = "NumberColumn";
            this.cboCalculation.SelectionChangeCommitted += new System.EventHandler(this.cboCalculation_SelectionChangeCommitted);
            // 
            // txtPriceGroup
            // 
            this.txtPriceGroup.CreateButton = false;
            this.txtPriceGroup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceGroup.Location = new System.Drawing.Point(130, 18);
            this.txtPriceGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPriceGroup.MasterBasic = null;
            this.txtPriceGroup.MasterDetail = null;
            this.txtPriceGroup.MasterGroup = null;
            this.txtPriceGroup.Name = "txtPriceGroup";
            this.txtPriceGroup.NameColumn = "";
            this.txtPriceGroup.NumberColumn = ((long)(0));
            this.txtPriceGroup.SearchButton = true;
            this.txtPriceGroup.Size = new System.Drawing.Size(300, 27);
            this.txtPriceGroup.StatusLabel = null;
            this.txtPriceGroup.TabIndex = 1;
            this.txtPriceGroup.Tag = "0";
            this.txtPriceGroup.ItemSelected += new System.EventHandler<MasterTools.BOL.SearchItemEventArgs>(this.txtPriceGroup_ItemSelected);
            // 
            // txtMarginAmount
            // 
            this.txtMarginAmount.CalculateFormula = false;
            this.txtMarginAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarginAmount.HelpText = null;
            this.txtMarginAmount.LabelText = null;
            this.txtMarginAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtMarginAmount.Location = new System.Drawing.Point(453, 94);
            this.txtMarginAmount.Name = "txtMarginAmount";
            this.txtMarginAmount.ReadOnly = true;
            this.txtMarginAmount.RupeeFormat = false;
            this.txtMarginAmount.SelectOnFocus = false;
            this.txtMarginAmount.Size = new System.Drawing.Size(100, 27);
            this.txtMarginAmount.StatusLabel = null;
            this.txtMarginAmount.TabIndex = 11;
            this.txtMarginAmount.TabStop = false;
            this.txtMarginAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMarginAmount.TextEdited = false;
            this.txtMarginAmount.ToolTipDuration = 0;
            this.txtMarginAmount.ToolTipText = null;
            this.txtMarginAmount.ValidationText = null;
            this.txtMarginAmount.ValidationTitle = null;
            // 
            // txtCostAmount
            // 
            this.txtCostAmount.CalculateFormula = false;
            this.txtCostAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCostAmount.HelpText = null;
            this.txtCostAmount.LabelText = null;
            this.txtCostAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCostAmount.Location = new System.Drawing.Point(183, 94);
            this.txtCostAmount.Name = "txtCostAmount";
            this.txtCostAmount.RupeeFormat = false;
            this.txtCostAmount.SelectOnFocus = false;
            this.txtCostAmount.Size = new System.Drawing.Size(100, 27);
            this.txtCostAmount.StatusLabel = null;
            this.txtCostAmount.TabIndex = 6;
            this.txtCostAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostAmount.TextEdited = false;
            this.txtCostAmount.ToolTipDuration = 0;
            this.txtCostAmount.ToolTipText = null;
            this.txtCostAmount.ValidationText = null;
            this.txtCostAmount.ValidationTitle = null;
            this.txtCostAmount.Validated += new System.EventHandler(this.txtCostAmount_Validated);
            // 
            // txtPurchPrice
            // 
            this.txtPurchPrice.CalculateFormula = false;
            this.txtPurchPrice.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurchPrice.HelpText = null;
            this.txtPurchPrice.LabelText = null;
            this.txtPurchPrice.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtPurchPrice.Location = new System.Drawing.Point(130, 56);
            this.txtPurchPrice.Name = "txtPurchPrice";
            this.txtPurchPrice.RupeeFormat = false;
            this.txtPurchPrice.SelectOnFocus = false;
            this.txtPurchPrice.Size = new System.Drawing.Size(100, 27);
            this.txtPurchPrice.StatusLabel = null;
            this.txtPurchPrice.TabIndex = 3;
            this.txtPurchPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPurchPrice.TextEdited = false;
            this.txtPurchPrice.ToolTipDuration = 0;
            this.txtPurchPrice.ToolTipText = null;
            this.txtPurchPrice.ValidationText = null;
            this.txtPurchPrice.ValidationTitle = null;
            this.txtPurchPrice.Validated += new System.EventHandler(this.txtPurchPrice_Validated);
            // 
            // txtCostRate
            // 
            this.txtCostRate.CalculateFormula = false;
            this.txtCostRate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCostRate.HelpText = null;
            this.txtCostRate.LabelText = null;
            this.txtCostRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCostRate.Location = new System.Drawing.Point(130, 94);
            this.txtCostRate.Name = "txtCostRate";
            this.txtCostRate.RupeeFormat = false;
            this.txtCostRate.SelectOnFocus = false;
            this.txtCostRate.Size = new System.Drawing.Size(50, 27);
            this.txtCostRate.StatusLabel = null;
            this.txtCostRate.TabIndex = 5;
            this.txtCostRate.TabStop = false;
            this.txtCostRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostRate.TextEdited = false;
            this.txtCostRate.ToolTipDuration = 0;
            this.txtCostRate.ToolTipText = null;
            this.txtCostRate.ValidationText = null;
            this.txtCostRate.ValidationTitle = null;
            this.txtCostRate.Validated += new System.EventHandler(this.txtCostRate_Validated);
            // 
            // txtMarginRate
            // 
            this.txtMarginRate.CalculateFormula = false;
            this.txtMarginRate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarginRate.HelpText = null;
            this.txtMarginRate.LabelText = null;
            this.txtMarginRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtMarginRate.Location = new System.Drawing.Point(400, 94);
            this.txtMarginRate.Name = "txtMarginRate";
            this.txtMarginRate.ReadOnly = true;
            this.txtMarginRate.RupeeFormat = false;
            this.txtMarginRate.SelectOnFocus = false;
            this.txtMarginRate.Size = new System.Drawing.Size(50, 27);
            this.txtMarginRate.StatusLabel = null;
            this.txtMarginRate.TabIndex = 10;
            this.txtMarginRate.TabStop = false;
            this.txtMarginRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMarginRate.TextEdited = false;
            this.txtMarginRate.ToolTipDuration = 0;
            this.txtMarginRate.ToolTipText = null;
            this.txtMarginRate.ValidationText = null;
            this.txtMarginRate.ValidationTitle = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(303, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "Calculation";
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbSave,
            this.tsbFind,
            this.tsbDelete});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(5, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(614, 46);
            this.tsMain.TabIndex = 0;
            // 
            // tsbNew
            // 
            this.tsbNew.AutoSize = false;
            this.tsbNew.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(80, 40);
            this.tsbNew.Text = "New";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(80, 40);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbFind
            // 
            this.tsbFind.AutoSize = false;
            this.tsbFind.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbFind.Image = ((System.Drawing.Image)(resources.GetObject("tsbFind.Image")));
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(80, 40);
            this.tsbFind.Text = "Find";
            this.tsbFind.Click += new System.EventHandler(this.tsbFind_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(80, 40);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp});
            this.statusStrip1.Location = new System.Drawing.Point(5, 519);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(614, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslLabel
            // 
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(250, 17);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslHelp
            // 
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(100, 17);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvItemPrice
            // 
            this.dgvItemPrice.AllowUserToAddRows = false;
            this.dgvItemPrice.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvItemPrice.CellNewValue = null;
            this.dgvItemPrice.CellOldValue = null;
            this.dgvItemPrice.CellValidColumn = 0;
            this.dgvItemPrice.CellValidResult = false;
            this.dgvItemPrice.ColumnHeadersHeight = 32;
            this.dgvItemPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PriceTypeName,
            this.PriceTypeNumber,
            this.SalesPrice,
            this.ProfitRate,
            this.Discount,
            this.Incentive,
            this.Commission});
            this.dgvItemPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvItemPrice.GridColumns = null;
            this.dgvItemPrice.Location = new System.Drawing.Point(5, 305);
            this.dgvItemPrice.LookupCancel = false;
            this.dgvItemPrice.LookupValidation = 0;
            this.dgvItemPrice.Name = "dgvItemPrice";
            this.dgvItemPrice.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvItemPrice.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemPrice.RowTemplate.Height = 30;
            this.dgvItemPrice.RowValueChanged = false;
            this.dgvItemPrice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvItemPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItemPrice.Size = new System.Drawing.Size(614, 214);
            this.dgvItemPrice.TabIndex = 8;
            this.dgvItemPrice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemPrice_CellEndEdit);
            this.dgvItemPrice.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItemPrice_DataError);
            // 
            // PriceTypeName
            // 
            this.PriceTypeName.DataPropertyName = "PriceTypeCaption";
            this.PriceTypeName.Frozen = true;
            this.PriceTypeName.HeaderText = "Price Type";
            this.PriceTypeName.Name = "PriceTypeName";
            this.PriceTypeName.ReadOnly = true;
            this.PriceTypeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PriceTypeName.Width = 150;
            // 
            // PriceTypeNumber
            // 
            this.PriceTypeNumber.DataPropertyName = "PriceTypeNumber";
            this.PriceTypeNumber.Frozen = true;
            this.PriceTypeNumber.HeaderText = "PriceTypeNumber";
            this.PriceTypeNumber.Name = "PriceTypeNumber";
            this.PriceTypeNumber.ReadOnly = true;
            this.PriceTypeNumber.Visible = false;
            // 
            // SalesPrice
            // 
            this.SalesPrice.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.SalesPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.SalesPrice.Frozen = true;
            this.SalesPrice.HeaderText = "Sales Price";
            this.SalesPrice.Name = "SalesPrice";
            this.SalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SalesPrice.Width = 120;
            // 
            // ProfitRate
            // 
            this.ProfitRate.DataPropertyName = "ProfitRate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.ProfitRate.DefaultCellStyle = dataGridViewCellStyle3;
            this.ProfitRate.HeaderText = "Profit%";
            this.ProfitRate.Name = "ProfitRate";
            this.ProfitRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProfitRate.Width = 70;
            // 
            // Discount
            // 
            this.Discount.DataPropertyName = "Discount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.Discount.DefaultCellStyle = dataGridViewCellStyle4;
            this.Discount.HeaderText = "Disc%";
            this.Discount.Name = "Discount";
            this.Discount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Discount.Width = 70;
            // 
            // Incentive
            // 
            this.Incentive.DataPropertyName = "Incentive";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.Incentive.DefaultCellStyle = dataGridViewCellStyle5;
            this.Incentive.HeaderText = "Incentive%";
            this.Incentive.Name = "Incentive";
            this.Incentive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Commission
            // 
            this.Commission.DataPropertyName = "Commission";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.Commission.DefaultCellStyle = dataGridViewCellStyle6;
            this.Commission.HeaderText = "Comm%";
            this.Commission.Name = "Commission";
            this.Commission.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cboItemUnits
            // 
            this.cboItemUnits.DisplayMember = "NameColumn";
            this.cboItemUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemUnits.EscapeDeselect = false;
            this.cboItemUnits.FormattingEnabled = true;
            this.cboItemUnits.Location = new System.Drawing.Point(457, 58);
            this.cboItemUnits.Name = "cboItemUnits";
            this.cboItemUnits.Size = new System.Drawing.Size(150, 27);
            this.cboItemUnits.TabIndex = 4;
            this.cboItemUnits.ToolTipText = null;
            this.cboItemUnits.ValueMember = "NumberColumn";
            this.cboItemUnits.SelectedIndexChanged += new System.EventHandler(this.cboItemUnits_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(410, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "Batch";
            // 
            // cboItemBatch
            // 
            this.cboItemBatch.DisplayMember = "NameColumn";
            this.cboItemBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemBatch.EscapeDeselect = false;
            this.cboItemBatch.FormattingEnabled = true;
            this.cboItemBatch.Location = new System.Drawing.Point(457, 96);
            this.cboItemBatch.Name = "cboItemBatch";
            this.cboItemBatch.Size = new System.Drawing.Size(150, 27);
            this.cboItemBatch.TabIndex = 6;
            this.cboItemBatch.ToolTipText = null;
            this.cboItemBatch.ValueMember = "NumberColumn";
            this.cboItemBatch.SelectedIndexChanged += new System.EventHandler(this.cboItemBatch_SelectedIndexChanged);
            // 
            // txtSearchItem
            // 
            this.txtSearchItem.CodeBoxWidth = 100;
            this.txtSearchItem.CreateButton = false;
            this.txtSearchItem.LineLayout = false;
            this.txtSearchItem.Location = new System.Drawing.Point(65, 62);
            this.txtSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.txtSearchItem.Name = "txtSearchItem";
            this.txtSearchItem.NameColumn = null;
            this.txtSearchItem.NumberColumn = ((long)(0));
            this.txtSearchItem.SearchButton = true;
            this.txtSearchItem.Size = new System.Drawing.Size(300, 61);
            this.txtSearchItem.StatusLabel = null;
            this.txtSearchItem.TabIndex = 2;
            this.txtSearchItem.ItemSelected += new System.EventHandler<Inventory.UCL.SearchItemEventArgs>(this.txtSearchItem_ItemSelected);
            this.txtSearchItem.ItemDeSelected += new System.EventHandler(this.txtSearchItem_ItemDeSelected);
            // 
            // frmPriceDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 541);
            this.Controls.Add(this.dgvItemPrice);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.txtSearchItem);
            this.Controls.Add(this.cboItemBatch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboItemUnits);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPriceDefinition";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Price Definition";
            this.Load += new System.EventHandler(this.frmPriceDefinition_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label25;
        private UserControls.UIL.TextControl txtMarginRate;
        private UserControls.UIL.TextControl txtCostRate;
        private UserControls.UIL.TextControl txtPurchPrice;
        private UserControls.UIL.TextControl txtCostAmount;
        private UserControls.UIL.TextControl txtMarginAmount;
        private MasterTools.UIL.TextMaster txtPriceGroup;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.ComboControl cboItemUnits;
        private System.Windows.Forms.Label label6;
        private Inventory.UCL.CodeSearch txtSearchItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private UserControls.UIL.DataGridControl dgvItemPrice;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.ComboControl cboItemBatch;
        private UserControls.UIL.ComboControl cboCalculation;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Incentive;
        private System.Windows.Forms.DataGridViewTextBoxColumn Commission;
    }
}
