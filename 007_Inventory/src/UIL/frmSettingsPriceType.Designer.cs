namespace Inventory.UIL
{
    partial class frmSettingsPriceType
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvPriceType = new System.Windows.Forms.DataGridView();
            this.tabPriceType = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.tabPageTrans = new System.Windows.Forms.TabPage();
            this.dgvPriceTypeTrans = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvCboUserLevels = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.lblSettings = new System.Windows.Forms.Label();
            this.btnColour = new System.Windows.Forms.Button();
            this.PriceTypeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceTypeStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PriceTypeCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceTypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceTypeColour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceType)).BeginInit();
            this.tabPriceType.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPageTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceTypeTrans)).BeginInit();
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
            this.label1.Size = new System.Drawing.Size(164, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Settings Others";
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnColour);
            this.panFooter.Controls.Add(this.btnSave);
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
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            // dgvPriceType
            // 
            this.dgvPriceType.AllowUserToAddRows = false;
            this.dgvPriceType.AllowUserToDeleteRows = false;
            this.dgvPriceType.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvPriceType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPriceType.ColumnHeadersHeight = 35;
            this.dgvPriceType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PriceTypeNumber,
            this.PriceTypeName,
            this.PriceTypeStatus,
            this.PriceTypeCaption,
            this.ProfitRate,
            this.PriceTypeCode,
            this.PriceTypeColour});
            this.dgvPriceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPriceType.Location = new System.Drawing.Point(3, 3);
            this.dgvPriceType.Name = "dgvPriceType";
            this.dgvPriceType.RowHeadersVisible = false;
            this.dgvPriceType.RowTemplate.Height = 28;
            this.dgvPriceType.Size = new System.Drawing.Size(610, 263);
            this.dgvPriceType.TabIndex = 0;
            // 
            // tabPriceType
            // 
            this.tabPriceType.Controls.Add(this.tabPageMain);
            this.tabPriceType.Controls.Add(this.tabPageTrans);
            this.tabPriceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPriceType.ItemSize = new System.Drawing.Size(150, 24);
            this.tabPriceType.Location = new System.Drawing.Point(0, 60);
            this.tabPriceType.Name = "tabPriceType";
            this.tabPriceType.SelectedIndex = 0;
            this.tabPriceType.Size = new System.Drawing.Size(624, 301);
            this.tabPriceType.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPriceType.TabIndex = 1;
            // 
            // tabPageMain
            // 
            this.tabPageMain.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMain.Controls.Add(this.dgvPriceType);
            this.tabPageMain.Location = new System.Drawing.Point(4, 28);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Size = new System.Drawing.Size(616, 269);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "General";
            // 
            // tabPageTrans
            // 
            this.tabPageTrans.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageTrans.Controls.Add(this.dgvPriceTypeTrans);
            this.tabPageTrans.Controls.Add(this.cboTransType);
            this.tabPageTrans.Controls.Add(this.lblSettings);
            this.tabPageTrans.Location = new System.Drawing.Point(4, 28);
            this.tabPageTrans.Name = "tabPageTrans";
            this.tabPageTrans.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrans.Size = new System.Drawing.Size(616, 269);
            this.tabPageTrans.TabIndex = 1;
            this.tabPageTrans.Text = "Transaction";
            // 
            // dgvPriceTypeTrans
            // 
            this.dgvPriceTypeTrans.AllowUserToAddRows = false;
            this.dgvPriceTypeTrans.AllowUserToDeleteRows = false;
            this.dgvPriceTypeTrans.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvPriceTypeTrans.ColumnHeadersHeight = 30;
            this.dgvPriceTypeTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn1,
            this.dgvCboUserLevels});
            this.dgvPriceTypeTrans.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvPriceTypeTrans.Location = new System.Drawing.Point(3, 66);
            this.dgvPriceTypeTrans.Name = "dgvPriceTypeTrans";
            this.dgvPriceTypeTrans.RowHeadersVisible = false;
            this.dgvPriceTypeTrans.RowTemplate.Height = 28;
            this.dgvPriceTypeTrans.Size = new System.Drawing.Size(610, 200);
            this.dgvPriceTypeTrans.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "PriceTypeNumber";
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "PriceTypeCaption";
            this.dataGridViewTextBoxColumn2.HeaderText = "PriceType";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "PriceTypeTrans";
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Enable";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Width = 60;
            // 
            // dgvCboUserLevels
            // 
            this.dgvCboUserLevels.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvCboUserLevels.DisplayStyleForCurrentCellOnly = true;
            this.dgvCboUserLevels.HeaderText = "User Level";
            this.dgvCboUserLevels.Name = "dgvCboUserLevels";
            this.dgvCboUserLevels.Width = 200;
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.EscapeDeselect = false;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Location = new System.Drawing.Point(150, 20);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(280, 27);
            this.cboTransType.TabIndex = 1;
            this.cboTransType.ToolTipText = null;
            this.cboTransType.ValueMember = "NumberColumn";
            this.cboTransType.SelectedIndexChanged += new System.EventHandler(this.cboTransType_SelectedIndexChanged);
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Location = new System.Drawing.Point(15, 24);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(127, 19);
            this.lblSettings.TabIndex = 0;
            this.lblSettings.Text = "Transaction Group";
            // 
            // btnColour
            // 
            this.btnColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColour.Location = new System.Drawing.Point(12, 18);
            this.btnColour.Name = "btnColour";
            this.btnColour.Size = new System.Drawing.Size(100, 30);
            this.btnColour.TabIndex = 0;
            this.btnColour.Text = "Colour";
            this.btnColour.UseVisualStyleBackColor = true;
            this.btnColour.Click += new System.EventHandler(this.btnColour_Click);
            // 
            // PriceTypeNumber
            // 
            this.PriceTypeNumber.DataPropertyName = "PriceTypeNumber";
            this.PriceTypeNumber.HeaderText = "No";
            this.PriceTypeNumber.Name = "PriceTypeNumber";
            this.PriceTypeNumber.ReadOnly = true;
            this.PriceTypeNumber.Width = 40;
            // 
            // PriceTypeName
            // 
            this.PriceTypeName.DataPropertyName = "PriceTypeName";
            this.PriceTypeName.HeaderText = "PriceType";
            this.PriceTypeName.Name = "PriceTypeName";
            this.PriceTypeName.ReadOnly = true;
            this.PriceTypeName.Width = 158;
            // 
            // PriceTypeStatus
            // 
            this.PriceTypeStatus.DataPropertyName = "PriceTypeStatus";
            this.PriceTypeStatus.FalseValue = "0";
            this.PriceTypeStatus.HeaderText = "Enable";
            this.PriceTypeStatus.Name = "PriceTypeStatus";
            this.PriceTypeStatus.TrueValue = "1";
            this.PriceTypeStatus.Width = 60;
            // 
            // PriceTypeCaption
            // 
            this.PriceTypeCaption.DataPropertyName = "PriceTypeCaption";
            this.PriceTypeCaption.HeaderText = "Caption";
            this.PriceTypeCaption.Name = "PriceTypeCaption";
            this.PriceTypeCaption.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PriceTypeCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PriceTypeCaption.Width = 150;
            // 
            // ProfitRate
            // 
            this.ProfitRate.DataPropertyName = "ProfitRate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ProfitRate.DefaultCellStyle = dataGridViewCellStyle2;
            this.ProfitRate.HeaderText = "Margin%";
            this.ProfitRate.Name = "ProfitRate";
            this.ProfitRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ProfitRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PriceTypeCode
            // 
            this.PriceTypeCode.DataPropertyName = "PriceTypeCode";
            this.PriceTypeCode.HeaderText = "Code";
            this.PriceTypeCode.Name = "PriceTypeCode";
            // 
            // PriceTypeColour
            // 
            this.PriceTypeColour.DataPropertyName = "PriceTypeColour";
            this.PriceTypeColour.HeaderText = "Colour";
            this.PriceTypeColour.Name = "PriceTypeColour";
            this.PriceTypeColour.ReadOnly = true;
            this.PriceTypeColour.Visible = false;
            // 
            // frmSettingsPriceType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 421);
            this.Controls.Add(this.tabPriceType);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsPriceType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingsPriceType";
            this.Load += new System.EventHandler(this.SettingsPriceType_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceType)).EndInit();
            this.tabPriceType.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageTrans.ResumeLayout(false);
            this.tabPageTrans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceTypeTrans)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvPriceType;
        private System.Windows.Forms.TabControl tabPriceType;
        private System.Windows.Forms.TabPage tabPageMain;
        private System.Windows.Forms.TabPage tabPageTrans;
        private System.Windows.Forms.DataGridView dgvPriceTypeTrans;
        private UserControls.UIL.ComboControl cboTransType;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvCboUserLevels;
        private System.Windows.Forms.Button btnColour;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PriceTypeStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypeColour;
    }
}
