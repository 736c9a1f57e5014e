namespace GeneralTools.UIL
{
    partial class frmServerSettings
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
            this.lblServerNumber = new System.Windows.Forms.Label();
            this.nudServerNumber = new System.Windows.Forms.NumericUpDown();
            this.lblServerType = new System.Windows.Forms.Label();
            this.cboServerType = new System.Windows.Forms.ComboBox();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.txtMachineName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServerNumber
            // 
            this.lblServerNumber.Location = new System.Drawing.Point(20, 20);
            this.lblServerNumber.Name = "lblServerNumber";
            this.lblServerNumber.Size = new System.Drawing.Size(110, 20);
            this.lblServerNumber.Text = "Server Number";
            // 
            // nudServerNumber
            // 
            this.nudServerNumber.Location = new System.Drawing.Point(140, 17);
            this.nudServerNumber.Name = "nudServerNumber";
            this.nudServerNumber.Size = new System.Drawing.Size(210, 20);
            this.nudServerNumber.TabIndex = 1;
            this.nudServerNumber.Maximum = 9999;
            // 
            // lblServerType
            // 
            this.lblServerType.Location = new System.Drawing.Point(20, 55);
            this.lblServerType.Name = "lblServerType";
            this.lblServerType.Size = new System.Drawing.Size(110, 20);
            this.lblServerType.Text = "Server Type";
            // 
            // cboServerType
            // 
            this.cboServerType.Location = new System.Drawing.Point(140, 52);
            this.cboServerType.Name = "cboServerType";
            this.cboServerType.Size = new System.Drawing.Size(210, 21);
            this.cboServerType.TabIndex = 3;
            this.cboServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMachineName
            // 
            this.lblMachineName.Location = new System.Drawing.Point(20, 90);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(110, 20);
            this.lblMachineName.Text = "Machine Name";
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(140, 87);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(210, 20);
            this.txtMachineName.TabIndex = 5;
            this.txtMachineName.ReadOnly = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(194, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(275, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmServerSettings
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.lblServerNumber);
            this.Controls.Add(this.nudServerNumber);
            this.Controls.Add(this.lblServerType);
            this.Controls.Add(this.cboServerType);
            this.Controls.Add(this.lblMachineName);
            this.Controls.Add(this.txtMachineName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServerSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Type Settings";
            this.Load += new System.EventHandler(this.frmServerSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblServerNumber;
        private System.Windows.Forms.NumericUpDown nudServerNumber;
        private System.Windows.Forms.Label lblServerType;
        private System.Windows.Forms.ComboBox cboServerType;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.TextBox txtMachineName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
