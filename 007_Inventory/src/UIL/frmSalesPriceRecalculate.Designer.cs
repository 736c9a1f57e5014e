namespace Inventory.UIL
{
    partial class frmSalesPriceRecalculate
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
            this.rdoSales = new System.Windows.Forms.RadioButton();
            this.rdoPurchase = new System.Windows.Forms.RadioButton();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpDateStop = new System.Windows.Forms.DateTimePicker();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeriesName = new UserControls.UIL.ComboControl();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.cboAccountType = new UserControls.UIL.ComboControl();
            this.btnShow = new System.Windows.Forms.Button();
            this.dgvInvoices = new System.Windows.Forms.DataGridView();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.cboPriceType = new UserControls.UIL.ComboControl();
            this.lblDiscountRate = new System.Windows.Forms.Label();
            this.txtDiscountRate = new System.Windows.Forms.TextBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoices)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoSales
            // 
            this.rdoSales.AutoSize = true;
            this.rdoSales.Location = new System.Drawing.Point(20, 16);
            this.rdoSales.Name = "rdoSales";
            this.rdoSales.TabIndex = 0;
            this.rdoSales.Text = "Sales";
            this.rdoSales.Checked = true;
            // 
            // rdoPurchase
            // 
            this.rdoPurchase.AutoSize = true;
            this.rdoPurchase.Location = new System.Drawing.Point(120, 16);
            this.rdoPurchase.Name = "rdoPurchase";
            this.rdoPurchase.TabIndex = 1;
            this.rdoPurchase.Text = "Purchase";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(240, 18);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date From / To";
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStart.Location = new System.Drawing.Point(345, 14);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(115, 24);
            this.dtpDateStart.TabIndex = 2;
            // 
            // dtpDateStop
            // 
            this.dtpDateStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpDateStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStop.Location = new System.Drawing.Point(465, 14);
            this.dtpDateStop.Name = "dtpDateStop";
            this.dtpDateStop.Size = new System.Drawing.Size(115, 24);
            this.dtpDateStop.TabIndex = 3;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(20, 52);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeriesName
            // 
            this.cboSeriesName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesName.Location = new System.Drawing.Point(100, 48);
            this.cboSeriesName.Name = "cboSeriesName";
            this.cboSeriesName.Size = new System.Drawing.Size(200, 24);
            this.cboSeriesName.TabIndex = 4;
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Location = new System.Drawing.Point(320, 52);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Text = "Account";
            // 
            // cboAccountType
            // 
            this.cboAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccountType.Location = new System.Drawing.Point(400, 48);
            this.cboAccountType.Name = "cboAccountType";
            this.cboAccountType.Size = new System.Drawing.Size(155, 24);
            this.cboAccountType.TabIndex = 5;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(570, 46);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 30);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgvInvoices
            // 
            this.dgvInvoices.AllowUserToAddRows = false;
            this.dgvInvoices.AllowUserToDeleteRows = false;
            this.dgvInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInvoices.Location = new System.Drawing.Point(20, 84);
            this.dgvInvoices.Name = "dgvInvoices";
            this.dgvInvoices.Size = new System.Drawing.Size(860, 360);
            this.dgvInvoices.TabIndex = 7;
            // 
            // lblPriceType
            // 
            this.lblPriceType.AutoSize = true;
            this.lblPriceType.Location = new System.Drawing.Point(20, 462);
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.Text = "Price Type";
            // 
            // cboPriceType
            // 
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.Location = new System.Drawing.Point(100, 458);
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.Size = new System.Drawing.Size(200, 24);
            this.cboPriceType.TabIndex = 8;
            // 
            // lblDiscountRate
            // 
            this.lblDiscountRate.AutoSize = true;
            this.lblDiscountRate.Location = new System.Drawing.Point(320, 462);
            this.lblDiscountRate.Name = "lblDiscountRate";
            this.lblDiscountRate.Text = "Discount Rate";
            // 
            // txtDiscountRate
            // 
            this.txtDiscountRate.Location = new System.Drawing.Point(420, 458);
            this.txtDiscountRate.Name = "txtDiscountRate";
            this.txtDiscountRate.Size = new System.Drawing.Size(80, 24);
            this.txtDiscountRate.TabIndex = 9;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(520, 456);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(110, 30);
            this.btnSelectAll.TabIndex = 10;
            this.btnSelectAll.Text = "Select &All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(650, 456);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&Recalculate";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(770, 456);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmSalesPriceRecalculate
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.rdoSales);
            this.Controls.Add(this.rdoPurchase);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.dtpDateStop);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeriesName);
            this.Controls.Add(this.lblAccountType);
            this.Controls.Add(this.cboAccountType);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dgvInvoices);
            this.Controls.Add(this.lblPriceType);
            this.Controls.Add(this.cboPriceType);
            this.Controls.Add(this.lblDiscountRate);
            this.Controls.Add(this.txtDiscountRate);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmSalesPriceRecalculate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Price Recalculation";
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoSales;
        private System.Windows.Forms.RadioButton rdoPurchase;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.DateTimePicker dtpDateStop;
        private System.Windows.Forms.Label lblSeries;
        private UserControls.UIL.ComboControl cboSeriesName;
        private System.Windows.Forms.Label lblAccountType;
        private UserControls.UIL.ComboControl cboAccountType;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView dgvInvoices;
        private System.Windows.Forms.Label lblPriceType;
        private UserControls.UIL.ComboControl cboPriceType;
        private System.Windows.Forms.Label lblDiscountRate;
        private System.Windows.Forms.TextBox txtDiscountRate;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
