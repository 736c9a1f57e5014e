namespace Inventory.UIL
{
    partial class frmSettingsSeries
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
            this.lblTransType = new System.Windows.Forms.Label();
            this.cboTransType = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeries = new System.Windows.Forms.ComboBox();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.cboPriceType = new System.Windows.Forms.ComboBox();
            this.chkClientRequired = new System.Windows.Forms.CheckBox();
            this.chkGSTINRequired = new System.Windows.Forms.CheckBox();
            this.chkPhoneRequired = new System.Windows.Forms.CheckBox();
            this.chkSalesmanRequired = new System.Windows.Forms.CheckBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTransType
            // 
            this.lblTransType.AutoSize = true;
            this.lblTransType.Location = new System.Drawing.Point(15, 20);
            this.lblTransType.Name = "lblTransType";
            this.lblTransType.Text = "Transaction";
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.Location = new System.Drawing.Point(130, 16);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(250, 27);
            this.cboTransType.TabIndex = 0;
            this.cboTransType.ValueMember = "NumberColumn";
            this.cboTransType.SelectedIndexChanged += new System.EventHandler(this.cboTransType_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(15, 58);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeries
            // 
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.Location = new System.Drawing.Point(130, 54);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new System.Drawing.Size(250, 27);
            this.cboSeries.TabIndex = 1;
            this.cboSeries.ValueMember = "NumberColumn";
            this.cboSeries.SelectedIndexChanged += new System.EventHandler(this.cboSeries_SelectedIndexChanged);
            // 
            // lblPriceType
            // 
            this.lblPriceType.AutoSize = true;
            this.lblPriceType.Location = new System.Drawing.Point(15, 96);
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.Text = "Price Type";
            // 
            // cboPriceType
            // 
            this.cboPriceType.DisplayMember = "NameColumn";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.Location = new System.Drawing.Point(130, 92);
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.Size = new System.Drawing.Size(250, 27);
            this.cboPriceType.TabIndex = 2;
            this.cboPriceType.ValueMember = "NumberColumn";
            // 
            // chkClientRequired
            // 
            this.chkClientRequired.AutoSize = true;
            this.chkClientRequired.Location = new System.Drawing.Point(130, 130);
            this.chkClientRequired.Name = "chkClientRequired";
            this.chkClientRequired.TabIndex = 3;
            this.chkClientRequired.Text = "Customer required";
            // 
            // chkGSTINRequired
            // 
            this.chkGSTINRequired.AutoSize = true;
            this.chkGSTINRequired.Location = new System.Drawing.Point(130, 158);
            this.chkGSTINRequired.Name = "chkGSTINRequired";
            this.chkGSTINRequired.TabIndex = 4;
            this.chkGSTINRequired.Text = "GSTIN required";
            // 
            // chkPhoneRequired
            // 
            this.chkPhoneRequired.AutoSize = true;
            this.chkPhoneRequired.Location = new System.Drawing.Point(130, 186);
            this.chkPhoneRequired.Name = "chkPhoneRequired";
            this.chkPhoneRequired.TabIndex = 5;
            this.chkPhoneRequired.Text = "Phone required";
            // 
            // chkSalesmanRequired
            // 
            this.chkSalesmanRequired.AutoSize = true;
            this.chkSalesmanRequired.Location = new System.Drawing.Point(130, 214);
            this.chkSalesmanRequired.Name = "chkSalesmanRequired";
            this.chkSalesmanRequired.TabIndex = 6;
            this.chkSalesmanRequired.Text = "Salesman required";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(15, 250);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(130, 246);
            this.txtRemarks.MaxLength = 250;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(250, 27);
            this.txtRemarks.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 292);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(200, 292);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(84, 30);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettingsSeries
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 336);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeries);
            this.Controls.Add(this.lblPriceType);
            this.Controls.Add(this.cboPriceType);
            this.Controls.Add(this.chkClientRequired);
            this.Controls.Add(this.chkGSTINRequired);
            this.Controls.Add(this.chkPhoneRequired);
            this.Controls.Add(this.chkSalesmanRequired);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsSeries";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Series Wise Settings";
            this.Load += new System.EventHandler(this.frmSettingsSeries_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cboSeries;
        private System.Windows.Forms.Label lblPriceType;
        private System.Windows.Forms.ComboBox cboPriceType;
        private System.Windows.Forms.CheckBox chkClientRequired;
        private System.Windows.Forms.CheckBox chkGSTINRequired;
        private System.Windows.Forms.CheckBox chkPhoneRequired;
        private System.Windows.Forms.CheckBox chkSalesmanRequired;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
    }
}
