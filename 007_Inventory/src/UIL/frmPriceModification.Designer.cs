using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using MasterTools.UIL;
using UserControls.UIL;

namespace Inventory.UIL
{
    partial class frmPriceModification
    {
        private IContainer components = null;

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

        #region "Windows.Forms.Designer"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSalesRate = new UserControls.UIL.TextControl();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtGroupElement = new MasterTools.UIL.TextMaster();
            this.cboCalcBase = new UserControls.UIL.ComboControl();
            this.cboGroupType = new UserControls.UIL.ComboControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.MaxRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DealerSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinOperatingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdatePrice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSalesRate);
            this.panel1.Controls.Add(this.btnCalculate);
            this.panel1.Controls.Add(this.txtGroupElement);
            this.panel1.Controls.Add(this.cboCalcBase);
            this.panel1.Controls.Add(this.cboGroupType);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1321, 65);
            this.panel1.TabIndex = 0;
            // 
            // txtSalesRate
            // 
            this.txtSalesRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSalesRate.CalculateFormula = false;
            this.txtSalesRate.HelpText = null;
            this.txtSalesRate.LabelText = null;
            this.txtSalesRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtSalesRate.Location = new System.Drawing.Point(900, 20);
            this.txtSalesRate.Name = "txtSalesRate";
            this.txtSalesRate.RupeeFormat = true;
            this.txtSalesRate.SelectOnFocus = false;
            this.txtSalesRate.Size = new System.Drawing.Size(80, 27);
            this.txtSalesRate.StatusLabel = null;
            this.txtSalesRate.TabIndex = 5;
            this.txtSalesRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSalesRate.TextAtFocus = "";
            this.txtSalesRate.TextEdited = false;
            this.txtSalesRate.ToolTipDuration = 0;
            this.txtSalesRate.ToolTipText = null;
            this.txtSalesRate.ValidationText = null;
            this.txtSalesRate.ValidationTitle = null;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalculate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalculate.Location = new System.Drawing.Point(986, 18);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(60, 30);
            this.btnCalculate.TabIndex = 6;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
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
            this.txtGroupElement.NumberColumn = 0L;
            this.txtGroupElement.SearchButton = true;
            this.txtGroupElement.Size = new System.Drawing.Size(300, 27);
            this.txtGroupElement.StatusLabel = null;
            this.txtGroupElement.TabIndex = 3;
            this.txtGroupElement.Tag = "0";
            // 
            // cboCalcBase
            // 
            this.cboCalcBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCalcBase.DisplayMember = "NameColumn";
            this.cboCalcBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcBase.EscapeDeselect = false;
            this.cboCalcBase.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCalcBase.FormattingEnabled = true;
            this.cboCalcBase.Location = new System.Drawing.Point(1159, 20);
            this.cboCalcBase.Name = "cboCalcBase";
            this.cboCalcBase.Size = new System.Drawing.Size(150, 27);
            this.cboCalcBase.TabIndex = 8;
            this.cboCalcBase.ToolTipText = null;
            this.cboCalcBase.ValueMember = "NumberColumn";
            this.cboCalcBase.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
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
            this.label4.Location = new System.Drawing.Point(1081, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 19);
            this.label4.TabIndex = 7;
            this.label4.Text = "Based On";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(799, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Adjust By (%)";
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
            this.MaxRetailPrice,
            this.RetailSalesPrice,
            this.MemberSalesPrice,
            this.DealerSalesPrice,
            this.BranchSalesPrice,
            this.MinOperatingPrice,
            this.UpdatePrice});
            this.dgvItemPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemPrice.GridColumns = null;
            this.dgvItemPrice.Location = new System.Drawing.Point(0, 65);
            this.dgvItemPrice.LookupCancel = false;
            this.dgvItemPrice.LookupValidation = 0;
            this.dgvItemPrice.Name = "dgvItemPrice";
            this.dgvItemPrice.RowHeadersWidth = 30;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvItemPrice.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvItemPrice.RowTemplate.Height = 30;
            this.dgvItemPrice.RowValueChanged = false;
            this.dgvItemPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItemPrice.Size = new System.Drawing.Size(1321, 325);
            this.dgvItemPrice.TabIndex = 1;
            this.dgvItemPrice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemPrice_CellEndEdit);
            this.dgvItemPrice.SelectionChanged += new System.EventHandler(this.dgvItemPrice_SelectionChanged);
            this.dgvItemPrice.Enter += new System.EventHandler(this.dgvItemPrice_Enter);
            this.dgvItemPrice.Leave += new System.EventHandler(this.dgvItemPrice_Leave);
            // 
            // SlNumber
            // 
            this.SlNumber.DataPropertyName = "SlNumber";
            this.SlNumber.Frozen = true;
            this.SlNumber.HeaderText = "SlNo";
            this.SlNumber.Name = "SlNumber";
            this.SlNumber.ReadOnly = true;
            this.SlNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SlNumber.Width = 50;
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
            this.ItemCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.UnitName.DefaultCellStyle = dataGridViewCellStyle1;
            this.UnitName.Frozen = true;
            this.UnitName.HeaderText = "Unit";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitName.Width = 50;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            this.PurchasePrice.HeaderText = "Purchase";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PurchasePrice.Visible = false;
            // 
            // ItemCostPrice
            // 
            this.ItemCostPrice.DataPropertyName = "ItemCostPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.ItemCostPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.ItemCostPrice.HeaderText = "Cost";
            this.ItemCostPrice.Name = "ItemCostPrice";
            this.ItemCostPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaxRetailPrice
            // 
            this.MaxRetailPrice.DataPropertyName = "MaxRetailPrice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.MaxRetailPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.MaxRetailPrice.HeaderText = "MRP";
            this.MaxRetailPrice.Name = "MaxRetailPrice";
            this.MaxRetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RetailSalesPrice
            // 
            this.RetailSalesPrice.DataPropertyName = "RetailSalesPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.RetailSalesPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.RetailSalesPrice.HeaderText = "Retail Price";
            this.RetailSalesPrice.Name = "RetailSalesPrice";
            this.RetailSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RetailSalesPrice.Width = 120;
            // 
            // MemberSalesPrice
            // 
            this.MemberSalesPrice.DataPropertyName = "MemberSalesPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.MemberSalesPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.MemberSalesPrice.HeaderText = "Member Price";
            this.MemberSalesPrice.Name = "MemberSalesPrice";
            this.MemberSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MemberSalesPrice.Width = 120;
            // 
            // DealerSalesPrice
            // 
            this.DealerSalesPrice.DataPropertyName = "DealerSalesPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.DealerSalesPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.DealerSalesPrice.HeaderText = "Dealer Price";
            this.DealerSalesPrice.Name = "DealerSalesPrice";
            this.DealerSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DealerSalesPrice.Width = 120;
            // 
            // BranchSalesPrice
            // 
            this.BranchSalesPrice.DataPropertyName = "BranchSalesPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.BranchSalesPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.BranchSalesPrice.HeaderText = "Branch Price";
            this.BranchSalesPrice.Name = "BranchSalesPrice";
            this.BranchSalesPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BranchSalesPrice.Width = 120;
            // 
            // MinOperatingPrice
            // 
            this.MinOperatingPrice.DataPropertyName = "MinOperatingPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.MinOperatingPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.MinOperatingPrice.HeaderText = "MOP";
            this.MinOperatingPrice.Name = "MinOperatingPrice";
            this.MinOperatingPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UpdatePrice
            // 
            this.UpdatePrice.DataPropertyName = "UpdatePrice";
            this.UpdatePrice.FalseValue = "0";
            this.UpdatePrice.HeaderText = "Update";
            this.UpdatePrice.Name = "UpdatePrice";
            this.UpdatePrice.TrueValue = "1";
            this.UpdatePrice.Width = 60;
            // 
            // frmPriceModification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1321, 412);
            this.Controls.Add(this.dgvItemPrice);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmPriceModification";
            this.Text = "PriceModification";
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

        private Panel panel1;
        private UserControls.UIL.ComboControl cboGroupType;
        private Label label2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslLabel;
        private ToolStripStatusLabel tsslHelp;
        private DataGridControl dgvItemPrice;
        private TextMaster txtGroupElement;
        private Label label1;
        private TextControl txtSalesRate;
        private Button btnCalculate;
        private Label label3;
        private UserControls.UIL.ComboControl cboCalcBase;
        private Label label4;

        #region "Common Functions"

        DataTable dtItemList = new DataTable();
        #region "Local Variables"
        private int intRowStart = 0;
        private int intRowStop = 0;
        private int intColStart = 0;
        private int intColStop = 0;
        #endregion

        public frmPriceModification()
        {
            InitializeComponent();
        }


        private void frmPriceModification_Load(object sender, System.EventArgs e)
        {
            try
            {
                GridCheckBoxCell.Attach(dgvItemPrice);     // for Mono: 0/1 check boxes
                cboGroupType.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(Inventory.BOL.eGroupType));
                dgvItemPrice.Columns["RetailSalesPrice"].HeaderText = Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption;
                dgvItemPrice.Columns["MemberSalesPrice"].HeaderText = Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption;
                dgvItemPrice.Columns["DealerSalesPrice"].HeaderText = Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption;
                dgvItemPrice.Columns["BranchSalesPrice"].HeaderText = Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption;
                dgvItemPrice.Columns["MinOperatingPrice"].HeaderText = Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption;

                cboCalcBase.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(Inventory.BOL.ePriceAdjust));
                cboCalcBase.SelectedValue = (byte)3;

                ChangeColumeColour();

                dgvItemPrice.Columns["RetailSalesPrice"].Visible = BasicTools.BLL.BLCommon.CheckByteToBool(Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus);
                dgvItemPrice.Columns["MemberSalesPrice"].Visible = BasicTools.BLL.BLCommon.CheckByteToBool(Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus);
                dgvItemPrice.Columns["DealerSalesPrice"].Visible = BasicTools.BLL.BLCommon.CheckByteToBool(Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus);
                dgvItemPrice.Columns["BranchSalesPrice"].Visible = BasicTools.BLL.BLCommon.CheckByteToBool(Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus);
                dgvItemPrice.Columns["MinOperatingPrice"].Visible = BasicTools.BLL.BLCommon.CheckByteToBool(Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus);

                Clear();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Load", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            try
            {
                dgvItemPrice.AutoGenerateColumns = false;
                cboGroupType.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Clear", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public void NewDetails()
        {
            try
            {
                this.Clear();
                cboGroupType.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveDetails()
        {
            bool blnSaved = false;
            bool blnErrorOccure = false;
            Inventory.BOL.BOMstrItemPrice boPrice;
            DataTable dtList = new DataTable();
            Inventory.BLL.BLMstrItemPrice blPrice = new Inventory.BLL.BLMstrItemPrice();
            
            try
            {
                dgvItemPrice.EndEdit();
                cboGroupType.Focus();

                if (dgvItemPrice.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No items listed", "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    cboGroupType.Focus();
                    return;
                }
                if (System.Windows.Forms.MessageBox.Show("Are you sure to save the price modifications?", "Save", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    cboGroupType.Focus();
                    return;
                }
                
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                dtList = (DataTable)dgvItemPrice.DataSource;

                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    if (BasicTools.BLL.BLCommon.UnboxByte(dtList.Rows[i]["UpdatePrice"]) == (byte)1)
                    {
                        boPrice = new Inventory.BOL.BOMstrItemPrice();
                        boPrice.EditMode = true;
                        boPrice.PriceSource = "Price Modification";
                        boPrice.ItemNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtList.Rows[i]["ItemNumber"]);
                        boPrice.UnitNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtList.Rows[i]["UnitNumber"]);
                        boPrice.BatchNumber = 0;
                        boPrice.PurchasePrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["PurchasePrice"]);
                        boPrice.ItemCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["ItemCostPrice"]);
                        boPrice.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["MaxRetailPrice"]);
                        boPrice.RetailSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["RetailSalesPrice"]);
                        boPrice.MemberSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["MemberSalesPrice"]);
                        boPrice.DealerSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["DealerSalesPrice"]);
                        boPrice.BranchSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["BranchSalesPrice"]);
                        boPrice.MinOperatingPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtList.Rows[i]["MinOperatingPrice"]);
                        
                        blnSaved = blPrice.SaveDetails(boPrice);
                        if (blnSaved)
                        {
                            dgvItemPrice.Rows[i].ErrorText = "";
                            dgvItemPrice.UpdateRowErrorText(i);
                        }
                        else
                        {
                            dgvItemPrice.Rows[i].ErrorText = MasterTools.BLL.BLMaster.objErr.ErrorMessage;
                            dgvItemPrice.UpdateRowErrorText(i);
                            dgvItemPrice.ShowRowErrors = true;
                            blnErrorOccure = true;
                        }
                    }
                }

                if (blnErrorOccure)
                {
                    System.Windows.Forms.MessageBox.Show("Price modifications saved with validation errors", "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Price modifications saved successfully", "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void ShowDetails()
        {
            byte bytGroupSelected = 0;
            int intGroupType = 0;
            long lngGroupElement = 0;
            
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                if (cboGroupType.SelectedIndex >= 0)
                {
                    bytGroupSelected = 1;
                }
                intGroupType = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);

                lngGroupElement = txtGroupElement.NumberColumn;
                dtItemList = new Inventory.BLL.BLMstrItemPrice().ListGroupedItems(bytGroupSelected, intGroupType, lngGroupElement);
                dgvItemPrice.DataSource = dtItemList;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Show", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        public void PrintDetails(bool blnPView)
        {
        }

        public void DeleteDetails()
        {
        }

        #endregion

        #region "Controls"
        
        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intGroupType = 0;

            try
            {
                intGroupType = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                txtGroupElement.MasterBasic = new Inventory.BLL.BLInventoryOthers().AssignMasterObject(intGroupType);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Price Adjustment <<---

        private void dgvItemPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intRow = 0;

            try
            {
                intRow = e.RowIndex;
                if (dgvItemPrice.Columns[e.ColumnIndex].Name != "UpdatePrice")
                {
                    dgvItemPrice["UpdatePrice", intRow].Value = true;
                }
                PriceValidation(intRow);
            }
            catch (Exception)
            {
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                AdjustItemPrice();
            }
            catch (Exception)
            {
            }
        }

        private void AdjustItemPrice()
        {
            int intColIndex = 0;
            
            try
            {
                if (intColStart > intColStop)
                {
                    intColIndex = intColStart;
                    intColStart = intColStop;
                    intColStop = intColIndex;
                }

                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if (dgvItemPrice.Rows.Count > 0)
                {
                    for (int intColIndex1 = intColStart; intColIndex1 <= intColStop; intColIndex1++)
                    {
                        PriceCalculation(intColIndex1);
                    }

                    for (int intRowIndex = intRowStart; intRowIndex <= intRowStop; intRowIndex++)
                    {dgvItemPrice["UpdatePrice", intRowIndex].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "AdjustItemPrice", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        private void PriceCalculation(int intColIndex)
        {
            int intRowIndex = 0;
            bool blnUpdate = true;
            Inventory.BOL.BOPriceAdjust boPrice = new Inventory.BOL.BOPriceAdjust();

            try
            {
                if (intRowStart > intRowStop)
                {
                    intRowIndex = intRowStart;
                    intRowStart = intRowStop;
                    intRowStop = intRowIndex;
                }

                boPrice.ProfitRate = BasicTools.BLL.BLCommon.UnboxDouble(txtSalesRate.Text);

                for (int intRow = intRowStart; intRow <= intRowStop; intRow++)
                {
                    blnUpdate = true;
                    boPrice.ItemCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["ItemCostPrice"]);
                    boPrice.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["MaxRetailPrice"]);
                    
                    if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "ITEMCOSTPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["ItemCostPrice"]);
                    }
                    else if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "MAXRETAILPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["MaxPrice"]);
                    }
                    else if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "RETAILSALESPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["RetailPrice"]);
                    }
                    else if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "MEMBERSALESPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["MemberPrice"]);
                    }
                    else if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "DEALERSALESPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["DealerPrice"]);
                    }
                    else if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "BRANCHSALESPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["BranchPrice"]);
                    }
                    else if (dgvItemPrice.Columns[intColIndex].Name.ToUpper() == "MINOPERATINGPRICE")
                    {
                        boPrice.UnitSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItemList.Rows[intRow]["MinPrice"]);
                    }
                    else
                    {
                        blnUpdate = false;
                    }

                    PriceAdjustCalculation(boPrice);

                    if (blnUpdate)
                    {
                        dgvItemPrice.Rows[intRow].Cells[intColIndex].Value = BasicTools.BLL.BLCommon.AmountFormat(boPrice.UnitSalesPrice);
                    }
                    PriceValidation(intRow);
                }
            }
            catch (Exception)
            {
            }
        }

        private void PriceAdjustCalculation(Inventory.BOL.BOPriceAdjust boPrice)
        {
            byte bytCalcBase = 0;
            double dblProfitRate = 0;
            double dblSalesPrice = 0;
            double dblMaxRetailPrice = 0;
            double dblItemCostPrice = 0;
            
            try
            {
                bytCalcBase = BasicTools.BLL.BLCommon.UnboxByte(cboCalcBase.SelectedValue);

                if (bytCalcBase == 0)
                {
                    bytCalcBase = 3;
                }

                dblProfitRate = boPrice.ProfitRate;
                dblSalesPrice = boPrice.UnitSalesPrice;
                dblMaxRetailPrice = boPrice.MaxRetailPrice;
                dblItemCostPrice = boPrice.ItemCostPrice;

                switch (bytCalcBase)
                {
                    case (byte)3:
                        dblSalesPrice = dblSalesPrice + dblSalesPrice * dblProfitRate / 100d;
                        break;
                    case (byte)2:
                        dblSalesPrice = dblMaxRetailPrice - dblMaxRetailPrice * dblProfitRate / 100d;
                        break;
                    case (byte)1:
                        dblSalesPrice = dblItemCostPrice + dblItemCostPrice * dblProfitRate / 100d;
                        break;
                }

                if (dblSalesPrice != 0)
                {
                    boPrice.UnitSalesPrice = dblSalesPrice;
                }
            }
            catch (Exception)
            {
            }
        }

        private bool PriceValidation(int intRowIndex)
        {
            bool blnSave = false;
            Inventory.BOL.BOMstrItems boItems = new Inventory.BOL.BOMstrItems();
            Inventory.BLL.BLMstrItems blItems = new Inventory.BLL.BLMstrItems();

            try
            {
                MasterTools.BLL.BLMaster.objErr.Clear();
                dgvItemPrice.Rows[intRowIndex].ErrorText = "";

                boItems.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["MaxRetailPrice"].Value);
                boItems.RetailSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["RetailSalesPrice"].Value);
                boItems.MemberSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["MemberSalesPrice"].Value);
                boItems.DealerSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["DealerSalesPrice"].Value);
                boItems.BranchSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["BranchSalesPrice"].Value);
                boItems.MinOperatingPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["MinOperatingPrice"].Value);
                boItems.ItemCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["ItemCostPrice"].Value);
                

                blnSave = blItems.ItemPriceValidation(boItems);

                if (!blnSave)
                {
                    dgvItemPrice.PopupMessage(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Price Calculation", true);
                    dgvItemPrice.Rows[intRowIndex].ErrorText = MasterTools.BLL.BLMaster.objErr.ErrorMessage;
                    dgvItemPrice.ShowRowErrors = true;
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "PriceValidation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
        
        #region Grid View Events

        private void dgvItemPrice_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvItemPrice.SelectedCells.Count > 0)
                {
                    intRowStart = dgvItemPrice.SelectedCells[0].RowIndex;
                    intRowStop = dgvItemPrice.SelectedCells[dgvItemPrice.SelectedCells.Count - 1].RowIndex;
                    intColStart = dgvItemPrice.SelectedCells[0].ColumnIndex;
                    intColStop = dgvItemPrice.SelectedCells[dgvItemPrice.SelectedCells.Count - 1].ColumnIndex;
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvItemPrice_Leave(object sender, EventArgs e)
        {
            int intIndex = 0;

            try
            {
                if (intRowStart > intRowStop)
                {
                    intIndex = intRowStart;
                    intRowStart = intRowStop;
                    intRowStop = intIndex;
                }
                if (intColStart > intColStop)
                {
                    intIndex = intColStart;
                    intColStart = intColStop;
                    intColStop = intIndex;
                }

                dgvItemPrice.ClearSelection();
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (dgvItemPrice.Rows.Count > 0)
                {
                    for (int intRow = intRowStart; intRow <= intRowStop; intRow++)
                    {
                        for (int intCol = intColStart; intCol <= intColStop; intCol++)
                        {
                            dgvItemPrice.Rows[intRow].Cells[intCol].Style.BackColor = System.Drawing.SystemColors.Highlight;
                            dgvItemPrice.Rows[intRow].Cells[intCol].Style.ForeColor = System.Drawing.SystemColors.HighlightText;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void dgvItemPrice_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (dgvItemPrice.Rows.Count > 0)
                {
                    for (int intRow = intRowStart; intRow <= intRowStop; intRow++)
                    {
                        for (int intCol = intColStart; intCol <= intColStop; intCol++)
                        {
                            dgvItemPrice.Rows[intRow].Cells[intCol].Style.BackColor = System.Drawing.SystemColors.Window;
                            dgvItemPrice.Rows[intRow].Cells[intCol].Style.ForeColor = System.Drawing.SystemColors.WindowText;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void ChangeColumeColour()
        {
            try
            {
                if (Inventory.BOL.BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["MaxRetailPrice"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(Inventory.BOL.BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour);
                }

                if (Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["RetailSalesPrice"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour);
                }
                if (Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["MemberSalesPrice"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour);
                }
                if (Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["DealerSalesPrice"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour);
                }
                if (Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["BranchSalesPrice"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour);
                }
                if (Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["MinOperatingPrice"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        
        private DataGridViewTextBoxColumn SlNumber;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn ItemCode;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn PurchasePrice;
        private DataGridViewTextBoxColumn ItemCostPrice;
        private DataGridViewTextBoxColumn MaxRetailPrice;
        private DataGridViewTextBoxColumn RetailSalesPrice;
        private DataGridViewTextBoxColumn MemberSalesPrice;
        private DataGridViewTextBoxColumn DealerSalesPrice;
        private DataGridViewTextBoxColumn BranchSalesPrice;
        private DataGridViewTextBoxColumn MinOperatingPrice;
        private DataGridViewCheckBoxColumn UpdatePrice;
    }
}
