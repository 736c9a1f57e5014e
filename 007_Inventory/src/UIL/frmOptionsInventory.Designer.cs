namespace Inventory.UIL
{
    partial class frmOptionsInventory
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptionsInventory));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panFooter = new System.Windows.Forms.Panel();
            this.chkThisTimeOnly = new UserControls.UIL.CheckBoxControl();
            this.panHeader = new System.Windows.Forms.Panel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.label1 = new System.Windows.Forms.Label();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.dgvOptionEnable = new System.Windows.Forms.DataGridView();
            this.OptionNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OptionRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageWaning = new System.Windows.Forms.TabPage();
            this.dgvOptionWarning = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Warning = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvCboUserLevels = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OptionRemarksWarning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageDefault = new System.Windows.Forms.TabPage();
            this.btnSettingsCounter = new System.Windows.Forms.Button();
            this.gbRound = new System.Windows.Forms.GroupBox();
            this.cboRoundMethod = new UserControls.UIL.ComboControl();
            this.txtRoundLimit = new UserControls.UIL.TextControl();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtQuantity = new UserControls.UIL.TextControl();
            this.btnColour = new System.Windows.Forms.Button();
            this.cboImport = new UserControls.UIL.ComboControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboPriceType = new UserControls.UIL.ComboControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cboAccType = new UserControls.UIL.ComboControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageOthers = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboCalcCommission = new UserControls.UIL.ComboControl();
            this.label15 = new System.Windows.Forms.Label();
            this.cboCalcIncentive = new UserControls.UIL.ComboControl();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboPriceColumn = new UserControls.UIL.ComboControl();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.mskWidthDropdown = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.mskWidthWindow = new System.Windows.Forms.MaskedTextBox();
            this.cboItemEntry = new UserControls.UIL.ComboControl();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageFormat = new System.Windows.Forms.TabPage();
            this.dgvSeriesEnabled = new System.Windows.Forms.DataGridView();
            this.label17 = new System.Windows.Forms.Label();
            this.dgvDecimals = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTxtDecimals = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlgColour = new System.Windows.Forms.ColorDialog();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSeriesEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColSeriesNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panFooter.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionEnable)).BeginInit();
            this.tabPageWaning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionWarning)).BeginInit();
            this.tabPageDefault.SuspendLayout();
            this.gbRound.SuspendLayout();
            this.tabPageOthers.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeriesEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDecimals)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(522, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(416, 18);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Apply";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.chkThisTimeOnly);
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnSave);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(0, 371);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(634, 60);
            this.panFooter.TabIndex = 2;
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
            // panHeader
            // 
            this.panHeader.Controls.Add(this.btnDefault);
            this.panHeader.Controls.Add(this.btnImport);
            this.panHeader.Controls.Add(this.cboTransType);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(634, 60);
            this.panHeader.TabIndex = 0;
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Enabled = false;
            this.btnDefault.Font = new System.Drawing.Font("Calibri", 8F);
            this.btnDefault.Location = new System.Drawing.Point(519, 14);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(50, 30);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Tag = "";
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnImport.Enabled = false;
            this.btnImport.Font = new System.Drawing.Font("Calibri", 8F);
            this.btnImport.Location = new System.Drawing.Point(572, 14);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(50, 30);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.EscapeDeselect = false;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Location = new System.Drawing.Point(102, 16);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(300, 27);
            this.cboTransType.TabIndex = 1;
            this.cboTransType.ToolTipText = null;
            this.cboTransType.ValueMember = "NumberColumn";
            this.cboTransType.SelectionChangeCommitted += new System.EventHandler(this.cboTransType_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Transaction";
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabPageGeneral);
            this.tabOptions.Controls.Add(this.tabPageWaning);
            this.tabOptions.Controls.Add(this.tabPageDefault);
            this.tabOptions.Controls.Add(this.tabPageOthers);
            this.tabOptions.Controls.Add(this.tabPageFormat);
            this.tabOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOptions.ItemSize = new System.Drawing.Size(120, 24);
            this.tabOptions.Location = new System.Drawing.Point(0, 60);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(634, 311);
            this.tabOptions.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabOptions.TabIndex = 1;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGeneral.Controls.Add(this.dgvOptionEnable);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 28);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(626, 279);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            // 
            // dgvOptionEnable
            // 
            this.dgvOptionEnable.AllowUserToAddRows = false;
            this.dgvOptionEnable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOptionEnable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOptionEnable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOptionEnable.ColumnHeadersHeight = 27;
            this.dgvOptionEnable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OptionNumber,
            this.OptionName,
            this.OptionValueEnable,
            this.OptionRemarks});
            this.dgvOptionEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOptionEnable.Location = new System.Drawing.Point(3, 3);
            this.dgvOptionEnable.MultiSelect = false;
            this.dgvOptionEnable.Name = "dgvOptionEnable";
            this.dgvOptionEnable.RowHeadersVisible = false;
            this.dgvOptionEnable.RowTemplate.Height = 30;
            this.dgvOptionEnable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOptionEnable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOptionEnable.Size = new System.Drawing.Size(620, 273);
            this.dgvOptionEnable.TabIndex = 0;
            // 
            // OptionNumber
            // 
            this.OptionNumber.DataPropertyName = "OptionNumber";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.OptionNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.OptionNumber.HeaderText = "No";
            this.OptionNumber.Name = "OptionNumber";
            this.OptionNumber.ReadOnly = true;
            this.OptionNumber.Width = 40;
            // 
            // OptionName
            // 
            this.OptionName.DataPropertyName = "OptionName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.OptionName.DefaultCellStyle = dataGridViewCellStyle3;
            this.OptionName.HeaderText = "Options";
            this.OptionName.Name = "OptionName";
            this.OptionName.ReadOnly = true;
            this.OptionName.Width = 480;
            // 
            // OptionValueEnable
            // 
            this.OptionValueEnable.DataPropertyName = "OptionValueEnable";
            this.OptionValueEnable.FalseValue = "0";
            this.OptionValueEnable.HeaderText = "Enable";
            this.OptionValueEnable.Name = "OptionValueEnable";
            this.OptionValueEnable.TrueValue = "1";
            this.OptionValueEnable.Width = 60;
            // 
            // OptionRemarks
            // 
            this.OptionRemarks.DataPropertyName = "OptionRemarks";
            this.OptionRemarks.HeaderText = "Remarks";
            this.OptionRemarks.Name = "OptionRemarks";
            this.OptionRemarks.ReadOnly = true;
            this.OptionRemarks.Visible = false;
            // 
            // tabPageWaning
            // 
            this.tabPageWaning.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageWaning.Controls.Add(this.dgvOptionWarning);
            this.tabPageWaning.Location = new System.Drawing.Point(4, 28);
            this.tabPageWaning.Name = "tabPageWaning";
            this.tabPageWaning.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWaning.Size = new System.Drawing.Size(626, 279);
            this.tabPageWaning.TabIndex = 1;
            this.tabPageWaning.Text = "Item";
            // 
            // dgvOptionWarning
            // 
            this.dgvOptionWarning.AllowUserToAddRows = false;
            this.dgvOptionWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOptionWarning.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOptionWarning.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOptionWarning.ColumnHeadersHeight = 27;
            this.dgvOptionWarning.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn1,
            this.Warning,
            this.dgvCboUserLevels,
            this.OptionRemarksWarning});
            this.dgvOptionWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOptionWarning.Location = new System.Drawing.Point(3, 3);
            this.dgvOptionWarning.MultiSelect = false;
            this.dgvOptionWarning.Name = "dgvOptionWarning";
            this.dgvOptionWarning.RowHeadersVisible = false;
            this.dgvOptionWarning.RowTemplate.Height = 30;
            this.dgvOptionWarning.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOptionWarning.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOptionWarning.Size = new System.Drawing.Size(620, 273);
            this.dgvOptionWarning.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "OptionNumber";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "OptionName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn2.HeaderText = "Options";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 280;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "OptionValueEnable";
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Allow";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Width = 60;
            // 
            // Warning
            // 
            this.Warning.DataPropertyName = "OptionValueWarning";
            this.Warning.FalseValue = "0";
            this.Warning.HeaderText = "Warning";
            this.Warning.Name = "Warning";
            this.Warning.TrueValue = "1";
            this.Warning.Width = 80;
            // 
            // dgvCboUserLevels
            // 
            this.dgvCboUserLevels.DataPropertyName = "OptionValueUser";
            this.dgvCboUserLevels.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvCboUserLevels.DisplayStyleForCurrentCellOnly = true;
            this.dgvCboUserLevels.DropDownWidth = 4;
            this.dgvCboUserLevels.HeaderText = "User";
            this.dgvCboUserLevels.Name = "dgvCboUserLevels";
            this.dgvCboUserLevels.Width = 120;
            // 
            // OptionRemarksWarning
            // 
            this.OptionRemarksWarning.DataPropertyName = "OptionRemarks";
            this.OptionRemarksWarning.HeaderText = "OptionRemarks";
            this.OptionRemarksWarning.Name = "OptionRemarksWarning";
            this.OptionRemarksWarning.Visible = false;
            // 
            // tabPageDefault
            // 
            this.tabPageDefault.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDefault.Controls.Add(this.btnSettingsCounter);
            this.tabPageDefault.Controls.Add(this.gbRound);
            this.tabPageDefault.Controls.Add(this.txtQuantity);
            this.tabPageDefault.Controls.Add(this.btnColour);
            this.tabPageDefault.Controls.Add(this.cboImport);
            this.tabPageDefault.Controls.Add(this.label6);
            this.tabPageDefault.Controls.Add(this.label9);
            this.tabPageDefault.Controls.Add(this.label5);
            this.tabPageDefault.Controls.Add(this.cboPriceType);
            this.tabPageDefault.Controls.Add(this.label4);
            this.tabPageDefault.Controls.Add(this.cboAccType);
            this.tabPageDefault.Controls.Add(this.label3);
            this.tabPageDefault.Controls.Add(this.cboSeries);
            this.tabPageDefault.Controls.Add(this.label2);
            this.tabPageDefault.Location = new System.Drawing.Point(4, 28);
            this.tabPageDefault.Name = "tabPageDefault";
            this.tabPageDefault.Size = new System.Drawing.Size(626, 279);
            this.tabPageDefault.TabIndex = 2;
            this.tabPageDefault.Text = "Default";
            // 
            // btnSettingsCounter
            // 
            this.btnSettingsCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettingsCounter.Enabled = false;
            this.btnSettingsCounter.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingsCounter.Location = new System.Drawing.Point(306, 145);
            this.btnSettingsCounter.Name = "btnSettingsCounter";
            this.btnSettingsCounter.Size = new System.Drawing.Size(150, 27);
            this.btnSettingsCounter.TabIndex = 13;
            this.btnSettingsCounter.Text = "Counter Settings";
            this.btnSettingsCounter.UseVisualStyleBackColor = true;
            this.btnSettingsCounter.Click += new System.EventHandler(this.btnSettingsCounter_Click);
            // 
            // gbRound
            // 
            this.gbRound.Controls.Add(this.cboRoundMethod);
            this.gbRound.Controls.Add(this.txtRoundLimit);
            this.gbRound.Controls.Add(this.label8);
            this.gbRound.Controls.Add(this.label7);
            this.gbRound.Location = new System.Drawing.Point(15, 145);
            this.gbRound.Name = "gbRound";
            this.gbRound.Size = new System.Drawing.Size(253, 122);
            this.gbRound.TabIndex = 6;
            this.gbRound.TabStop = false;
            this.gbRound.Text = "Round off total amount";
            // 
            // cboRoundMethod
            // 
            this.cboRoundMethod.DisplayMember = "NameColumn";
            this.cboRoundMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRoundMethod.EscapeDeselect = false;
            this.cboRoundMethod.FormattingEnabled = true;
            this.cboRoundMethod.Location = new System.Drawing.Point(118, 75);
            this.cboRoundMethod.Name = "cboRoundMethod";
            this.cboRoundMethod.Size = new System.Drawing.Size(100, 27);
            this.cboRoundMethod.TabIndex = 3;
            this.cboRoundMethod.ToolTipText = null;
            this.cboRoundMethod.ValueMember = "NumberColumn";
            // 
            // txtRoundLimit
            // 
            this.txtRoundLimit.CalculateFormula = false;
            this.txtRoundLimit.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRoundLimit.HelpText = null;
            this.txtRoundLimit.LabelText = null;
            this.txtRoundLimit.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtRoundLimit.Location = new System.Drawing.Point(118, 35);
            this.txtRoundLimit.Name = "txtRoundLimit";
            this.txtRoundLimit.RupeeFormat = false;
            this.txtRoundLimit.SelectOnFocus = false;
            this.txtRoundLimit.Size = new System.Drawing.Size(100, 27);
            this.txtRoundLimit.StatusLabel = null;
            this.txtRoundLimit.TabIndex = 1;
            this.txtRoundLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRoundLimit.TextAtFocus = "";
            this.txtRoundLimit.TextEdited = false;
            this.txtRoundLimit.ToolTipDuration = 0;
            this.txtRoundLimit.ToolTipText = null;
            this.txtRoundLimit.ValidationText = null;
            this.txtRoundLimit.ValidationTitle = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 19);
            this.label8.TabIndex = 2;
            this.label8.Text = "R.Off Method";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 19);
            this.label7.TabIndex = 0;
            this.label7.Text = "Lower Limit";
            // 
            // txtQuantity
            // 
            this.txtQuantity.CalculateFormula = false;
            this.txtQuantity.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantity.HelpText = null;
            this.txtQuantity.LabelText = null;
            this.txtQuantity.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtQuantity.Location = new System.Drawing.Point(306, 20);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.RupeeFormat = false;
            this.txtQuantity.SelectOnFocus = false;
            this.txtQuantity.Size = new System.Drawing.Size(100, 27);
            this.txtQuantity.StatusLabel = null;
            this.txtQuantity.TabIndex = 8;
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantity.TextAtFocus = "";
            this.txtQuantity.TextEdited = false;
            this.txtQuantity.ToolTipDuration = 0;
            this.txtQuantity.ToolTipText = null;
            this.txtQuantity.ValidationText = null;
            this.txtQuantity.ValidationTitle = null;
            // 
            // btnColour
            // 
            this.btnColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColour.Location = new System.Drawing.Point(306, 60);
            this.btnColour.Name = "btnColour";
            this.btnColour.Size = new System.Drawing.Size(100, 27);
            this.btnColour.TabIndex = 12;
            this.btnColour.Text = "Colour";
            this.btnColour.UseVisualStyleBackColor = true;
            this.btnColour.Click += new System.EventHandler(this.btnColour_Click);
            // 
            // cboImport
            // 
            this.cboImport.DisplayMember = "NameColumn";
            this.cboImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImport.EscapeDeselect = false;
            this.cboImport.FormattingEnabled = true;
            this.cboImport.Location = new System.Drawing.Point(306, 100);
            this.cboImport.Name = "cboImport";
            this.cboImport.Size = new System.Drawing.Size(150, 27);
            this.cboImport.TabIndex = 10;
            this.cboImport.ToolTipText = null;
            this.cboImport.ValueMember = "NumberColumn";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 19);
            this.label6.TabIndex = 7;
            this.label6.Text = "Quantity";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(235, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 19);
            this.label9.TabIndex = 11;
            this.label9.Text = "Colour";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(235, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 19);
            this.label5.TabIndex = 9;
            this.label5.Text = "Import";
            // 
            // cboPriceType
            // 
            this.cboPriceType.DisplayMember = "NameColumn";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.EscapeDeselect = false;
            this.cboPriceType.FormattingEnabled = true;
            this.cboPriceType.Location = new System.Drawing.Point(100, 100);
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.Size = new System.Drawing.Size(100, 27);
            this.cboPriceType.TabIndex = 5;
            this.cboPriceType.ToolTipText = null;
            this.cboPriceType.ValueMember = "NumberColumn";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 19);
            this.label4.TabIndex = 4;
            this.label4.Text = "Price Type";
            // 
            // cboAccType
            // 
            this.cboAccType.DisplayMember = "NameColumn";
            this.cboAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccType.EscapeDeselect = false;
            this.cboAccType.FormattingEnabled = true;
            this.cboAccType.Location = new System.Drawing.Point(100, 60);
            this.cboAccType.Name = "cboAccType";
            this.cboAccType.Size = new System.Drawing.Size(100, 27);
            this.cboAccType.TabIndex = 3;
            this.cboAccType.ToolTipText = null;
            this.cboAccType.ValueMember = "NumberColumn";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "A/c Type";
            // 
            // cboSeries
            // 
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.EscapeDeselect = false;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.Location = new System.Drawing.Point(100, 20);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new System.Drawing.Size(100, 27);
            this.cboSeries.TabIndex = 1;
            this.cboSeries.ToolTipText = null;
            this.cboSeries.ValueMember = "NumberColumn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Series";
            // 
            // tabPageOthers
            // 
            this.tabPageOthers.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageOthers.Controls.Add(this.groupBox2);
            this.tabPageOthers.Controls.Add(this.groupBox1);
            this.tabPageOthers.Controls.Add(this.cboItemEntry);
            this.tabPageOthers.Controls.Add(this.label10);
            this.tabPageOthers.Location = new System.Drawing.Point(4, 28);
            this.tabPageOthers.Name = "tabPageOthers";
            this.tabPageOthers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOthers.Size = new System.Drawing.Size(626, 279);
            this.tabPageOthers.TabIndex = 3;
            this.tabPageOthers.Text = "Others";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboCalcCommission);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.cboCalcIncentive);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(320, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(285, 156);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Calculation based on";
            // 
            // cboCalcCommission
            // 
            this.cboCalcCommission.DisplayMember = "NameColumn";
            this.cboCalcCommission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcCommission.EscapeDeselect = false;
            this.cboCalcCommission.FormattingEnabled = true;
            this.cboCalcCommission.Location = new System.Drawing.Point(110, 75);
            this.cboCalcCommission.Name = "cboCalcCommission";
            this.cboCalcCommission.Size = new System.Drawing.Size(150, 27);
            this.cboCalcCommission.TabIndex = 5;
            this.cboCalcCommission.ToolTipText = null;
            this.cboCalcCommission.ValueMember = "NumberColumn";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 19);
            this.label15.TabIndex = 4;
            this.label15.Text = "Commission";
            // 
            // cboCalcIncentive
            // 
            this.cboCalcIncentive.DisplayMember = "NameColumn";
            this.cboCalcIncentive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcIncentive.EscapeDeselect = false;
            this.cboCalcIncentive.FormattingEnabled = true;
            this.cboCalcIncentive.Location = new System.Drawing.Point(110, 30);
            this.cboCalcIncentive.Name = "cboCalcIncentive";
            this.cboCalcIncentive.Size = new System.Drawing.Size(150, 27);
            this.cboCalcIncentive.TabIndex = 3;
            this.cboCalcIncentive.ToolTipText = null;
            this.cboCalcIncentive.ValueMember = "NumberColumn";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 19);
            this.label14.TabIndex = 2;
            this.label14.Text = "Incentive";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboPriceColumn);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.mskWidthDropdown);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.mskWidthWindow);
            this.groupBox1.Location = new System.Drawing.Point(15, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 195);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lookup column width";
            // 
            // cboPriceColumn
            // 
            this.cboPriceColumn.DisplayMember = "NameColumn";
            this.cboPriceColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceColumn.EscapeDeselect = false;
            this.cboPriceColumn.FormattingEnabled = true;
            this.cboPriceColumn.Location = new System.Drawing.Point(140, 110);
            this.cboPriceColumn.Name = "cboPriceColumn";
            this.cboPriceColumn.Size = new System.Drawing.Size(120, 27);
            this.cboPriceColumn.TabIndex = 6;
            this.cboPriceColumn.ToolTipText = null;
            this.cboPriceColumn.ValueMember = "NumberColumn";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 114);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 19);
            this.label16.TabIndex = 5;
            this.label16.Text = "Price Column";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(15, 150);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(259, 26);
            this.label11.TabIndex = 4;
            this.label11.Text = "* Enter values in the order [Name - Code - Price - Stock]\r\n(Values should between" +
    " 0 and 99)";
            // 
            // mskWidthDropdown
            // 
            this.mskWidthDropdown.Location = new System.Drawing.Point(140, 70);
            this.mskWidthDropdown.Mask = "##-##-##-##";
            this.mskWidthDropdown.Name = "mskWidthDropdown";
            this.mskWidthDropdown.Size = new System.Drawing.Size(100, 27);
            this.mskWidthDropdown.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(108, 19);
            this.label13.TabIndex = 2;
            this.label13.Text = "Drop Down List";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 19);
            this.label12.TabIndex = 0;
            this.label12.Text = "Lookup Window";
            // 
            // mskWidthWindow
            // 
            this.mskWidthWindow.Location = new System.Drawing.Point(140, 30);
            this.mskWidthWindow.Mask = "##-##-##-##";
            this.mskWidthWindow.Name = "mskWidthWindow";
            this.mskWidthWindow.Size = new System.Drawing.Size(100, 27);
            this.mskWidthWindow.TabIndex = 1;
            // 
            // cboItemEntry
            // 
            this.cboItemEntry.DisplayMember = "NameColumn";
            this.cboItemEntry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemEntry.EscapeDeselect = false;
            this.cboItemEntry.FormattingEnabled = true;
            this.cboItemEntry.Location = new System.Drawing.Point(98, 20);
            this.cboItemEntry.Name = "cboItemEntry";
            this.cboItemEntry.Size = new System.Drawing.Size(200, 27);
            this.cboItemEntry.TabIndex = 1;
            this.cboItemEntry.ToolTipText = null;
            this.cboItemEntry.ValueMember = "NumberColumn";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 19);
            this.label10.TabIndex = 0;
            this.label10.Text = "Item Entry";
            // 
            // tabPageFormat
            // 
            this.tabPageFormat.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageFormat.Controls.Add(this.dgvSeriesEnabled);
            this.tabPageFormat.Controls.Add(this.label17);
            this.tabPageFormat.Controls.Add(this.dgvDecimals);
            this.tabPageFormat.Location = new System.Drawing.Point(4, 28);
            this.tabPageFormat.Name = "tabPageFormat";
            this.tabPageFormat.Size = new System.Drawing.Size(626, 279);
            this.tabPageFormat.TabIndex = 4;
            this.tabPageFormat.Text = "Format";
            // 
            // dgvSeriesEnabled
            // 
            this.dgvSeriesEnabled.AllowUserToAddRows = false;
            this.dgvSeriesEnabled.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSeriesEnabled.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSeriesEnabled.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 12F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSeriesEnabled.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSeriesEnabled.ColumnHeadersHeight = 27;
            this.dgvSeriesEnabled.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dgvColSeriesEnabled,
            this.dgvColSeriesNumber});
            this.dgvSeriesEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvSeriesEnabled.Location = new System.Drawing.Point(230, 0);
            this.dgvSeriesEnabled.MultiSelect = false;
            this.dgvSeriesEnabled.Name = "dgvSeriesEnabled";
            this.dgvSeriesEnabled.RowHeadersVisible = false;
            this.dgvSeriesEnabled.RowTemplate.Height = 30;
            this.dgvSeriesEnabled.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSeriesEnabled.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSeriesEnabled.Size = new System.Drawing.Size(180, 279);
            this.dgvSeriesEnabled.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Left;
            this.label17.Location = new System.Drawing.Point(220, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(10, 279);
            this.label17.TabIndex = 3;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvDecimals
            // 
            this.dgvDecimals.AllowUserToAddRows = false;
            this.dgvDecimals.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDecimals.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDecimals.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 12F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDecimals.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvDecimals.ColumnHeadersHeight = 27;
            this.dgvDecimals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dgvTxtDecimals});
            this.dgvDecimals.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvDecimals.Location = new System.Drawing.Point(0, 0);
            this.dgvDecimals.MultiSelect = false;
            this.dgvDecimals.Name = "dgvDecimals";
            this.dgvDecimals.RowHeadersVisible = false;
            this.dgvDecimals.RowTemplate.Height = 30;
            this.dgvDecimals.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDecimals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDecimals.Size = new System.Drawing.Size(220, 279);
            this.dgvDecimals.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "NumberColumn";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn3.HeaderText = "No";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 35;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "NameColumn";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn4.HeaderText = "Column";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // dgvTxtDecimals
            // 
            this.dgvTxtDecimals.DataPropertyName = "DecimalPoints";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvTxtDecimals.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvTxtDecimals.HeaderText = "Round";
            this.dgvTxtDecimals.MaxInputLength = 1;
            this.dgvTxtDecimals.Name = "dgvTxtDecimals";
            this.dgvTxtDecimals.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "SlNumber";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn5.HeaderText = "No";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 35;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "NameColumn";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewTextBoxColumn6.HeaderText = "Series";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 80;
            // 
            // dgvColSeriesEnabled
            // 
            this.dgvColSeriesEnabled.HeaderText = "Enable";
            this.dgvColSeriesEnabled.Name = "dgvColSeriesEnabled";
            this.dgvColSeriesEnabled.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColSeriesEnabled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvColSeriesEnabled.Width = 60;
            // 
            // dgvColSeriesNumber
            // 
            this.dgvColSeriesNumber.DataPropertyName = "NumberColumn";
            this.dgvColSeriesNumber.HeaderText = "SeriesNumber";
            this.dgvColSeriesNumber.Name = "dgvColSeriesNumber";
            this.dgvColSeriesNumber.ReadOnly = true;
            this.dgvColSeriesNumber.Visible = false;
            // 
            // frmOptionsInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 431);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.panFooter);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptionsInventory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options Inventory";
            this.Load += new System.EventHandler(this.frmOptionsInventory_Load);
            this.panFooter.ResumeLayout(false);
            this.panFooter.PerformLayout();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionEnable)).EndInit();
            this.tabPageWaning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionWarning)).EndInit();
            this.tabPageDefault.ResumeLayout(false);
            this.tabPageDefault.PerformLayout();
            this.gbRound.ResumeLayout(false);
            this.gbRound.PerformLayout();
            this.tabPageOthers.ResumeLayout(false);
            this.tabPageOthers.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeriesEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDecimals)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageWaning;
        private System.Windows.Forms.TabPage tabPageDefault;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.ComboControl cboTransType;
        private UserControls.UIL.CheckBoxControl chkThisTimeOnly;
        private System.Windows.Forms.DataGridView dgvOptionEnable;
        private System.Windows.Forms.DataGridView dgvOptionWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OptionValueEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Warning;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvCboUserLevels;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionRemarksWarning;
        private UserControls.UIL.ComboControl cboImport;
        private System.Windows.Forms.Label label5;
        private UserControls.UIL.ComboControl cboPriceType;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.ComboControl cboAccType;
        private System.Windows.Forms.Label label3;
        private UserControls.UIL.ComboControl cboSeries;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPageOthers;
        private System.Windows.Forms.GroupBox gbRound;
        private UserControls.UIL.ComboControl cboRoundMethod;
        private UserControls.UIL.TextControl txtRoundLimit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private UserControls.UIL.TextControl txtQuantity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnColour;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ColorDialog dlgColour;
        private UserControls.UIL.ComboControl cboItemEntry;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.MaskedTextBox mskWidthWindow;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MaskedTextBox mskWidthDropdown;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBox2;
        private UserControls.UIL.ComboControl cboCalcCommission;
        private System.Windows.Forms.Label label15;
        private UserControls.UIL.ComboControl cboCalcIncentive;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPageFormat;
        private System.Windows.Forms.DataGridView dgvDecimals;
        private UserControls.UIL.ComboControl cboPriceColumn;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnSettingsCounter;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView dgvSeriesEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTxtDecimals;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColSeriesEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSeriesNumber;
    }
}
