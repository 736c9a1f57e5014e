namespace Inventory.UIL
{
    partial class frmInvoiceRecalculate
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
            this.lblTransType = new System.Windows.Forms.Label();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeriesName = new UserControls.UIL.ComboControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpDateStop = new System.Windows.Forms.DateTimePicker();
            this.lblGSTRate = new System.Windows.Forms.Label();
            this.cboGSTRate = new UserControls.UIL.ComboControl();
            this.lblGroupType = new System.Windows.Forms.Label();
            this.cboGroupType = new UserControls.UIL.ComboControl();
            this.cboGroupItem = new UserControls.UIL.ComboControl();
            this.lblDiscountRate = new System.Windows.Forms.Label();
            this.txtDiscountRate = new System.Windows.Forms.TextBox();
            this.lblCurrentValue = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnRecalculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTransType
            // 
            this.lblTransType.AutoSize = true;
            this.lblTransType.Location = new System.Drawing.Point(20, 24);
            this.lblTransType.Name = "lblTransType";
            this.lblTransType.Text = "Transaction";
            // 
            // cboTransType
            // 
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.Location = new System.Drawing.Point(150, 20);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(240, 24);
            this.cboTransType.TabIndex = 0;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(20, 58);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeriesName
            // 
            this.cboSeriesName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesName.Location = new System.Drawing.Point(150, 54);
            this.cboSeriesName.Name = "cboSeriesName";
            this.cboSeriesName.Size = new System.Drawing.Size(240, 24);
            this.cboSeriesName.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(20, 92);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date From / To";
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStart.Location = new System.Drawing.Point(150, 88);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(115, 24);
            this.dtpDateStart.TabIndex = 2;
            // 
            // dtpDateStop
            // 
            this.dtpDateStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpDateStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStop.Location = new System.Drawing.Point(275, 88);
            this.dtpDateStop.Name = "dtpDateStop";
            this.dtpDateStop.Size = new System.Drawing.Size(115, 24);
            this.dtpDateStop.TabIndex = 3;
            // 
            // lblGSTRate
            // 
            this.lblGSTRate.AutoSize = true;
            this.lblGSTRate.Location = new System.Drawing.Point(20, 126);
            this.lblGSTRate.Name = "lblGSTRate";
            this.lblGSTRate.Text = "GST Rate";
            // 
            // cboGSTRate
            // 
            this.cboGSTRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGSTRate.Location = new System.Drawing.Point(150, 122);
            this.cboGSTRate.Name = "cboGSTRate";
            this.cboGSTRate.Size = new System.Drawing.Size(115, 24);
            this.cboGSTRate.TabIndex = 4;
            // 
            // lblGroupType
            // 
            this.lblGroupType.AutoSize = true;
            this.lblGroupType.Location = new System.Drawing.Point(20, 160);
            this.lblGroupType.Name = "lblGroupType";
            this.lblGroupType.Text = "Group";
            // 
            // cboGroupType
            // 
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.Location = new System.Drawing.Point(150, 156);
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(115, 24);
            this.cboGroupType.TabIndex = 5;
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // cboGroupItem
            // 
            this.cboGroupItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupItem.Location = new System.Drawing.Point(275, 156);
            this.cboGroupItem.Name = "cboGroupItem";
            this.cboGroupItem.Size = new System.Drawing.Size(115, 24);
            this.cboGroupItem.TabIndex = 6;
            // 
            // lblDiscountRate
            // 
            this.lblDiscountRate.AutoSize = true;
            this.lblDiscountRate.Location = new System.Drawing.Point(20, 194);
            this.lblDiscountRate.Name = "lblDiscountRate";
            this.lblDiscountRate.Text = "Discount Rate";
            // 
            // txtDiscountRate
            // 
            this.txtDiscountRate.Location = new System.Drawing.Point(150, 190);
            this.txtDiscountRate.Name = "txtDiscountRate";
            this.txtDiscountRate.Size = new System.Drawing.Size(115, 24);
            this.txtDiscountRate.TabIndex = 7;
            // 
            // lblCurrentValue
            // 
            this.lblCurrentValue.AutoSize = true;
            this.lblCurrentValue.Location = new System.Drawing.Point(20, 230);
            this.lblCurrentValue.Name = "lblCurrentValue";
            this.lblCurrentValue.Text = "";
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(20, 262);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(120, 30);
            this.btnShow.TabIndex = 8;
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnRecalculate
            // 
            this.btnRecalculate.Location = new System.Drawing.Point(148, 262);
            this.btnRecalculate.Name = "btnRecalculate";
            this.btnRecalculate.Size = new System.Drawing.Size(120, 30);
            this.btnRecalculate.TabIndex = 9;
            this.btnRecalculate.Text = "&Recalculate";
            this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(276, 262);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmInvoiceRecalculate
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(560, 310);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeriesName);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.dtpDateStop);
            this.Controls.Add(this.lblGSTRate);
            this.Controls.Add(this.cboGSTRate);
            this.Controls.Add(this.lblGroupType);
            this.Controls.Add(this.cboGroupType);
            this.Controls.Add(this.cboGroupItem);
            this.Controls.Add(this.lblDiscountRate);
            this.Controls.Add(this.txtDiscountRate);
            this.Controls.Add(this.lblCurrentValue);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnRecalculate);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInvoiceRecalculate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invoice Recalculation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransType;
        private UserControls.UIL.ComboControl cboTransType;
        private System.Windows.Forms.Label lblSeries;
        private UserControls.UIL.ComboControl cboSeriesName;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.DateTimePicker dtpDateStop;
        private System.Windows.Forms.Label lblGSTRate;
        private UserControls.UIL.ComboControl cboGSTRate;
        private System.Windows.Forms.Label lblGroupType;
        private UserControls.UIL.ComboControl cboGroupType;
        private UserControls.UIL.ComboControl cboGroupItem;
        private System.Windows.Forms.Label lblDiscountRate;
        private System.Windows.Forms.TextBox txtDiscountRate;
        private System.Windows.Forms.Label lblCurrentValue;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnRecalculate;
        private System.Windows.Forms.Button btnClose;
    }
}
