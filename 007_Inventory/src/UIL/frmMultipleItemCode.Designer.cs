namespace Inventory.UIL
{
    partial class frmMultipleItemCode
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.ComboBox cboItem;
        private System.Windows.Forms.DataGridView dgvCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemCode;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchNumber;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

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
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblItem = new System.Windows.Forms.Label();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.dgvCodes = new System.Windows.Forms.DataGridView();
            this.dgvcItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcBatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).BeginInit();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblItem);
            this.panHeader.Controls.Add(this.cboItem);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(484, 46);
            this.panHeader.TabIndex = 0;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(12, 14);
            this.lblItem.Name = "lblItem";
            this.lblItem.Text = "Item";
            // 
            // cboItem
            // 
            this.cboItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboItem.Location = new System.Drawing.Point(70, 10);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(400, 27);
            this.cboItem.TabIndex = 0;
            this.cboItem.SelectionChangeCommitted += new System.EventHandler(this.cboItem_SelectionChangeCommitted);
            // 
            // dgvCodes
            // 
            this.dgvCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcItemCode, this.dgvcUnit, this.dgvcBatchNumber});
            this.dgvCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCodes.Location = new System.Drawing.Point(0, 46);
            this.dgvCodes.Name = "dgvCodes";
            this.dgvCodes.Size = new System.Drawing.Size(484, 270);
            this.dgvCodes.TabIndex = 1;
            // 
            // dgvcItemCode
            // 
            this.dgvcItemCode.HeaderText = "Item Code";
            this.dgvcItemCode.Name = "dgvcItemCode";
            this.dgvcItemCode.Width = 220;
            // 
            // dgvcUnit
            // 
            this.dgvcUnit.HeaderText = "Unit";
            this.dgvcUnit.Name = "dgvcUnit";
            this.dgvcUnit.Width = 180;
            // 
            // dgvcBatchNumber
            // 
            this.dgvcBatchNumber.HeaderText = "BatchNumber";
            this.dgvcBatchNumber.Name = "dgvcBatchNumber";
            this.dgvcBatchNumber.Visible = false;
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.btnSave);
            this.panFooter.Controls.Add(this.btnClose);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(0, 316);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(484, 44);
            this.panFooter.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(314, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(395, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmMultipleItemCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 360);
            this.Controls.Add(this.dgvCodes);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Name = "frmMultipleItemCode";
            this.Text = "Multiple Item Code";
            this.Load += new System.EventHandler(this.frmMultipleItemCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).EndInit();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
