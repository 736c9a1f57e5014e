namespace GeneralTools.UIL
{
    partial class frmYearSettings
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
            this.dgvYears = new System.Windows.Forms.DataGridView();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblYearCode = new System.Windows.Forms.Label();
            this.txtYearCode = new System.Windows.Forms.TextBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStopDate = new System.Windows.Forms.Label();
            this.dtpStopDate = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgvYears
            // 
            this.dgvYears.Location = new System.Drawing.Point(20, 20);
            this.dgvYears.Name = "dgvYears";
            this.dgvYears.Size = new System.Drawing.Size(480, 180);
            this.dgvYears.TabIndex = 0;
            this.dgvYears.AllowUserToAddRows = false;
            this.dgvYears.AllowUserToDeleteRows = false;
            this.dgvYears.ReadOnly = true;
            this.dgvYears.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvYears.MultiSelect = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(400, 206);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 25);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Se&lect Year";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 245);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(110, 20);
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(140, 242);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // lblYearCode
            // 
            this.lblYearCode.Location = new System.Drawing.Point(20, 275);
            this.lblYearCode.Name = "lblYearCode";
            this.lblYearCode.Size = new System.Drawing.Size(110, 20);
            this.lblYearCode.Text = "Year Code";
            // 
            // txtYearCode
            // 
            this.txtYearCode.Location = new System.Drawing.Point(140, 272);
            this.txtYearCode.Name = "txtYearCode";
            this.txtYearCode.Size = new System.Drawing.Size(200, 20);
            this.txtYearCode.TabIndex = 5;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(20, 305);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(110, 20);
            this.lblStartDate.Text = "Start Date";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(140, 302);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(200, 20);
            this.dtpStartDate.TabIndex = 7;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.CustomFormat = "dd/MMM/yyyy";
            // 
            // lblStopDate
            // 
            this.lblStopDate.Location = new System.Drawing.Point(20, 335);
            this.lblStopDate.Name = "lblStopDate";
            this.lblStopDate.Size = new System.Drawing.Size(110, 20);
            this.lblStopDate.Text = "End Date";
            // 
            // dtpStopDate
            // 
            this.dtpStopDate.Location = new System.Drawing.Point(140, 332);
            this.dtpStopDate.Name = "dtpStopDate";
            this.dtpStopDate.Size = new System.Drawing.Size(200, 20);
            this.dtpStopDate.TabIndex = 9;
            this.dtpStopDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStopDate.CustomFormat = "dd/MMM/yyyy";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(344, 360);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Create";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(425, 360);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmYearSettings
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.dgvYears);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblYearCode);
            this.Controls.Add(this.txtYearCode);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblStopDate);
            this.Controls.Add(this.dtpStopDate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmYearSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Year Settings";
            this.Load += new System.EventHandler(this.frmYearSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvYears;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblYearCode;
        private System.Windows.Forms.TextBox txtYearCode;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label lblStopDate;
        private System.Windows.Forms.DateTimePicker dtpStopDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
