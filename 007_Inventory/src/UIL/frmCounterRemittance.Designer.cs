namespace Inventory.UIL
{
    partial class frmCounterRemittance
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
            this.lblTransNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new System.Windows.Forms.TextBox();
            this.lblTransDate = new System.Windows.Forms.Label();
            this.txtTransDate = new System.Windows.Forms.TextBox();
            this.lblRemitted = new System.Windows.Forms.Label();
            this.txtRemitted = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblUserPassword = new System.Windows.Forms.Label();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.lblAuthString = new System.Windows.Forms.Label();
            this.txtAuthString = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTransNumber
            // 
            this.lblTransNumber.Location = new System.Drawing.Point(20, 23);
            this.lblTransNumber.Name = "lblTransNumber";
            this.lblTransNumber.Size = new System.Drawing.Size(120, 20);
            this.lblTransNumber.Text = "Remittance No.";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(150, 20);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.Size = new System.Drawing.Size(200, 20);
            this.txtTransNumber.TabIndex = 0;
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.TabStop = false;
            // 
            // lblTransDate
            // 
            this.lblTransDate.Location = new System.Drawing.Point(20, 58);
            this.lblTransDate.Name = "lblTransDate";
            this.lblTransDate.Size = new System.Drawing.Size(120, 20);
            this.lblTransDate.Text = "Date";
            // 
            // txtTransDate
            // 
            this.txtTransDate.Location = new System.Drawing.Point(150, 55);
            this.txtTransDate.Name = "txtTransDate";
            this.txtTransDate.Size = new System.Drawing.Size(200, 20);
            this.txtTransDate.TabIndex = 1;
            // 
            // lblRemitted
            // 
            this.lblRemitted.Location = new System.Drawing.Point(20, 93);
            this.lblRemitted.Name = "lblRemitted";
            this.lblRemitted.Size = new System.Drawing.Size(120, 20);
            this.lblRemitted.Text = "Remitted Today";
            // 
            // txtRemitted
            // 
            this.txtRemitted.Location = new System.Drawing.Point(150, 90);
            this.txtRemitted.Name = "txtRemitted";
            this.txtRemitted.Size = new System.Drawing.Size(200, 20);
            this.txtRemitted.TabIndex = 2;
            this.txtRemitted.ReadOnly = true;
            this.txtRemitted.TabStop = false;
            this.txtRemitted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(20, 128);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(120, 20);
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(150, 125);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(200, 20);
            this.txtAmount.TabIndex = 3;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(20, 163);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(120, 20);
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(150, 160);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(200, 20);
            this.txtRemarks.TabIndex = 4;
            this.txtRemarks.MaxLength = 250;
            // 
            // lblUserPassword
            // 
            this.lblUserPassword.Location = new System.Drawing.Point(20, 198);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Size = new System.Drawing.Size(120, 20);
            this.lblUserPassword.Text = "Your Password";
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.Location = new System.Drawing.Point(150, 195);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.Size = new System.Drawing.Size(200, 20);
            this.txtUserPassword.TabIndex = 5;
            this.txtUserPassword.UseSystemPasswordChar = true;
            // 
            // lblAuthString
            // 
            this.lblAuthString.Location = new System.Drawing.Point(20, 233);
            this.lblAuthString.Name = "lblAuthString";
            this.lblAuthString.Size = new System.Drawing.Size(120, 20);
            this.lblAuthString.Text = "Receiver's Key";
            // 
            // txtAuthString
            // 
            this.txtAuthString.Location = new System.Drawing.Point(150, 230);
            this.txtAuthString.Name = "txtAuthString";
            this.txtAuthString.Size = new System.Drawing.Size(200, 20);
            this.txtAuthString.TabIndex = 6;
            this.txtAuthString.UseSystemPasswordChar = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(155, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(260, 270);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCounterRemittance
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(375, 315);
            this.Controls.Add(this.lblTransNumber);
            this.Controls.Add(this.txtTransNumber);
            this.Controls.Add(this.lblTransDate);
            this.Controls.Add(this.txtTransDate);
            this.Controls.Add(this.lblRemitted);
            this.Controls.Add(this.txtRemitted);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblUserPassword);
            this.Controls.Add(this.txtUserPassword);
            this.Controls.Add(this.lblAuthString);
            this.Controls.Add(this.txtAuthString);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmCounterRemittance";
            this.Text = "Counter Remittance";
            this.Load += new System.EventHandler(this.frmCounterRemittance_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransNumber;
        private System.Windows.Forms.TextBox txtTransNumber;
        private System.Windows.Forms.Label lblTransDate;
        private System.Windows.Forms.TextBox txtTransDate;
        private System.Windows.Forms.Label lblRemitted;
        private System.Windows.Forms.TextBox txtRemitted;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblUserPassword;
        private System.Windows.Forms.TextBox txtUserPassword;
        private System.Windows.Forms.Label lblAuthString;
        private System.Windows.Forms.TextBox txtAuthString;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
