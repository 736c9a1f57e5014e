namespace Inventory.UIL
{
    partial class frmCreateCustomer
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
            this.lblLedgerCode = new System.Windows.Forms.Label();
            this.txtLedgerCode = new UserControls.UIL.TextControl();
            this.lblLedgerName = new System.Windows.Forms.Label();
            this.txtLedgerName = new UserControls.UIL.TextControl();
            this.lblHouseName = new System.Windows.Forms.Label();
            this.txtHouseName = new UserControls.UIL.TextControl();
            this.lblLedgerPlace = new System.Windows.Forms.Label();
            this.txtLedgerPlace = new UserControls.UIL.TextControl();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new UserControls.UIL.TextControl();
            this.lblGSTNumber = new System.Windows.Forms.Label();
            this.txtGSTNumber = new UserControls.UIL.TextControl();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLedgerCode
            // 
            this.lblLedgerCode.Location = new System.Drawing.Point(20, 23);
            this.lblLedgerCode.Name = "lblLedgerCode";
            this.lblLedgerCode.Size = new System.Drawing.Size(120, 20);
            this.lblLedgerCode.Text = "Code";
            // 
            // txtLedgerCode
            // 
            this.txtLedgerCode.Location = new System.Drawing.Point(150, 20);
            this.txtLedgerCode.Name = "txtLedgerCode";
            this.txtLedgerCode.Size = new System.Drawing.Size(200, 20);
            this.txtLedgerCode.TabIndex = 0;
            this.txtLedgerCode.MaxLength = 25;
            // 
            // lblLedgerName
            // 
            this.lblLedgerName.Location = new System.Drawing.Point(20, 58);
            this.lblLedgerName.Name = "lblLedgerName";
            this.lblLedgerName.Size = new System.Drawing.Size(120, 20);
            this.lblLedgerName.Text = "Name";
            // 
            // txtLedgerName
            // 
            this.txtLedgerName.Location = new System.Drawing.Point(150, 55);
            this.txtLedgerName.Name = "txtLedgerName";
            this.txtLedgerName.Size = new System.Drawing.Size(200, 20);
            this.txtLedgerName.TabIndex = 1;
            this.txtLedgerName.MaxLength = 150;
            // 
            // lblHouseName
            // 
            this.lblHouseName.Location = new System.Drawing.Point(20, 93);
            this.lblHouseName.Name = "lblHouseName";
            this.lblHouseName.Size = new System.Drawing.Size(120, 20);
            this.lblHouseName.Text = "House Name";
            // 
            // txtHouseName
            // 
            this.txtHouseName.Location = new System.Drawing.Point(150, 90);
            this.txtHouseName.Name = "txtHouseName";
            this.txtHouseName.Size = new System.Drawing.Size(200, 20);
            this.txtHouseName.TabIndex = 2;
            this.txtHouseName.MaxLength = 150;
            // 
            // lblLedgerPlace
            // 
            this.lblLedgerPlace.Location = new System.Drawing.Point(20, 128);
            this.lblLedgerPlace.Name = "lblLedgerPlace";
            this.lblLedgerPlace.Size = new System.Drawing.Size(120, 20);
            this.lblLedgerPlace.Text = "Place";
            // 
            // txtLedgerPlace
            // 
            this.txtLedgerPlace.Location = new System.Drawing.Point(150, 125);
            this.txtLedgerPlace.Name = "txtLedgerPlace";
            this.txtLedgerPlace.Size = new System.Drawing.Size(200, 20);
            this.txtLedgerPlace.TabIndex = 3;
            this.txtLedgerPlace.MaxLength = 150;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.Location = new System.Drawing.Point(20, 163);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(120, 20);
            this.lblPhoneNumber.Text = "Phone";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(150, 160);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(200, 20);
            this.txtPhoneNumber.TabIndex = 4;
            this.txtPhoneNumber.MaxLength = 50;
            // 
            // lblGSTNumber
            // 
            this.lblGSTNumber.Location = new System.Drawing.Point(20, 198);
            this.lblGSTNumber.Name = "lblGSTNumber";
            this.lblGSTNumber.Size = new System.Drawing.Size(120, 20);
            this.lblGSTNumber.Text = "GSTIN";
            // 
            // txtGSTNumber
            // 
            this.txtGSTNumber.Location = new System.Drawing.Point(150, 195);
            this.txtGSTNumber.Name = "txtGSTNumber";
            this.txtGSTNumber.Size = new System.Drawing.Size(200, 20);
            this.txtGSTNumber.TabIndex = 5;
            this.txtGSTNumber.MaxLength = 25;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(155, 235);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(260, 235);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCreateCustomer
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(375, 280);
            this.Controls.Add(this.lblLedgerCode);
            this.Controls.Add(this.txtLedgerCode);
            this.Controls.Add(this.lblLedgerName);
            this.Controls.Add(this.txtLedgerName);
            this.Controls.Add(this.lblHouseName);
            this.Controls.Add(this.txtHouseName);
            this.Controls.Add(this.lblLedgerPlace);
            this.Controls.Add(this.txtLedgerPlace);
            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.lblGSTNumber);
            this.Controls.Add(this.txtGSTNumber);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmCreateCustomer";
            this.Text = "Create Customer";
            this.Load += new System.EventHandler(this.frmCreateCustomer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLedgerCode;
        private UserControls.UIL.TextControl txtLedgerCode;
        private System.Windows.Forms.Label lblLedgerName;
        private UserControls.UIL.TextControl txtLedgerName;
        private System.Windows.Forms.Label lblHouseName;
        private UserControls.UIL.TextControl txtHouseName;
        private System.Windows.Forms.Label lblLedgerPlace;
        private UserControls.UIL.TextControl txtLedgerPlace;
        private System.Windows.Forms.Label lblPhoneNumber;
        private UserControls.UIL.TextControl txtPhoneNumber;
        private System.Windows.Forms.Label lblGSTNumber;
        private UserControls.UIL.TextControl txtGSTNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
