namespace Inventory.UIL
{
    partial class frmSearchItemPlusPrice
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcUnitCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMaxPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCurrentStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcUnitNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgvcItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcUnitCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcMaxPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCurrentStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcItemNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcUnitNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(770, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Select Item and Price";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgvcItemCode, this.dgvcItemName, this.dgvcBatchCode, this.dgvcUnitCode, this.dgvcMaxPrice, this.dgvcSalesPrice, this.dgvcCurrentStock, this.dgvcItemNumber, this.dgvcBatchNumber, this.dgvcUnitNumber});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(0, 30);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.Size = new System.Drawing.Size(770, 240);
            this.dgvMain.TabIndex = 1;
            this.dgvMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellDoubleClick);
            this.dgvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMain_KeyDown);
            // 
            // dgvcItemCode
            // 
            this.dgvcItemCode.DataPropertyName = "ItemCode";
            this.dgvcItemCode.HeaderText = "Code";
            this.dgvcItemCode.Name = "dgvcItemCode";
            this.dgvcItemCode.ReadOnly = true;
            this.dgvcItemCode.Width = 100;
            // 
            // dgvcItemName
            // 
            this.dgvcItemName.DataPropertyName = "ItemName";
            this.dgvcItemName.HeaderText = "Item";
            this.dgvcItemName.Name = "dgvcItemName";
            this.dgvcItemName.ReadOnly = true;
            this.dgvcItemName.Width = 220;
            // 
            // dgvcBatchCode
            // 
            this.dgvcBatchCode.DataPropertyName = "BatchCode";
            this.dgvcBatchCode.HeaderText = "Batch";
            this.dgvcBatchCode.Name = "dgvcBatchCode";
            this.dgvcBatchCode.ReadOnly = true;
            this.dgvcBatchCode.Width = 90;
            // 
            // dgvcUnitCode
            // 
            this.dgvcUnitCode.DataPropertyName = "UnitCode";
            this.dgvcUnitCode.HeaderText = "Unit";
            this.dgvcUnitCode.Name = "dgvcUnitCode";
            this.dgvcUnitCode.ReadOnly = true;
            this.dgvcUnitCode.Width = 60;
            // 
            // dgvcMaxPrice
            // 
            this.dgvcMaxPrice.DataPropertyName = "MaxRetailPrice";
            this.dgvcMaxPrice.HeaderText = "MRP";
            this.dgvcMaxPrice.Name = "dgvcMaxPrice";
            this.dgvcMaxPrice.ReadOnly = true;
            this.dgvcMaxPrice.Width = 80;
            // 
            // dgvcSalesPrice
            // 
            this.dgvcSalesPrice.DataPropertyName = "UnitSalesPrice";
            this.dgvcSalesPrice.HeaderText = "Price";
            this.dgvcSalesPrice.Name = "dgvcSalesPrice";
            this.dgvcSalesPrice.ReadOnly = true;
            this.dgvcSalesPrice.Width = 80;
            // 
            // dgvcCurrentStock
            // 
            this.dgvcCurrentStock.DataPropertyName = "CurrentStock";
            this.dgvcCurrentStock.HeaderText = "Stock";
            this.dgvcCurrentStock.Name = "dgvcCurrentStock";
            this.dgvcCurrentStock.ReadOnly = true;
            this.dgvcCurrentStock.Width = 80;
            // 
            // dgvcItemNumber
            // 
            this.dgvcItemNumber.DataPropertyName = "ItemNumber";
            this.dgvcItemNumber.HeaderText = "ItemNumber";
            this.dgvcItemNumber.Name = "dgvcItemNumber";
            this.dgvcItemNumber.ReadOnly = true;
            this.dgvcItemNumber.Visible = false;
            // 
            // dgvcBatchNumber
            // 
            this.dgvcBatchNumber.DataPropertyName = "BatchNumber";
            this.dgvcBatchNumber.HeaderText = "BatchNumber";
            this.dgvcBatchNumber.Name = "dgvcBatchNumber";
            this.dgvcBatchNumber.ReadOnly = true;
            this.dgvcBatchNumber.Visible = false;
            // 
            // dgvcUnitNumber
            // 
            this.dgvcUnitNumber.DataPropertyName = "UnitNumber";
            this.dgvcUnitNumber.HeaderText = "UnitNumber";
            this.dgvcUnitNumber.Name = "dgvcUnitNumber";
            this.dgvcUnitNumber.ReadOnly = true;
            this.dgvcUnitNumber.Visible = false;
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.btnSave);
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(0, 270);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(770, 44);
            this.panFooter.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&OK";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(682, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSearchItemPlusPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(770, 314);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchItemPlusPrice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Item and Price";
            this.Load += new System.EventHandler(this.frmSearchItemPlusPrice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
