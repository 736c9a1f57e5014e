namespace Inventory.UIL
{
    partial class frmSalesReconciliation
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPending = new UserControls.UIL.CheckBoxControl();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.cboCreditCard = new UserControls.UIL.ComboControl();
            this.cboAreaCode = new UserControls.UIL.ComboControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSalesman = new UserControls.UIL.ComboControl();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSalesman = new System.Windows.Forms.Label();
            this.lblAgent = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.dtpRptStop = new UserControls.UIL.DTPickerControl();
            this.dtpRptStart = new UserControls.UIL.DTPickerControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvItemPrice = new UserControls.UIL.DataGridControl();
            this.SlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Received = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PaymentReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReconcileDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboCardName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.UpdatePrice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TransHeadNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkPending);
            this.panel1.Controls.Add(this.cboTransType);
            this.panel1.Controls.Add(this.cboCreditCard);
            this.panel1.Controls.Add(this.cboAreaCode);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cboSalesman);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblSalesman);
            this.panel1.Controls.Add(this.lblAgent);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblRptDate);
            this.panel1.Controls.Add(this.dtpRptStop);
            this.panel1.Controls.Add(this.dtpRptStart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1232, 105);
            this.panel1.TabIndex = 0;
            // 
            // chkPending
            // 
            this.chkPending.AutoSize = true;
            this.chkPending.Location = new System.Drawing.Point(944, 62);
            this.chkPending.Name = "chkPending";
            this.chkPending.Size = new System.Drawing.Size(209, 23);
            this.chkPending.TabIndex = 10;
            this.chkPending.Text = "Show pending payment only";
            this.chkPending.UseVisualStyleBackColor = true;
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.EscapeDeselect = true;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Location = new System.Drawing.Point(110, 21);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(200, 27);
            this.cboTransType.TabIndex = 9;
            this.cboTransType.ToolTipText = null;
            this.cboTransType.ValueMember = "NumberColumn";
            // 
            // cboCreditCard
            // 
            this.cboCreditCard.DisplayMember = "NameColumn";
            this.cboCreditCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCreditCard.EscapeDeselect = true;
            this.cboCreditCard.FormattingEnabled = true;
            this.cboCreditCard.Location = new System.Drawing.Point(110, 60);
            this.cboCreditCard.Name = "cboCreditCard";
            this.cboCreditCard.Size = new System.Drawing.Size(200, 27);
            this.cboCreditCard.TabIndex = 9;
            this.cboCreditCard.ToolTipText = null;
            this.cboCreditCard.ValueMember = "NumberColumn";
            // 
            // cboAreaCode
            // 
            this.cboAreaCode.DisplayMember = "NameColumn";
            this.cboAreaCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaCode.EscapeDeselect = true;
            this.cboAreaCode.FormattingEnabled = true;
            this.cboAreaCode.Location = new System.Drawing.Point(715, 60);
            this.cboAreaCode.Name = "cboAreaCode";
            this.cboAreaCode.Size = new System.Drawing.Size(200, 27);
            this.cboAreaCode.TabIndex = 7;
            this.cboAreaCode.ToolTipText = null;
            this.cboAreaCode.ValueMember = "NumberColumn";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "Transaction";
            // 
            // cboSalesman
            // 
            this.cboSalesman.DisplayMember = "NameColumn";
            this.cboSalesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSalesman.EscapeDeselect = true;
            this.cboSalesman.FormattingEnabled = true;
            this.cboSalesman.Location = new System.Drawing.Point(715, 21);
            this.cboSalesman.Name = "cboSalesman";
            this.cboSalesman.Size = new System.Drawing.Size(200, 27);
            this.cboSalesman.TabIndex = 5;
            this.cboSalesman.ToolTipText = null;
            this.cboSalesman.ValueMember = "NumberColumn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "Payment";
            // 
            // lblSalesman
            // 
            this.lblSalesman.AutoSize = true;
            this.lblSalesman.Location = new System.Drawing.Point(635, 25);
            this.lblSalesman.Name = "lblSalesman";
            this.lblSalesman.Size = new System.Drawing.Size(71, 19);
            this.lblSalesman.TabIndex = 4;
            this.lblSalesman.Text = "Salesman";
            // 
            // lblAgent
            // 
            this.lblAgent.AutoSize = true;
            this.lblAgent.Location = new System.Drawing.Point(635, 64);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(76, 19);
            this.lblAgent.TabIndex = 6;
            this.lblAgent.Text = "Area Code";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F);
            this.label1.Location = new System.Drawing.Point(360, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "End Date";
            // 
            // lblRptDate
            // 
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblRptDate.Location = new System.Drawing.Point(360, 25);
            this.lblRptDate.Name = "lblRptDate";
            this.lblRptDate.Size = new System.Drawing.Size(74, 19);
            this.lblRptDate.TabIndex = 0;
            this.lblRptDate.Text = "Start Date";
            // 
            // dtpRptStop
            // 
            this.dtpRptStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStop.Font = new System.Drawing.Font("Calibri", 12F);
            this.dtpRptStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStop.Location = new System.Drawing.Point(441, 60);
            this.dtpRptStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStop.Name = "dtpRptStop";
            this.dtpRptStop.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStop.TabIndex = 3;
            // 
            // dtpRptStart
            // 
            this.dtpRptStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStart.Font = new System.Drawing.Font("Calibri", 12F);
            this.dtpRptStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStart.Location = new System.Drawing.Point(441, 21);
            this.dtpRptStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStart.Name = "dtpRptStart";
            this.dtpRptStart.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStart.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp});
            this.statusStrip1.Location = new System.Drawing.Point(0, 390);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1232, 22);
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
            this.TransactionNumber,
            this.TransactionDate,
            this.CustomerName,
            this.CustomerPhone,
            this.TransactionAmount,
            this.Received,
            this.PaymentReference,
            this.ReconcileDate,
            this.cboCardName,
            this.UpdatePrice,
            this.TransHeadNumber});
            this.dgvItemPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemPrice.GridColumns = null;
            this.dgvItemPrice.Location = new System.Drawing.Point(0, 105);
            this.dgvItemPrice.LookupCancel = false;
            this.dgvItemPrice.LookupValidation = 0;
            this.dgvItemPrice.Name = "dgvItemPrice";
            this.dgvItemPrice.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F);
            this.dgvItemPrice.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemPrice.RowTemplate.Height = 30;
            this.dgvItemPrice.RowValueChanged = false;
            this.dgvItemPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItemPrice.Size = new System.Drawing.Size(1232, 285);
            this.dgvItemPrice.TabIndex = 1;
            this.dgvItemPrice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemPrice_CellEndEdit);
            this.dgvItemPrice.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemPrice_CellValueChanged);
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
            // TransactionNumber
            // 
            this.TransactionNumber.DataPropertyName = "TransactionNumber";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.TransactionNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.TransactionNumber.Frozen = true;
            this.TransactionNumber.HeaderText = "Number";
            this.TransactionNumber.Name = "TransactionNumber";
            this.TransactionNumber.ReadOnly = true;
            // 
            // TransactionDate
            // 
            this.TransactionDate.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.TransactionDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.TransactionDate.Frozen = true;
            this.TransactionDate.HeaderText = "Date";
            this.TransactionDate.Name = "TransactionDate";
            this.TransactionDate.ReadOnly = true;
            // 
            // CustomerName
            // 
            this.CustomerName.DataPropertyName = "CustomerName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.CustomerName.DefaultCellStyle = dataGridViewCellStyle4;
            this.CustomerName.Frozen = true;
            this.CustomerName.HeaderText = "Customer";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            this.CustomerName.Width = 200;
            // 
            // CustomerPhone
            // 
            this.CustomerPhone.DataPropertyName = "CustomerPhone";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.CustomerPhone.DefaultCellStyle = dataGridViewCellStyle5;
            this.CustomerPhone.Frozen = true;
            this.CustomerPhone.HeaderText = "Phone";
            this.CustomerPhone.Name = "CustomerPhone";
            this.CustomerPhone.ReadOnly = true;
            this.CustomerPhone.Width = 150;
            // 
            // TransactionAmount
            // 
            this.TransactionAmount.DataPropertyName = "TransactionAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = "0";
            this.TransactionAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.TransactionAmount.Frozen = true;
            this.TransactionAmount.HeaderText = "Amount";
            this.TransactionAmount.Name = "TransactionAmount";
            this.TransactionAmount.ReadOnly = true;
            // 
            // Received
            // 
            this.Received.DataPropertyName = "PaymentReceived";
            this.Received.FalseValue = "0";
            this.Received.Frozen = true;
            this.Received.HeaderText = "Received";
            this.Received.Name = "Received";
            this.Received.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Received.TrueValue = "1";
            // 
            // PaymentReference
            // 
            this.PaymentReference.DataPropertyName = "PaymentReference";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightCyan;
            this.PaymentReference.DefaultCellStyle = dataGridViewCellStyle7;
            this.PaymentReference.Frozen = true;
            this.PaymentReference.HeaderText = "Reference No.";
            this.PaymentReference.Name = "PaymentReference";
            this.PaymentReference.Width = 120;
            // 
            // ReconcileDate
            // 
            this.ReconcileDate.DataPropertyName = "ReconcileDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.ReconcileDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.ReconcileDate.Frozen = true;
            this.ReconcileDate.HeaderText = "Reconcile Date";
            this.ReconcileDate.MaxInputLength = 10;
            this.ReconcileDate.Name = "ReconcileDate";
            this.ReconcileDate.Width = 150;
            // 
            // cboCardName
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Format = "N2";
            this.cboCardName.DefaultCellStyle = dataGridViewCellStyle9;
            this.cboCardName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.cboCardName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCardName.Frozen = true;
            this.cboCardName.HeaderText = "Payment";
            this.cboCardName.Name = "cboCardName";
            this.cboCardName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cboCardName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cboCardName.Width = 150;
            // 
            // UpdatePrice
            // 
            this.UpdatePrice.DataPropertyName = "UpdatePrice";
            this.UpdatePrice.FalseValue = "0";
            this.UpdatePrice.Frozen = true;
            this.UpdatePrice.HeaderText = "Update";
            this.UpdatePrice.Name = "UpdatePrice";
            this.UpdatePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.UpdatePrice.TrueValue = "1";
            this.UpdatePrice.Visible = false;
            this.UpdatePrice.Width = 80;
            // 
            // TransHeadNumber
            // 
            this.TransHeadNumber.Frozen = true;
            this.TransHeadNumber.HeaderText = "HeadNumber";
            this.TransHeadNumber.Name = "TransHeadNumber";
            this.TransHeadNumber.ReadOnly = true;
            this.TransHeadNumber.Visible = false;
            // 
            // frmSalesReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 412);
            this.Controls.Add(this.dgvItemPrice);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSalesReconciliation";
            this.Text = "Sales Payment Reconciliation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSalesReconciliation_Load);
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
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private UserControls.UIL.DataGridControl dgvItemPrice;
        private System.Windows.Forms.Label lblRptDate;
        private UserControls.UIL.DTPickerControl dtpRptStop;
        private UserControls.UIL.DTPickerControl dtpRptStart;
        private UserControls.UIL.ComboControl cboAreaCode;
        private UserControls.UIL.ComboControl cboSalesman;
        private System.Windows.Forms.Label lblSalesman;
        private System.Windows.Forms.Label lblAgent;
        private UserControls.UIL.CheckBoxControl chkPending;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionAmount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Received;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReconcileDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn cboCardName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UpdatePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransHeadNumber;
        private UserControls.UIL.ComboControl cboCreditCard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.ComboControl cboTransType;
        private System.Windows.Forms.Label label3;
    }
}
