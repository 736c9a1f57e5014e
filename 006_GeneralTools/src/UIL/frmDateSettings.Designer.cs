namespace GeneralTools.UIL
{
    partial class frmDateSettings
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
            this.lblDateToday = new System.Windows.Forms.Label();
            this.dtpDateToday = new System.Windows.Forms.DateTimePicker();
            this.lblReportStart = new System.Windows.Forms.Label();
            this.dtpReportStart = new System.Windows.Forms.DateTimePicker();
            this.lblReportStop = new System.Windows.Forms.Label();
            this.dtpReportStop = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDateToday
            // 
            this.lblDateToday.Location = new System.Drawing.Point(20, 20);
            this.lblDateToday.Name = "lblDateToday";
            this.lblDateToday.Size = new System.Drawing.Size(110, 20);
            this.lblDateToday.Text = "Working Date";
            // 
            // dtpDateToday
            // 
            this.dtpDateToday.Location = new System.Drawing.Point(140, 17);
            this.dtpDateToday.Name = "dtpDateToday";
            this.dtpDateToday.Size = new System.Drawing.Size(190, 20);
            this.dtpDateToday.TabIndex = 1;
            this.dtpDateToday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateToday.CustomFormat = "dd/MMM/yyyy";
            // 
            // lblReportStart
            // 
            this.lblReportStart.Location = new System.Drawing.Point(20, 55);
            this.lblReportStart.Name = "lblReportStart";
            this.lblReportStart.Size = new System.Drawing.Size(110, 20);
            this.lblReportStart.Text = "Report From";
            // 
            // dtpReportStart
            // 
            this.dtpReportStart.Location = new System.Drawing.Point(140, 52);
            this.dtpReportStart.Name = "dtpReportStart";
            this.dtpReportStart.Size = new System.Drawing.Size(190, 20);
            this.dtpReportStart.TabIndex = 3;
            this.dtpReportStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportStart.CustomFormat = "dd/MMM/yyyy";
            // 
            // lblReportStop
            // 
            this.lblReportStop.Location = new System.Drawing.Point(20, 90);
            this.lblReportStop.Name = "lblReportStop";
            this.lblReportStop.Size = new System.Drawing.Size(110, 20);
            this.lblReportStop.Text = "Report To";
            // 
            // dtpReportStop
            // 
            this.dtpReportStop.Location = new System.Drawing.Point(140, 87);
            this.dtpReportStop.Name = "dtpReportStop";
            this.dtpReportStop.Size = new System.Drawing.Size(190, 20);
            this.dtpReportStop.TabIndex = 5;
            this.dtpReportStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportStop.CustomFormat = "dd/MMM/yyyy";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(174, 140);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(255, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDateSettings
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.lblDateToday);
            this.Controls.Add(this.dtpDateToday);
            this.Controls.Add(this.lblReportStart);
            this.Controls.Add(this.dtpReportStart);
            this.Controls.Add(this.lblReportStop);
            this.Controls.Add(this.dtpReportStop);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDateSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Date Settings";
            this.Load += new System.EventHandler(this.frmDateSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDateToday;
        private System.Windows.Forms.DateTimePicker dtpDateToday;
        private System.Windows.Forms.Label lblReportStart;
        private System.Windows.Forms.DateTimePicker dtpReportStart;
        private System.Windows.Forms.Label lblReportStop;
        private System.Windows.Forms.DateTimePicker dtpReportStop;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
