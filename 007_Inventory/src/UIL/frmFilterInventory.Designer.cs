namespace Inventory.UIL
{
    partial class frmFilterInventory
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
            this.lblCondition = new System.Windows.Forms.Label();
            this.cboCondition = new UserControls.UIL.ComboControl();
            this.grpInvoice = new System.Windows.Forms.GroupBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeriesName = new UserControls.UIL.ComboControl();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblGSTNumber = new System.Windows.Forms.Label();
            this.txtGSTNumber = new System.Windows.Forms.TextBox();
            this.lblTransNumber = new System.Windows.Forms.Label();
            this.txtTransNumberStart = new System.Windows.Forms.TextBox();
            this.txtTransNumberStop = new System.Windows.Forms.TextBox();
            this.lblTransAmount = new System.Windows.Forms.Label();
            this.txtTransAmountStart = new System.Windows.Forms.TextBox();
            this.txtTransAmountStop = new System.Windows.Forms.TextBox();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.cboAccountType = new UserControls.UIL.ComboControl();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.lblItemGroup = new System.Windows.Forms.Label();
            this.cboItemGroup = new UserControls.UIL.ComboControl();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cboCategory = new UserControls.UIL.ComboControl();
            this.lblHSNCode = new System.Windows.Forms.Label();
            this.cboHSNCode = new UserControls.UIL.ComboControl();
            this.lblGSTRate = new System.Windows.Forms.Label();
            this.cboGSTRate = new UserControls.UIL.ComboControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(20, 18);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Text = "Condition";
            // 
            // cboCondition
            // 
            this.cboCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCondition.Location = new System.Drawing.Point(130, 14);
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.Size = new System.Drawing.Size(200, 24);
            this.cboCondition.TabIndex = 0;
            // 
            // grpInvoice
            // 
            this.grpInvoice.Controls.Add(this.lblSeries);
            this.grpInvoice.Controls.Add(this.cboSeriesName);
            this.grpInvoice.Controls.Add(this.lblCustomerName);
            this.grpInvoice.Controls.Add(this.txtCustomerName);
            this.grpInvoice.Controls.Add(this.lblPhoneNumber);
            this.grpInvoice.Controls.Add(this.txtPhoneNumber);
            this.grpInvoice.Controls.Add(this.lblGSTNumber);
            this.grpInvoice.Controls.Add(this.txtGSTNumber);
            this.grpInvoice.Controls.Add(this.lblTransNumber);
            this.grpInvoice.Controls.Add(this.txtTransNumberStart);
            this.grpInvoice.Controls.Add(this.txtTransNumberStop);
            this.grpInvoice.Controls.Add(this.lblTransAmount);
            this.grpInvoice.Controls.Add(this.txtTransAmountStart);
            this.grpInvoice.Controls.Add(this.txtTransAmountStop);
            this.grpInvoice.Controls.Add(this.lblAccountType);
            this.grpInvoice.Controls.Add(this.cboAccountType);
            this.grpInvoice.Location = new System.Drawing.Point(20, 50);
            this.grpInvoice.Name = "grpInvoice";
            this.grpInvoice.Size = new System.Drawing.Size(440, 240);
            this.grpInvoice.Text = "Invoice";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(12, 28);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeriesName
            // 
            this.cboSeriesName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesName.Location = new System.Drawing.Point(140, 24);
            this.cboSeriesName.Name = "cboSeriesName";
            this.cboSeriesName.Size = new System.Drawing.Size(280, 24);
            this.cboSeriesName.TabIndex = 1;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new System.Drawing.Point(12, 60);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Text = "Customer";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(140, 56);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(280, 24);
            this.txtCustomerName.TabIndex = 2;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Location = new System.Drawing.Point(12, 92);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Text = "Phone";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(140, 88);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(130, 24);
            this.txtPhoneNumber.TabIndex = 3;
            // 
            // lblGSTNumber
            // 
            this.lblGSTNumber.AutoSize = true;
            this.lblGSTNumber.Location = new System.Drawing.Point(12, 124);
            this.lblGSTNumber.Name = "lblGSTNumber";
            this.lblGSTNumber.Text = "GST Number";
            // 
            // txtGSTNumber
            // 
            this.txtGSTNumber.Location = new System.Drawing.Point(140, 120);
            this.txtGSTNumber.Name = "txtGSTNumber";
            this.txtGSTNumber.Size = new System.Drawing.Size(130, 24);
            this.txtGSTNumber.TabIndex = 4;
            // 
            // lblTransNumber
            // 
            this.lblTransNumber.AutoSize = true;
            this.lblTransNumber.Location = new System.Drawing.Point(12, 156);
            this.lblTransNumber.Name = "lblTransNumber";
            this.lblTransNumber.Text = "Number From / To";
            // 
            // txtTransNumberStart
            // 
            this.txtTransNumberStart.Location = new System.Drawing.Point(140, 152);
            this.txtTransNumberStart.Name = "txtTransNumberStart";
            this.txtTransNumberStart.Size = new System.Drawing.Size(130, 24);
            this.txtTransNumberStart.TabIndex = 5;
            // 
            // txtTransNumberStop
            // 
            this.txtTransNumberStop.Location = new System.Drawing.Point(290, 152);
            this.txtTransNumberStop.Name = "txtTransNumberStop";
            this.txtTransNumberStop.Size = new System.Drawing.Size(130, 24);
            this.txtTransNumberStop.TabIndex = 6;
            // 
            // lblTransAmount
            // 
            this.lblTransAmount.AutoSize = true;
            this.lblTransAmount.Location = new System.Drawing.Point(12, 188);
            this.lblTransAmount.Name = "lblTransAmount";
            this.lblTransAmount.Text = "Amount From / To";
            // 
            // txtTransAmountStart
            // 
            this.txtTransAmountStart.Location = new System.Drawing.Point(140, 184);
            this.txtTransAmountStart.Name = "txtTransAmountStart";
            this.txtTransAmountStart.Size = new System.Drawing.Size(130, 24);
            this.txtTransAmountStart.TabIndex = 7;
            // 
            // txtTransAmountStop
            // 
            this.txtTransAmountStop.Location = new System.Drawing.Point(290, 184);
            this.txtTransAmountStop.Name = "txtTransAmountStop";
            this.txtTransAmountStop.Size = new System.Drawing.Size(130, 24);
            this.txtTransAmountStop.TabIndex = 8;
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Location = new System.Drawing.Point(12, 214);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Text = "Account";
            // 
            // cboAccountType
            // 
            this.cboAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccountType.Location = new System.Drawing.Point(140, 210);
            this.cboAccountType.Name = "cboAccountType";
            this.cboAccountType.Size = new System.Drawing.Size(130, 22);
            this.cboAccountType.TabIndex = 9;
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.lblItemGroup);
            this.grpItem.Controls.Add(this.cboItemGroup);
            this.grpItem.Controls.Add(this.lblCategory);
            this.grpItem.Controls.Add(this.cboCategory);
            this.grpItem.Controls.Add(this.lblHSNCode);
            this.grpItem.Controls.Add(this.cboHSNCode);
            this.grpItem.Controls.Add(this.lblGSTRate);
            this.grpItem.Controls.Add(this.cboGSTRate);
            this.grpItem.Location = new System.Drawing.Point(20, 300);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(440, 150);
            this.grpItem.Text = "Item";
            // 
            // lblItemGroup
            // 
            this.lblItemGroup.AutoSize = true;
            this.lblItemGroup.Location = new System.Drawing.Point(12, 28);
            this.lblItemGroup.Name = "lblItemGroup";
            this.lblItemGroup.Text = "Item Group";
            // 
            // cboItemGroup
            // 
            this.cboItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemGroup.Location = new System.Drawing.Point(140, 24);
            this.cboItemGroup.Name = "cboItemGroup";
            this.cboItemGroup.Size = new System.Drawing.Size(280, 24);
            this.cboItemGroup.TabIndex = 10;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 60);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.Location = new System.Drawing.Point(140, 56);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(280, 24);
            this.cboCategory.TabIndex = 11;
            // 
            // lblHSNCode
            // 
            this.lblHSNCode.AutoSize = true;
            this.lblHSNCode.Location = new System.Drawing.Point(12, 92);
            this.lblHSNCode.Name = "lblHSNCode";
            this.lblHSNCode.Text = "HSN Code";
            // 
            // cboHSNCode
            // 
            this.cboHSNCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHSNCode.Location = new System.Drawing.Point(140, 88);
            this.cboHSNCode.Name = "cboHSNCode";
            this.cboHSNCode.Size = new System.Drawing.Size(280, 24);
            this.cboHSNCode.TabIndex = 12;
            // 
            // lblGSTRate
            // 
            this.lblGSTRate.AutoSize = true;
            this.lblGSTRate.Location = new System.Drawing.Point(12, 124);
            this.lblGSTRate.Name = "lblGSTRate";
            this.lblGSTRate.Text = "GST Rate";
            // 
            // cboGSTRate
            // 
            this.cboGSTRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGSTRate.Location = new System.Drawing.Point(140, 118);
            this.cboGSTRate.Name = "cboGSTRate";
            this.cboGSTRate.Size = new System.Drawing.Size(130, 22);
            this.cboGSTRate.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 464);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(115, 30);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(345, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 30);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmFilterInventory
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 510);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.cboCondition);
            this.Controls.Add(this.grpInvoice);
            this.Controls.Add(this.grpItem);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = this.btnOK;
            this.Load += new System.EventHandler(this.frmFilterInventory_Load);
            this.Name = "frmFilterInventory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCondition;
        private UserControls.UIL.ComboControl cboCondition;
        private System.Windows.Forms.GroupBox grpInvoice;
        private System.Windows.Forms.Label lblSeries;
        private UserControls.UIL.ComboControl cboSeriesName;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblGSTNumber;
        private System.Windows.Forms.TextBox txtGSTNumber;
        private System.Windows.Forms.Label lblTransNumber;
        private System.Windows.Forms.TextBox txtTransNumberStart;
        private System.Windows.Forms.TextBox txtTransNumberStop;
        private System.Windows.Forms.Label lblTransAmount;
        private System.Windows.Forms.TextBox txtTransAmountStart;
        private System.Windows.Forms.TextBox txtTransAmountStop;
        private System.Windows.Forms.Label lblAccountType;
        private UserControls.UIL.ComboControl cboAccountType;
        private System.Windows.Forms.GroupBox grpItem;
        private System.Windows.Forms.Label lblItemGroup;
        private UserControls.UIL.ComboControl cboItemGroup;
        private System.Windows.Forms.Label lblCategory;
        private UserControls.UIL.ComboControl cboCategory;
        private System.Windows.Forms.Label lblHSNCode;
        private UserControls.UIL.ComboControl cboHSNCode;
        private System.Windows.Forms.Label lblGSTRate;
        private UserControls.UIL.ComboControl cboGSTRate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
