namespace Inventory.UIL
{
    partial class frmTaxReCalculation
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
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeriesName = new UserControls.UIL.ComboControl();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.cboEntryType = new UserControls.UIL.ComboControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpDateStop = new System.Windows.Forms.DateTimePicker();
            this.lblTaxRateOld = new System.Windows.Forms.Label();
            this.txtTaxRateOld = new System.Windows.Forms.TextBox();
            this.txtTaxRateNew = new System.Windows.Forms.TextBox();
            this.chkCheckTaxRate = new System.Windows.Forms.CheckBox();
            this.btnRateChange = new System.Windows.Forms.Button();
            this.btnRateMaster = new System.Windows.Forms.Button();
            this.btnRecalculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(20, 24);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeriesName
            // 
            this.cboSeriesName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesName.Location = new System.Drawing.Point(150, 20);
            this.cboSeriesName.Name = "cboSeriesName";
            this.cboSeriesName.Size = new System.Drawing.Size(240, 24);
            this.cboSeriesName.TabIndex = 0;
            // 
            // lblEntryType
            // 
            this.lblEntryType.AutoSize = true;
            this.lblEntryType.Location = new System.Drawing.Point(20, 58);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Text = "Entry Type";
            // 
            // cboEntryType
            // 
            this.cboEntryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEntryType.Location = new System.Drawing.Point(150, 54);
            this.cboEntryType.Name = "cboEntryType";
            this.cboEntryType.Size = new System.Drawing.Size(240, 24);
            this.cboEntryType.TabIndex = 1;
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
            // lblTaxRateOld
            // 
            this.lblTaxRateOld.AutoSize = true;
            this.lblTaxRateOld.Location = new System.Drawing.Point(20, 126);
            this.lblTaxRateOld.Name = "lblTaxRateOld";
            this.lblTaxRateOld.Text = "Tax Rate Old / New";
            // 
            // txtTaxRateOld
            // 
            this.txtTaxRateOld.Location = new System.Drawing.Point(150, 122);
            this.txtTaxRateOld.Name = "txtTaxRateOld";
            this.txtTaxRateOld.Size = new System.Drawing.Size(115, 24);
            this.txtTaxRateOld.TabIndex = 4;
            // 
            // txtTaxRateNew
            // 
            this.txtTaxRateNew.Location = new System.Drawing.Point(275, 122);
            this.txtTaxRateNew.Name = "txtTaxRateNew";
            this.txtTaxRateNew.Size = new System.Drawing.Size(115, 24);
            this.txtTaxRateNew.TabIndex = 5;
            // 
            // chkCheckTaxRate
            // 
            this.chkCheckTaxRate.AutoSize = true;
            this.chkCheckTaxRate.Location = new System.Drawing.Point(150, 154);
            this.chkCheckTaxRate.Name = "chkCheckTaxRate";
            this.chkCheckTaxRate.TabIndex = 6;
            this.chkCheckTaxRate.Text = "Only lines at the new rate";
            // 
            // btnRateChange
            // 
            this.btnRateChange.Location = new System.Drawing.Point(20, 190);
            this.btnRateChange.Name = "btnRateChange";
            this.btnRateChange.Size = new System.Drawing.Size(120, 30);
            this.btnRateChange.TabIndex = 7;
            this.btnRateChange.Text = "Rate &Change";
            this.btnRateChange.Click += new System.EventHandler(this.btnRateChange_Click);
            // 
            // btnRateMaster
            // 
            this.btnRateMaster.Location = new System.Drawing.Point(148, 190);
            this.btnRateMaster.Name = "btnRateMaster";
            this.btnRateMaster.Size = new System.Drawing.Size(120, 30);
            this.btnRateMaster.TabIndex = 8;
            this.btnRateMaster.Text = "&Master Rate";
            this.btnRateMaster.Click += new System.EventHandler(this.btnRateMaster_Click);
            // 
            // btnRecalculate
            // 
            this.btnRecalculate.Location = new System.Drawing.Point(276, 190);
            this.btnRecalculate.Name = "btnRecalculate";
            this.btnRecalculate.Size = new System.Drawing.Size(120, 30);
            this.btnRecalculate.TabIndex = 9;
            this.btnRecalculate.Text = "&Recalculate";
            this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(276, 228);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmTaxReCalculation
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 276);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeriesName);
            this.Controls.Add(this.lblEntryType);
            this.Controls.Add(this.cboEntryType);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.dtpDateStop);
            this.Controls.Add(this.lblTaxRateOld);
            this.Controls.Add(this.txtTaxRateOld);
            this.Controls.Add(this.txtTaxRateNew);
            this.Controls.Add(this.chkCheckTaxRate);
            this.Controls.Add(this.btnRateChange);
            this.Controls.Add(this.btnRateMaster);
            this.Controls.Add(this.btnRecalculate);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTaxReCalculation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tax Recalculation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSeries;
        private UserControls.UIL.ComboControl cboSeriesName;
        private System.Windows.Forms.Label lblEntryType;
        private UserControls.UIL.ComboControl cboEntryType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.DateTimePicker dtpDateStop;
        private System.Windows.Forms.Label lblTaxRateOld;
        private System.Windows.Forms.TextBox txtTaxRateOld;
        private System.Windows.Forms.TextBox txtTaxRateNew;
        private System.Windows.Forms.CheckBox chkCheckTaxRate;
        private System.Windows.Forms.Button btnRateChange;
        private System.Windows.Forms.Button btnRateMaster;
        private System.Windows.Forms.Button btnRecalculate;
        private System.Windows.Forms.Button btnClose;
    }
}
