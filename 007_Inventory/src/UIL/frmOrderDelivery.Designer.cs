namespace Inventory.UIL {
    public partial class frmOrderDelivery : System.Windows.Forms.Form, BasicTools.BLL.IWinChildInventory, BasicTools.BLL.IWinChildTranBrowse, BasicTools.BLL.IWinChildTransaction, BasicTools.BLL.IWinChildTransBasic {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.ComboControl cboSeries;
        private UserControls.UIL.TextControl txtCustAddress;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.TextControl txtCustPhone;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.TextControl txtCustPlace;
        private UserControls.UIL.TextControl txtCustName;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblCustPlace;
        private System.Windows.Forms.Label lblCustAddress;
        private System.Windows.Forms.Label lblCustPhone;
        private UserControls.UIL.TextControl txtDocNumber;
        private UserControls.UIL.MaskedControl mskDocDate;
        private System.Windows.Forms.Label lblDocNumber;
        private System.Windows.Forms.Label lblDocDate;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.ComboControl cboAreaCode;
        private UserControls.UIL.ComboControl cboSalesman;
        private System.Windows.Forms.Label lblSalesman;
        private System.Windows.Forms.Label lblAgent;
        private System.Windows.Forms.Panel panFooter;
        private UserControls.UIL.TextControl txtRoundOff;
        private UserControls.UIL.TextControl txtDescription;
        private UserControls.UIL.TextControl txtSpDiscAmount;
        private UserControls.UIL.TextControl txtSpDiscRate;
        private UserControls.UIL.TextControl txtDiscAmount;
        private UserControls.UIL.TextControl txtDiscRate;
        private UserControls.UIL.TextControl txtCashReceived;
        private UserControls.UIL.TextControl txtCashBalance;
        private UserControls.UIL.TextControl txtTransRemarks;
        private UserControls.UIL.TextControl txtOtherCharges;
        private UserControls.UIL.TextControl txtExpenses;
        private System.Windows.Forms.Label lblSpDiscount;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTransRemarks;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.Label lblRoundOff;
        private System.Windows.Forms.Label lblTender;
        private UserControls.UIL.EntryGridControl egcItems;
        private System.Windows.Forms.Panel panMiddle;
        private System.Windows.Forms.Label lblTransAmount;
        private System.Windows.Forms.Label lblProfitAmount;
        private System.Windows.Forms.Label lblCostStock;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Label lblUser;
        private UserControls.UIL.TextControl txtTransAmount;
        private System.Windows.Forms.Button btnCreateMember;
        private System.Windows.Forms.Button btnSearchMember;
        private UserControls.UIL.TextControl txtMemCode;
        private System.Windows.Forms.Label lblMember;
        private UserControls.UIL.DTPickerControl dtpTransTime;
        private bool blnEdited;
        private bool blnEditMode;
        private bool blnPrintInvoice;
        public Inventory.BOL.BOInventoryOptions boOption;
        public System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Form frmCancel;
        private System.Windows.Forms.Control ctrlFocus;
        private byte bytPriceType;
        private byte bytSeriesType;
        private bool blnGSTEntered;
        private bool blnInterState;
        private bool blnKFCDateOut;
        private bool blnKFCEnabled;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.panHeader = new System.Windows.Forms.Panel();
            this.panMiddle = new System.Windows.Forms.Panel();
            this.panFooter = new System.Windows.Forms.Panel();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.dtpTransTime = new UserControls.UIL.DTPickerControl();
            this.lblDocNumber = new System.Windows.Forms.Label();
            this.txtDocNumber = new UserControls.UIL.TextControl();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.mskDocDate = new UserControls.UIL.MaskedControl();
            this.lblSalesman = new System.Windows.Forms.Label();
            this.cboSalesman = new UserControls.UIL.ComboControl();
            this.lblMember = new System.Windows.Forms.Label();
            this.txtMemCode = new UserControls.UIL.TextControl();
            this.btnSearchMember = new System.Windows.Forms.Button();
            this.btnCreateMember = new System.Windows.Forms.Button();
            this.lblCustName = new System.Windows.Forms.Label();
            this.txtCustName = new UserControls.UIL.TextControl();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.txtCustPhone = new UserControls.UIL.TextControl();
            this.lblAgent = new System.Windows.Forms.Label();
            this.cboAreaCode = new UserControls.UIL.ComboControl();
            this.lblCustAddress = new System.Windows.Forms.Label();
            this.txtCustAddress = new UserControls.UIL.TextControl();
            this.lblCustPlace = new System.Windows.Forms.Label();
            this.txtCustPlace = new UserControls.UIL.TextControl();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblCostStock = new System.Windows.Forms.Label();
            this.lblProfitAmount = new System.Windows.Forms.Label();
            this.lblTransAmount = new System.Windows.Forms.Label();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtDiscRate = new UserControls.UIL.TextControl();
            this.txtDiscAmount = new UserControls.UIL.TextControl();
            this.lblSpDiscount = new System.Windows.Forms.Label();
            this.txtSpDiscRate = new UserControls.UIL.TextControl();
            this.txtSpDiscAmount = new UserControls.UIL.TextControl();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtExpenses = new UserControls.UIL.TextControl();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.txtOtherCharges = new UserControls.UIL.TextControl();
            this.lblRoundOff = new System.Windows.Forms.Label();
            this.txtRoundOff = new UserControls.UIL.TextControl();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new UserControls.UIL.TextControl();
            this.lblTransRemarks = new System.Windows.Forms.Label();
            this.txtTransRemarks = new UserControls.UIL.TextControl();
            this.lblTender = new System.Windows.Forms.Label();
            this.txtCashReceived = new UserControls.UIL.TextControl();
            this.txtCashBalance = new UserControls.UIL.TextControl();
            this.panHeader.SuspendLayout();
            this.panMiddle.SuspendLayout();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // egcItems
            // 
            this.egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcItems.Name = "egcItems";
            this.egcItems.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcItems.ShowTotalRow = true;
            this.egcItems.TabIndex = 2;
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.txtCustPlace);
            this.panHeader.Controls.Add(this.lblCustPlace);
            this.panHeader.Controls.Add(this.txtCustAddress);
            this.panHeader.Controls.Add(this.lblCustAddress);
            this.panHeader.Controls.Add(this.cboAreaCode);
            this.panHeader.Controls.Add(this.lblAgent);
            this.panHeader.Controls.Add(this.txtCustPhone);
            this.panHeader.Controls.Add(this.lblCustPhone);
            this.panHeader.Controls.Add(this.txtCustName);
            this.panHeader.Controls.Add(this.lblCustName);
            this.panHeader.Controls.Add(this.btnCreateMember);
            this.panHeader.Controls.Add(this.btnSearchMember);
            this.panHeader.Controls.Add(this.txtMemCode);
            this.panHeader.Controls.Add(this.lblMember);
            this.panHeader.Controls.Add(this.cboSalesman);
            this.panHeader.Controls.Add(this.lblSalesman);
            this.panHeader.Controls.Add(this.mskDocDate);
            this.panHeader.Controls.Add(this.lblDocDate);
            this.panHeader.Controls.Add(this.txtDocNumber);
            this.panHeader.Controls.Add(this.lblDocNumber);
            this.panHeader.Controls.Add(this.dtpTransTime);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.lblDate);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.lblNumber);
            this.panHeader.Controls.Add(this.cboSeries);
            this.panHeader.Controls.Add(this.lblSeries);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.TabIndex = 1;
            this.panHeader.Size = new System.Drawing.Size(1280, 104);
            // 
            // panMiddle
            // 
            this.panMiddle.Controls.Add(this.txtTransAmount);
            this.panMiddle.Controls.Add(this.lblTransAmount);
            this.panMiddle.Controls.Add(this.lblProfitAmount);
            this.panMiddle.Controls.Add(this.lblCostStock);
            this.panMiddle.Controls.Add(this.lblTotalAmount);
            this.panMiddle.Controls.Add(this.lblUser);
            this.panMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMiddle.Name = "panMiddle";
            this.panMiddle.TabIndex = 3;
            this.panMiddle.Size = new System.Drawing.Size(1280, 36);
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.txtCashBalance);
            this.panFooter.Controls.Add(this.txtCashReceived);
            this.panFooter.Controls.Add(this.lblTender);
            this.panFooter.Controls.Add(this.txtTransRemarks);
            this.panFooter.Controls.Add(this.lblTransRemarks);
            this.panFooter.Controls.Add(this.txtDescription);
            this.panFooter.Controls.Add(this.lblDescription);
            this.panFooter.Controls.Add(this.txtRoundOff);
            this.panFooter.Controls.Add(this.lblRoundOff);
            this.panFooter.Controls.Add(this.txtOtherCharges);
            this.panFooter.Controls.Add(this.lblOtherCharges);
            this.panFooter.Controls.Add(this.txtExpenses);
            this.panFooter.Controls.Add(this.lblExpenses);
            this.panFooter.Controls.Add(this.txtSpDiscAmount);
            this.panFooter.Controls.Add(this.txtSpDiscRate);
            this.panFooter.Controls.Add(this.lblSpDiscount);
            this.panFooter.Controls.Add(this.txtDiscAmount);
            this.panFooter.Controls.Add(this.txtDiscRate);
            this.panFooter.Controls.Add(this.lblDiscount);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Name = "panFooter";
            this.panFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panFooter.TabIndex = 4;
            this.panFooter.Size = new System.Drawing.Size(1280, 74);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(8, 10);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeries
            // 
            this.cboSeries.Location = new System.Drawing.Point(71, 6);
            this.cboSeries.Size = new System.Drawing.Size(110, 27);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.ValueMember = "NumberColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.TabIndex = 1;
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(193, 10);
            this.lblNumber.AutoSize = true;
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "Number";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(256, 6);
            this.txtTransNumber.Size = new System.Drawing.Size(90, 27);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(358, 10);
            this.lblDate.AutoSize = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(404, 6);
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.TabIndex = 3;
            this.mskTransDate.Leave += new System.EventHandler(this.mskTransDate_Leave);
            this.mskTransDate.Validated += new System.EventHandler(this.mskTransDate_Validated);
            this.mskTransDate.Validating += new System.ComponentModel.CancelEventHandler(this.mskTransDate_Validating);
            // 
            // dtpTransTime
            // 
            this.dtpTransTime.Location = new System.Drawing.Point(516, 6);
            this.dtpTransTime.Size = new System.Drawing.Size(100, 27);
            this.dtpTransTime.Name = "dtpTransTime";
            this.dtpTransTime.TabIndex = 4;
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.Location = new System.Drawing.Point(628, 10);
            this.lblDocNumber.AutoSize = true;
            this.lblDocNumber.Name = "lblDocNumber";
            this.lblDocNumber.Text = "Order No";
            // 
            // txtDocNumber
            // 
            this.txtDocNumber.Location = new System.Drawing.Point(708, 6);
            this.txtDocNumber.Size = new System.Drawing.Size(110, 27);
            this.txtDocNumber.Name = "txtDocNumber";
            this.txtDocNumber.TabIndex = 5;
            this.txtDocNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtDocNumber_Validating);
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(830, 10);
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Text = "Order Date";
            // 
            // mskDocDate
            // 
            this.mskDocDate.Location = new System.Drawing.Point(927, 6);
            this.mskDocDate.Size = new System.Drawing.Size(100, 27);
            this.mskDocDate.Name = "mskDocDate";
            this.mskDocDate.Mask = "00-00-0000";
            this.mskDocDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDocDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDocDate.TabIndex = 6;
            // 
            // lblSalesman
            // 
            this.lblSalesman.Location = new System.Drawing.Point(1039, 10);
            this.lblSalesman.AutoSize = true;
            this.lblSalesman.Name = "lblSalesman";
            this.lblSalesman.Text = "Salesman";
            // 
            // cboSalesman
            // 
            this.cboSalesman.Location = new System.Drawing.Point(1119, 6);
            this.cboSalesman.Size = new System.Drawing.Size(160, 27);
            this.cboSalesman.Name = "cboSalesman";
            this.cboSalesman.DisplayMember = "NameColumn";
            this.cboSalesman.ValueMember = "NumberColumn";
            this.cboSalesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSalesman.FormattingEnabled = true;
            this.cboSalesman.TabIndex = 7;
            this.cboSalesman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboSalesman_KeyDown);
            // 
            // lblMember
            // 
            this.lblMember.Location = new System.Drawing.Point(8, 42);
            this.lblMember.AutoSize = true;
            this.lblMember.Name = "lblMember";
            this.lblMember.Text = "Member";
            // 
            // txtMemCode
            // 
            this.txtMemCode.Location = new System.Drawing.Point(71, 38);
            this.txtMemCode.Size = new System.Drawing.Size(100, 27);
            this.txtMemCode.Name = "txtMemCode";
            this.txtMemCode.TabIndex = 8;
            // 
            // btnSearchMember
            // 
            this.btnSearchMember.Location = new System.Drawing.Point(183, 38);
            this.btnSearchMember.Size = new System.Drawing.Size(30, 27);
            this.btnSearchMember.Name = "btnSearchMember";
            this.btnSearchMember.Text = "...";
            this.btnSearchMember.TabIndex = 9;
            this.btnSearchMember.Click += new System.EventHandler(this.btnSearchMember_Click);
            // 
            // btnCreateMember
            // 
            this.btnCreateMember.Location = new System.Drawing.Point(225, 38);
            this.btnCreateMember.Size = new System.Drawing.Size(30, 27);
            this.btnCreateMember.Name = "btnCreateMember";
            this.btnCreateMember.Text = "+";
            this.btnCreateMember.TabIndex = 10;
            this.btnCreateMember.Click += new System.EventHandler(this.btnCreateMember_Click);
            // 
            // lblCustName
            // 
            this.lblCustName.Location = new System.Drawing.Point(267, 42);
            this.lblCustName.AutoSize = true;
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Text = "Name";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(317, 38);
            this.txtCustName.Size = new System.Drawing.Size(220, 27);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.TabIndex = 11;
            this.txtCustName.TextChanged += new System.EventHandler(this.txtCustName_TextChanged);
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.Location = new System.Drawing.Point(549, 42);
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.Text = "Phone";
            // 
            // txtCustPhone
            // 
            this.txtCustPhone.Location = new System.Drawing.Point(603, 38);
            this.txtCustPhone.Size = new System.Drawing.Size(120, 27);
            this.txtCustPhone.Name = "txtCustPhone";
            this.txtCustPhone.TabIndex = 12;
            this.txtCustPhone.Validated += new System.EventHandler(this.txtCustPhone_Validated);
            // 
            // lblAgent
            // 
            this.lblAgent.Location = new System.Drawing.Point(735, 42);
            this.lblAgent.AutoSize = true;
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Text = "Area";
            // 
            // cboAreaCode
            // 
            this.cboAreaCode.Location = new System.Drawing.Point(781, 38);
            this.cboAreaCode.Size = new System.Drawing.Size(160, 27);
            this.cboAreaCode.Name = "cboAreaCode";
            this.cboAreaCode.DisplayMember = "NameColumn";
            this.cboAreaCode.ValueMember = "NumberColumn";
            this.cboAreaCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaCode.FormattingEnabled = true;
            this.cboAreaCode.TabIndex = 13;
            this.cboAreaCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboAreaCode_KeyDown);
            this.cboAreaCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboAreaCode_KeyPress);
            // 
            // lblCustAddress
            // 
            this.lblCustAddress.Location = new System.Drawing.Point(8, 74);
            this.lblCustAddress.AutoSize = true;
            this.lblCustAddress.Name = "lblCustAddress";
            this.lblCustAddress.Text = "Address";
            // 
            // txtCustAddress
            // 
            this.txtCustAddress.Location = new System.Drawing.Point(79, 70);
            this.txtCustAddress.Size = new System.Drawing.Size(300, 27);
            this.txtCustAddress.Name = "txtCustAddress";
            this.txtCustAddress.TabIndex = 14;
            // 
            // lblCustPlace
            // 
            this.lblCustPlace.Location = new System.Drawing.Point(391, 74);
            this.lblCustPlace.AutoSize = true;
            this.lblCustPlace.Name = "lblCustPlace";
            this.lblCustPlace.Text = "Place";
            // 
            // txtCustPlace
            // 
            this.txtCustPlace.Location = new System.Drawing.Point(445, 70);
            this.txtCustPlace.Size = new System.Drawing.Size(160, 27);
            this.txtCustPlace.Name = "txtCustPlace";
            this.txtCustPlace.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(617, 74);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "";
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(8, 8);
            this.lblUser.AutoSize = true;
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "User";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Location = new System.Drawing.Point(103, 8);
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "";
            // 
            // lblCostStock
            // 
            this.lblCostStock.Location = new System.Drawing.Point(353, 8);
            this.lblCostStock.AutoSize = true;
            this.lblCostStock.Name = "lblCostStock";
            this.lblCostStock.Text = "";
            // 
            // lblProfitAmount
            // 
            this.lblProfitAmount.Location = new System.Drawing.Point(603, 8);
            this.lblProfitAmount.AutoSize = true;
            this.lblProfitAmount.Name = "lblProfitAmount";
            this.lblProfitAmount.Text = "";
            // 
            // lblTransAmount
            // 
            this.lblTransAmount.Location = new System.Drawing.Point(920, 8);
            this.lblTransAmount.AutoSize = true;
            this.lblTransAmount.Name = "lblTransAmount";
            this.lblTransAmount.Text = "Total Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.Location = new System.Drawing.Point(1030, 4);
            this.txtTransAmount.Size = new System.Drawing.Size(200, 27);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransAmount.ReadOnly = true;
            this.txtTransAmount.TabStop = false;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(8, 10);
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount %";
            // 
            // txtDiscRate
            // 
            this.txtDiscRate.Location = new System.Drawing.Point(105, 6);
            this.txtDiscRate.Size = new System.Drawing.Size(70, 27);
            this.txtDiscRate.Name = "txtDiscRate";
            this.txtDiscRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscRate.TabIndex = 101;
            // 
            // txtDiscAmount
            // 
            this.txtDiscAmount.Location = new System.Drawing.Point(187, 6);
            this.txtDiscAmount.Size = new System.Drawing.Size(100, 27);
            this.txtDiscAmount.Name = "txtDiscAmount";
            this.txtDiscAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscAmount.TabIndex = 102;
            // 
            // lblSpDiscount
            // 
            this.lblSpDiscount.Location = new System.Drawing.Point(299, 10);
            this.lblSpDiscount.AutoSize = true;
            this.lblSpDiscount.Name = "lblSpDiscount";
            this.lblSpDiscount.Text = "Sp. Discount";
            // 
            // txtSpDiscRate
            // 
            this.txtSpDiscRate.Location = new System.Drawing.Point(413, 6);
            this.txtSpDiscRate.Size = new System.Drawing.Size(70, 27);
            this.txtSpDiscRate.Name = "txtSpDiscRate";
            this.txtSpDiscRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpDiscRate.TabIndex = 103;
            this.txtSpDiscRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtSpDiscRate_Validating);
            // 
            // txtSpDiscAmount
            // 
            this.txtSpDiscAmount.Location = new System.Drawing.Point(495, 6);
            this.txtSpDiscAmount.Size = new System.Drawing.Size(100, 27);
            this.txtSpDiscAmount.Name = "txtSpDiscAmount";
            this.txtSpDiscAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpDiscAmount.TabIndex = 104;
            // 
            // lblExpenses
            // 
            this.lblExpenses.Location = new System.Drawing.Point(607, 10);
            this.lblExpenses.AutoSize = true;
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Text = "Expenses";
            // 
            // txtExpenses
            // 
            this.txtExpenses.Location = new System.Drawing.Point(687, 6);
            this.txtExpenses.Size = new System.Drawing.Size(100, 27);
            this.txtExpenses.Name = "txtExpenses";
            this.txtExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpenses.TabIndex = 105;
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.Location = new System.Drawing.Point(799, 10);
            this.lblOtherCharges.AutoSize = true;
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Text = "Other Charges";
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Location = new System.Drawing.Point(921, 6);
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 27);
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherCharges.TabIndex = 106;
            // 
            // lblRoundOff
            // 
            this.lblRoundOff.Location = new System.Drawing.Point(1033, 10);
            this.lblRoundOff.AutoSize = true;
            this.lblRoundOff.Name = "lblRoundOff";
            this.lblRoundOff.Text = "Round Off";
            // 
            // txtRoundOff
            // 
            this.txtRoundOff.Location = new System.Drawing.Point(1121, 6);
            this.txtRoundOff.Size = new System.Drawing.Size(80, 27);
            this.txtRoundOff.Name = "txtRoundOff";
            this.txtRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRoundOff.TabIndex = 107;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 42);
            this.lblDescription.AutoSize = true;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(113, 38);
            this.txtDescription.Size = new System.Drawing.Size(250, 27);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 108;
            // 
            // lblTransRemarks
            // 
            this.lblTransRemarks.Location = new System.Drawing.Point(375, 42);
            this.lblTransRemarks.AutoSize = true;
            this.lblTransRemarks.Name = "lblTransRemarks";
            this.lblTransRemarks.Text = "Remarks";
            // 
            // txtTransRemarks
            // 
            this.txtTransRemarks.Location = new System.Drawing.Point(446, 38);
            this.txtTransRemarks.Size = new System.Drawing.Size(250, 27);
            this.txtTransRemarks.Name = "txtTransRemarks";
            this.txtTransRemarks.TabIndex = 109;
            // 
            // lblTender
            // 
            this.lblTender.Location = new System.Drawing.Point(708, 42);
            this.lblTender.AutoSize = true;
            this.lblTender.Name = "lblTender";
            this.lblTender.Text = "Tendered";
            // 
            // txtCashReceived
            // 
            this.txtCashReceived.Location = new System.Drawing.Point(788, 38);
            this.txtCashReceived.Size = new System.Drawing.Size(100, 27);
            this.txtCashReceived.Name = "txtCashReceived";
            this.txtCashReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashReceived.TabIndex = 110;
            this.txtCashReceived.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCashReceived_KeyPress);
            // 
            // txtCashBalance
            // 
            this.txtCashBalance.Location = new System.Drawing.Point(900, 38);
            this.txtCashBalance.Size = new System.Drawing.Size(100, 27);
            this.txtCashBalance.Name = "txtCashBalance";
            this.txtCashBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashBalance.TabIndex = 111;
            // 
            // frmOrderDelivery
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 700);
            this.Controls.Add(this.egcItems);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panMiddle);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmOrderDelivery";
            this.Text = "Order Delivery";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmOrderDelivery_Activated);
            this.Deactivate += new System.EventHandler(this.frmOrderDelivery_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrderDelivery_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrderDelivery_KeyDown);
            this.Load += new System.EventHandler(this.frmOrderDelivery_Load);
            this.panFooter.ResumeLayout(false);
            this.panFooter.PerformLayout();
            this.panMiddle.ResumeLayout(false);
            this.panMiddle.PerformLayout();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
