namespace Inventory.UIL
{
    partial class frmSettingsGSPOnline
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.chkEnableGSPOnline = new System.Windows.Forms.CheckBox();
            this.chkEnableIRNOnline = new System.Windows.Forms.CheckBox();
            this.chkEnableEWBOnline = new System.Windows.Forms.CheckBox();
            this.chkEnableGSTSearch = new System.Windows.Forms.CheckBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEnableGSPOnline
            // 
            this.chkEnableGSPOnline.AutoSize = true;
            this.chkEnableGSPOnline.Location = new System.Drawing.Point(20, 20);
            this.chkEnableGSPOnline.TabIndex = 0;
            this.chkEnableGSPOnline.Text = "Enable GSP online services";
            this.chkEnableGSPOnline.Name = "chkEnableGSPOnline";
            this.chkEnableGSPOnline.CheckedChanged += new System.EventHandler(this.chkEnableGSPOnline_CheckedChanged);
            // 
            // chkEnableIRNOnline
            // 
            this.chkEnableIRNOnline.AutoSize = true;
            this.chkEnableIRNOnline.Location = new System.Drawing.Point(45, 50);
            this.chkEnableIRNOnline.TabIndex = 1;
            this.chkEnableIRNOnline.Text = "e-Invoice (IRN)";
            this.chkEnableIRNOnline.Name = "chkEnableIRNOnline";
            // 
            // chkEnableEWBOnline
            // 
            this.chkEnableEWBOnline.AutoSize = true;
            this.chkEnableEWBOnline.Location = new System.Drawing.Point(45, 80);
            this.chkEnableEWBOnline.TabIndex = 2;
            this.chkEnableEWBOnline.Text = "e-Way bill";
            this.chkEnableEWBOnline.Name = "chkEnableEWBOnline";
            // 
            // chkEnableGSTSearch
            // 
            this.chkEnableGSTSearch.AutoSize = true;
            this.chkEnableGSTSearch.Location = new System.Drawing.Point(45, 110);
            this.chkEnableGSTSearch.TabIndex = 3;
            this.chkEnableGSTSearch.Text = "GSTIN search";
            this.chkEnableGSTSearch.Name = "chkEnableGSTSearch";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(20, 150);
            this.lblUserName.Text = "User name";
            this.lblUserName.Name = "lblUserName";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 146);
            this.txtUserName.MaxLength = 250;
            this.txtUserName.Size = new System.Drawing.Size(220, 27);
            this.txtUserName.TabIndex = 4;
            this.txtUserName.Name = "txtUserName";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 188);
            this.lblPassword.Text = "Password";
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 184);
            this.txtPassword.MaxLength = 250;
            this.txtPassword.Size = new System.Drawing.Size(220, 27);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Name = "txtPassword";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(175, 230);
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(265, 230);
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettingsGSPOnline
            // 
            this.ClientSize = new System.Drawing.Size(370, 275);
            this.Controls.Add(this.chkEnableGSPOnline);
            this.Controls.Add(this.chkEnableIRNOnline);
            this.Controls.Add(this.chkEnableEWBOnline);
            this.Controls.Add(this.chkEnableGSTSearch);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsGSPOnline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GSP Online Settings";
            this.Load += new System.EventHandler(this.frmSettingsGSPOnline_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnableGSPOnline;
        private System.Windows.Forms.CheckBox chkEnableIRNOnline;
        private System.Windows.Forms.CheckBox chkEnableEWBOnline;
        private System.Windows.Forms.CheckBox chkEnableGSTSearch;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
