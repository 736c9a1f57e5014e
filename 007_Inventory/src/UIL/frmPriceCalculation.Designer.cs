namespace Inventory.UIL
{
    partial class frmPriceCalculation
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtGroupElement = new MasterTools.UIL.TextMaster();
            this.cboCalculation = new UserControls.UIL.ComboControl();
            this.cboGroupType = new UserControls.UIL.ComboControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvItemPrice = new UserControls.UIL.DataGridControl();
            this.SlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRateMaximum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRateRetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRateMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRateDealer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DealerSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRateBranch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRateMinimum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinOperatingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdatePrice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtGroupElement);
            this.panel1.Controls.Add(this.cboCalculation);
            this.panel1.Controls.Add(this.cboGroupType);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1321, 65);
            this.panel1.TabIndex = 0;
            // 
            // txtGroupElement
            // 
            this.txtGroupElement.CreateButton = false;
            this.txtGroupElement.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGroupElement.Location = new System.Drawing.Point(439, 20);
            this.txtGroupElement.Margin = new System.Windows.Forms.Padding(4);
            this.txtGroupElement.MasterBasic = null;
            this.txtGroupElement.MasterDetail = null;
            this.txtGroupElement.MasterGroup = null;
            this.txtGroupElement.Name = "txtGroupElement";
            this.txtGroupElement.NameColumn = "";
            this.txtGroupElement.NumberColumn = ((long)(0));
            this.txtGroupElement.SearchButton = true;
            this.txtGroupElement.Size = new System.Drawing.Size(300, 27);
            this.txtGroupElement.StatusLabel = null;
            this.txtGroupElement.TabIndex = 3;
            this.txtGroupElement.Tag = "0";
            // 
            // cboCalculation
            // 
            this.cboCalculation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCalculation.DisplayMember = "NameColumn";
            this.cboCalculation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalculation.EscapeDeselect = false;
            this.cboCalculation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCalculation.FormattingEnabled = true;
            this.cboCalculation.Location = new System.Drawing.Point(1159, 20);
            this.cboCalculation.Name = "cboCalculation";
            this.cboCalculation.Size = new System.Drawing.Size(150, 27);
            this.cboCalculation.TabIndex = 5;
            this.cboCalculation.ToolTipText = null;
            this.cboCalculation.ValueMember = "NumberColumn";
            this.cboCalculation.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // cboGroupType
            // 
            this.cboGroupType.DisplayMember = "NameColumn";
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.EscapeDeselect = true;
            this.cboGroupType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGroupType.FormattingEnabled = true;
            this.cboGroupType.Location = new System.Drawing.Point(70, 20);
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(250, 27);
            this.cboGroupType.TabIndex = 1;
            this.cboGroupType.ToolTipText = null;
            this.cboGroupType.ValueMember = "NumberColumn";
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1071, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 19);
            this.label4.TabIndex = 4;
            this.label4.Text = "Calculation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(369, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Element";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Group";
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp});
            this.statusStrip1.Location = new System.Drawing.Point(0, 390);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1321, 22);
            this.statusStrip1.TabIndex = 2;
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
            this.SlNumber,
            this.ItemName,
            this.ItemCode,
            this.UnitName,
            this.PurchasePrice,
            this.ItemCostPrice,
            this.ProfitRateMaximum,
            this.MaxRetailPrice,
            this.ProfitRateRetail,
            this.RetailSalesPrice,
            this.ProfitRateMember,
            this.MemberSalesPrice,
            this.ProfitRateDealer,
            this.DealerSalesPrice,
            this.ProfitRateBranch,
            this.BranchSalesPrice,
            this.ProfitRateMinimum,
            this.MinOperatingPrice,
            this.UpdatePrice});
            this.dgvItemPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemPrice.GridColumns = null;
            this.dgvItemPrice.Location = new System.Drawing.Point(0, 65);
            this.dgvItemPrice.LookupCancel = false;
            this.dgvItemPrice.LookupValidation = 0;
            this.dgvItemPrice.Name = "dgvItemPrice";
            this.dgvItemPrice.RowHeadersWidth = 30;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvItemPrice.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemPrice.RowTemplate.Height = 30;
            this.dgvItemPrice.RowValueChanged = false;
            this.dgvItemPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItemPrice.Size = new System.Drawing.Size(1321, 325);
            this.dgvItemPrice.TabIndex = 1;
            this.dgvItemPrice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemPrice_CellEndEdit);
            this.dgvItemPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvItemPrice_KeyDown);
            // 
            // SlNumber
            // 
            this.SlNumber.DataPropertyName = "SlNumber";
            this.SlNumber.Frozen = true;
            this.SlNumber.HeaderText = "SlNo";
            this.SlNumber.Name = "SlNumber";
            this.SlNumber.ReadOnly = true;
            this.SlNumber.Width = 40;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.Frozen = true;
            this.ItemName.HeaderText = "Item Name";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemName.Width = 250;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.Frozen = true;
            this.ItemCode.HeaderText = "Code";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.UnitName.DefaultCellStyle = dataGridViewCellStyle2;
            this.UnitName.Frozen = true;
            this.UnitName.HeaderText = "Unit";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 50;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            this.PurchasePrice.HeaderText = "Purchase";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.Visible = false;
            this.PurchasePrice.Width = 90;
            // 
            // ItemCostPrice
            // 
            this.ItemCostPrice.DataPropertyName = "ItemCostPrice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.ItemCostPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.ItemCostPrice.HeaderText = "Cost";
            this.ItemCostPrice.Name = "ItemCostPrice";
            this.ItemCostPrice.Width = 90;
            // 
            // ProfitRateMaximum
            // 
            this.ProfitRateMaximum.DataPropertyName = "ProfitRateMaxPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.ProfitRateMaximum.DefaultCellStyle = dataGridViewCellStyle4;
            this.ProfitRateMaximum.HeaderText = "MRP%";
            this.ProfitRateMaximum.Name = "ProfitRateMaximum";
            this.ProfitRateMaximum.Width = 60;
            // 
            // MaxRetailPrice
            // 
            this.MaxRetailPrice.DataPropertyName = "MaxRetailPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.MaxRetailPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.MaxRetailPrice.HeaderText = "MRP";
            this.MaxRetailPrice.Name = "MaxRetailPrice";
            this.MaxRetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MaxRetailPrice.Width = 90;
            // 
            // ProfitRateRetail
            // 
            this.ProfitRateRetail.DataPropertyName = "ProfitRateRetail";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.ProfitRateRetail.DefaultCellStyle = dataGridViewCellStyle6;
            this.ProfitRateRetail.HeaderText = "Retail%";
            this.ProfitRateRetail.Name = "ProfitRateRetail";
            this.ProfitRateRetail.Width = 60;
            // 
            // RetailSalesPrice
            // 
            this.RetailSalesPrice.DataPropertyName = "RetailSalesPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.RetailSalesPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.RetailSalesPrice.HeaderText = "Retail Price";
            this.RetailSalesPrice.Name = "RetailSalesPrice";
            this.RetailSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RetailSalesPrice.Width = 90;
            // 
            // ProfitRateMember
            // 
            this.ProfitRateMember.DataPropertyName = "ProfitRateMember";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.ProfitRateMember.DefaultCellStyle = dataGridViewCellStyle8;
            this.ProfitRateMember.HeaderText = "Member%";
            this.ProfitRateMember.Name = "ProfitRateMember";
            this.ProfitRateMember.Width = 60;
            // 
            // MemberSalesPrice
            // 
            this.MemberSalesPrice.DataPropertyName = "MemberSalesPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.MemberSalesPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.MemberSalesPrice.HeaderText = "Member Price";
            this.MemberSalesPrice.Name = "MemberSalesPrice";
            this.MemberSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MemberSalesPrice.Width = 90;
            // 
            // ProfitRateDealer
            // 
            this.ProfitRateDealer.DataPropertyName = "ProfitRateDealer";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.ProfitRateDealer.DefaultCellStyle = dataGridViewCellStyle10;
            this.ProfitRateDealer.HeaderText = "Dealer%";
            this.ProfitRateDealer.Name = "ProfitRateDealer";
            this.ProfitRateDealer.Width = 60;
            // 
            // DealerSalesPrice
            // 
            this.DealerSalesPrice.DataPropertyName = "DealerSalesPrice";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.DealerSalesPrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.DealerSalesPrice.HeaderText = "Dealer Price";
            this.DealerSalesPrice.Name = "DealerSalesPrice";
            this.DealerSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DealerSalesPrice.Width = 90;
            // 
            // ProfitRateBranch
            // 
            this.ProfitRateBranch.DataPropertyName = "ProfitRateBranch";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.ProfitRateBranch.DefaultCellStyle = dataGridViewCellStyle12;
            this.ProfitRateBranch.HeaderText = "Branch%";
            this.ProfitRateBranch.Name = "ProfitRateBranch";
            this.ProfitRateBranch.Width = 60;
            // 
            // BranchSalesPrice
            // 
            this.BranchSalesPrice.DataPropertyName = "BranchSalesPrice";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.BranchSalesPrice.DefaultCellStyle = dataGridViewCellStyle13;
            this.BranchSalesPrice.HeaderText = "Branch Price";
            this.BranchSalesPrice.Name = "BranchSalesPrice";
            this.BranchSalesPrice.Width = 90;
            // 
            // ProfitRateMinimum
            // 
            this.ProfitRateMinimum.DataPropertyName = "ProfitRateMinPrice";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.ProfitRateMinimum.DefaultCellStyle = dataGridViewCellStyle14;
            this.ProfitRateMinimum.HeaderText = "MOP%";
            this.ProfitRateMinimum.Name = "ProfitRateMinimum";
            this.ProfitRateMinimum.Width = 60;
            // 
            // MinOperatingPrice
            // 
            this.MinOperatingPrice.DataPropertyName = "MinOperatingPrice";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.MinOperatingPrice.DefaultCellStyle = dataGridViewCellStyle15;
            this.MinOperatingPrice.HeaderText = "MOP";
            this.MinOperatingPrice.Name = "MinOperatingPrice";
            this.MinOperatingPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MinOperatingPrice.Width = 90;
            // 
            // UpdatePrice
            // 
            this.UpdatePrice.DataPropertyName = "UpdatePrice";
            this.UpdatePrice.HeaderText = "Update";
            this.UpdatePrice.Name = "UpdatePrice";
            this.UpdatePrice.Width = 60;
            // 
            // frmPriceCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1321, 412);
            this.Controls.Add(this.dgvItemPrice);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmPriceCalculation";
            this.Text = "Price Calculation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPriceModification_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private UserControls.UIL.ComboControl cboGroupType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private UserControls.UIL.DataGridControl dgvItemPrice;
        private MasterTools.UIL.TextMaster txtGroupElement;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.ComboControl cboCalculation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRateMaximum;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRateRetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRateMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRateDealer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DealerSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRateBranch;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRateMinimum;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinOperatingPrice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UpdatePrice;
    }
}
