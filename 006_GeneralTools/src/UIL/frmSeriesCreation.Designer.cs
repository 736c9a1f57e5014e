namespace GeneralTools.UIL
{
    partial class frmSeriesCreation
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
            this.dgvSeries = new System.Windows.Forms.DataGridView();
            this.lblSeriesName = new System.Windows.Forms.Label();
            this.txtSeriesName = new System.Windows.Forms.TextBox();
            this.lblSeriesCode = new System.Windows.Forms.Label();
            this.txtSeriesCode = new System.Windows.Forms.TextBox();
            this.lblSeriesType = new System.Windows.Forms.Label();
            this.cboSeriesType = new System.Windows.Forms.ComboBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgvSeries
            // 
            this.dgvSeries.Location = new System.Drawing.Point(20, 20);
            this.dgvSeries.Name = "dgvSeries";
            this.dgvSeries.Size = new System.Drawing.Size(480, 170);
            this.dgvSeries.TabIndex = 0;
            this.dgvSeries.AllowUserToAddRows = false;
            this.dgvSeries.AllowUserToDeleteRows = false;
            this.dgvSeries.ReadOnly = true;
            this.dgvSeries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSeries.MultiSelect = false;
            this.dgvSeries.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // lblSeriesName
            // 
            this.lblSeriesName.Location = new System.Drawing.Point(20, 205);
            this.lblSeriesName.Name = "lblSeriesName";
            this.lblSeriesName.Size = new System.Drawing.Size(110, 20);
            this.lblSeriesName.Text = "Series Name";
            // 
            // txtSeriesName
            // 
            this.txtSeriesName.Location = new System.Drawing.Point(140, 202);
            this.txtSeriesName.Name = "txtSeriesName";
            this.txtSeriesName.Size = new System.Drawing.Size(200, 20);
            this.txtSeriesName.TabIndex = 2;
            // 
            // lblSeriesCode
            // 
            this.lblSeriesCode.Location = new System.Drawing.Point(20, 235);
            this.lblSeriesCode.Name = "lblSeriesCode";
            this.lblSeriesCode.Size = new System.Drawing.Size(110, 20);
            this.lblSeriesCode.Text = "Series Code";
            // 
            // txtSeriesCode
            // 
            this.txtSeriesCode.Location = new System.Drawing.Point(140, 232);
            this.txtSeriesCode.Name = "txtSeriesCode";
            this.txtSeriesCode.Size = new System.Drawing.Size(200, 20);
            this.txtSeriesCode.TabIndex = 4;
            // 
            // lblSeriesType
            // 
            this.lblSeriesType.Location = new System.Drawing.Point(20, 265);
            this.lblSeriesType.Name = "lblSeriesType";
            this.lblSeriesType.Size = new System.Drawing.Size(110, 20);
            this.lblSeriesType.Text = "Series Type";
            // 
            // cboSeriesType
            // 
            this.cboSeriesType.Location = new System.Drawing.Point(140, 262);
            this.cboSeriesType.Name = "cboSeriesType";
            this.cboSeriesType.Size = new System.Drawing.Size(200, 21);
            this.cboSeriesType.TabIndex = 6;
            this.cboSeriesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(20, 295);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(110, 20);
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(140, 292);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(200, 20);
            this.txtRemarks.TabIndex = 8;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(140, 320);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(120, 22);
            this.chkEnabled.TabIndex = 9;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.Checked = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(263, 360);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(344, 360);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 25);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "C&lear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(425, 360);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSeriesCreation
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.dgvSeries);
            this.Controls.Add(this.lblSeriesName);
            this.Controls.Add(this.txtSeriesName);
            this.Controls.Add(this.lblSeriesCode);
            this.Controls.Add(this.txtSeriesCode);
            this.Controls.Add(this.lblSeriesType);
            this.Controls.Add(this.cboSeriesType);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeriesCreation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Series Creation";
            this.Load += new System.EventHandler(this.frmListEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSeries;
        private System.Windows.Forms.Label lblSeriesName;
        private System.Windows.Forms.TextBox txtSeriesName;
        private System.Windows.Forms.Label lblSeriesCode;
        private System.Windows.Forms.TextBox txtSeriesCode;
        private System.Windows.Forms.Label lblSeriesType;
        private System.Windows.Forms.ComboBox cboSeriesType;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
    }
}
