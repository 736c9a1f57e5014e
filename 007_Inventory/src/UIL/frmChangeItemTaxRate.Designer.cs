namespace Inventory.UIL
{
    partial class frmChangeItemTaxRate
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
            this.panHeader = new System.Windows.Forms.Panel();
            this.btnInverse = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtSalesRate = new UserControls.UIL.TextControl();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGroupElement = new MasterTools.UIL.TextMaster();
            this.label1 = new System.Windows.Forms.Label();
            this.cboGroupType = new UserControls.UIL.ComboControl();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvItems = new UserControls.UIL.DataGridControl();
            this.SlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSTRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ItemNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.Controls.Add(this.btnInverse);
            this.panHeader.Controls.Add(this.btnSelect);
            this.panHeader.Controls.Add(this.btnApply);
            this.panHeader.Controls.Add(this.txtSalesRate);
            this.panHeader.Controls.Add(this.label3);
            this.panHeader.Controls.Add(this.txtGroupElement);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Controls.Add(this.cboGroupType);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(665, 147);
            this.panHeader.TabIndex = 0;
            // 
            // btnInverse
            // 
            this.btnInverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInverse.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.btnInverse.Location = new System.Drawing.Point(394, 103);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(100, 25);
            this.btnInverse.TabIndex = 8;
            this.btnInverse.Text = "Select Inverse";
            this.btnInverse.UseVisualStyleBackColor = true;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.btnSelect.Location = new System.Drawing.Point(394, 75);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 25);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "Select All";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(285, 99);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 29);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtSalesRate
            // 
            this.txtSalesRate.HelpText = null;
            this.txtSalesRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtSalesRate.Location = new System.Drawing.Point(110, 100);
            this.txtSalesRate.Name = "txtSalesRate";
            this.txtSalesRate.RupeeFormat = true;
            this.txtSalesRate.Size = new System.Drawing.Size(169, 27);
            this.txtSalesRate.StatusLabel = null;
            this.txtSalesRate.TabIndex = 5;
            this.txtSalesRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSalesRate.TextEdited = false;
            this.txtSalesRate.ToolTipText = null;
            this.txtSalesRate.ValidationText = null;
            this.txtSalesRate.ValidationTitle = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "New Value";
            // 
            // txtGroupElement
            // 
            this.txtGroupElement.CreateButton = false;
            this.txtGroupElement.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtGroupElement.Location = new System.Drawing.Point(110, 60);
            this.txtGroupElement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtGroupElement.MasterBasic = null;
            this.txtGroupElement.MasterDetail = null;
            this.txtGroupElement.MasterGroup = null;
            this.txtGroupElement.Name = "txtGroupElement";
            this.txtGroupElement.NameColumn = "";
            this.txtGroupElement.NumberColumn = ((long)(0));
            this.txtGroupElement.SearchButton = true;
            this.txtGroupElement.Size = new System.Drawing.Size(250, 27);
            this.txtGroupElement.StatusLabel = null;
            this.txtGroupElement.TabIndex = 3;
            this.txtGroupElement.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Element";
            // 
            // cboGroupType
            // 
            this.cboGroupType.DisplayMember = "NameColumn";
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.EscapeDeselect = false;
            this.cboGroupType.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboGroupType.FormattingEnabled = true;
            this.cboGroupType.Location = new System.Drawing.Point(110, 20);
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(250, 27);
            this.cboGroupType.TabIndex = 1;
            this.cboGroupType.ToolTipText = null;
            this.cboGroupType.ValueMember = "NumberColumn";
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Group Type";
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvItems.CellNewValue = null;
            this.dgvItems.CellOldValue = null;
            this.dgvItems.CellValidColumn = 0;
            this.dgvItems.CellValidResult = false;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SlNumber,
            this.ItemName,
            this.ItemCode,
            this.GSTRate,
            this.GroupItem,
            this.ItemNumber});
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.GridColumns = null;
            this.dgvItems.Location = new System.Drawing.Point(0, 147);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F);
            this.dgvItems.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItems.RowTemplate.Height = 26;
            this.dgvItems.RowValueChanged = false;
            this.dgvItems.Size = new System.Drawing.Size(665, 321);
            this.dgvItems.TabIndex = 1;
            this.dgvItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItems_CellEndEdit);
            // 
            // SlNumber
            // 
            this.SlNumber.DataPropertyName = "SlNumber";
            this.SlNumber.HeaderText = "SlNo";
            this.SlNumber.Name = "SlNumber";
            this.SlNumber.ReadOnly = true;
            this.SlNumber.Width = 46;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "Item";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 250;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "Code";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 150;
            // 
            // GSTRate
            // 
            this.GSTRate.DataPropertyName = "GSTRate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GSTRate.DefaultCellStyle = dataGridViewCellStyle2;
            this.GSTRate.HeaderText = "Tax%";
            this.GSTRate.Name = "GSTRate";
            // 
            // GroupItem
            // 
            this.GroupItem.DataPropertyName = "GroupItem";
            this.GroupItem.FalseValue = "0";
            this.GroupItem.HeaderText = "Update";
            this.GroupItem.Name = "GroupItem";
            this.GroupItem.TrueValue = "1";
            this.GroupItem.Width = 60;
            // 
            // ItemNumber
            // 
            this.ItemNumber.DataPropertyName = "ItemNumber";
            this.ItemNumber.HeaderText = "ItemNumber";
            this.ItemNumber.Name = "ItemNumber";
            this.ItemNumber.ReadOnly = true;
            this.ItemNumber.Visible = false;
            // 
            // frmChangeItemTaxRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 468);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmChangeItemTaxRate";
            this.Text = "Change Item Tax Rate";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmChangeItemTaxRate_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.ComboControl cboGroupType;
        private System.Windows.Forms.Label label2;
        private MasterTools.UIL.TextMaster txtGroupElement;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.DataGridControl dgvItems;
        private UserControls.UIL.TextControl txtSalesRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnInverse;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTRate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GroupItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNumber;
    }
}
