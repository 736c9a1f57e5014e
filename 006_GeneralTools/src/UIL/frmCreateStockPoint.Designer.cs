namespace GeneralTools.UIL
{
    partial class frmCreateStockPoint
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
            this.dgvStockPoints = new System.Windows.Forms.DataGridView();
            this.lblStockPointName = new System.Windows.Forms.Label();
            this.txtStockPointName = new System.Windows.Forms.TextBox();
            this.lblStockPointCode = new System.Windows.Forms.Label();
            this.txtStockPointCode = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStockPoints
            // 
            this.dgvStockPoints.Location = new System.Drawing.Point(20, 20);
            this.dgvStockPoints.Name = "dgvStockPoints";
            this.dgvStockPoints.Size = new System.Drawing.Size(480, 170);
            this.dgvStockPoints.TabIndex = 0;
            this.dgvStockPoints.AllowUserToAddRows = false;
            this.dgvStockPoints.AllowUserToDeleteRows = false;
            this.dgvStockPoints.ReadOnly = true;
            this.dgvStockPoints.MultiSelect = false;
            this.dgvStockPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStockPoints.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // lblStockPointName
            // 
            this.lblStockPointName.Location = new System.Drawing.Point(20, 208);
            this.lblStockPointName.Name = "lblStockPointName";
            this.lblStockPointName.Size = new System.Drawing.Size(120, 20);
            this.lblStockPointName.Text = "Stock Point";
            // 
            // txtStockPointName
            // 
            this.txtStockPointName.Location = new System.Drawing.Point(150, 205);
            this.txtStockPointName.Name = "txtStockPointName";
            this.txtStockPointName.Size = new System.Drawing.Size(200, 20);
            this.txtStockPointName.TabIndex = 1;
            this.txtStockPointName.MaxLength = 50;
            // 
            // lblStockPointCode
            // 
            this.lblStockPointCode.Location = new System.Drawing.Point(20, 243);
            this.lblStockPointCode.Name = "lblStockPointCode";
            this.lblStockPointCode.Size = new System.Drawing.Size(120, 20);
            this.lblStockPointCode.Text = "Code";
            // 
            // txtStockPointCode
            // 
            this.txtStockPointCode.Location = new System.Drawing.Point(150, 240);
            this.txtStockPointCode.Name = "txtStockPointCode";
            this.txtStockPointCode.Size = new System.Drawing.Size(200, 20);
            this.txtStockPointCode.TabIndex = 2;
            this.txtStockPointCode.MaxLength = 25;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(20, 278);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(120, 20);
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(150, 275);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(200, 20);
            this.txtRemarks.TabIndex = 3;
            this.txtRemarks.MaxLength = 250;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(150, 310);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(200, 20);
            this.chkEnabled.TabIndex = 4;
            this.chkEnabled.Text = "Enabled";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(195, 350);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(300, 350);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(95, 28);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "C&lear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(405, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCreateStockPoint
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 395);
            this.Controls.Add(this.dgvStockPoints);
            this.Controls.Add(this.lblStockPointName);
            this.Controls.Add(this.txtStockPointName);
            this.Controls.Add(this.lblStockPointCode);
            this.Controls.Add(this.txtStockPointCode);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmCreateStockPoint";
            this.Text = "Stock Points";
            this.Load += new System.EventHandler(this.frmListEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvStockPoints;
        private System.Windows.Forms.Label lblStockPointName;
        private System.Windows.Forms.TextBox txtStockPointName;
        private System.Windows.Forms.Label lblStockPointCode;
        private System.Windows.Forms.TextBox txtStockPointCode;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
    }
}
