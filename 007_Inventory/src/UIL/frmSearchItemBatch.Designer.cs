namespace Inventory.UIL
{
    partial class frmSearchItemBatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvItemBatch = new System.Windows.Forms.DataGridView();
            this.dgvcSlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcExpiryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcMaxPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcItemNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBatchRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcItemExpiryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPriceGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLedgerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemBatch)).BeginInit();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblTitle);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(10, 10);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(714, 60);
            this.panHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(165, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Select Item Batch";
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnSave);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(10, 361);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(714, 60);
            this.panFooter.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(602, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(496, 18);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvItemBatch
            // 
            this.dgvItemBatch.AllowUserToAddRows = false;
            this.dgvItemBatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItemBatch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemBatch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemBatch.ColumnHeadersHeight = 27;
            this.dgvItemBatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcSlNumber,
            this.dgvcItemName,
            this.dgvcBatchCode,
            this.dgvcItemCode,
            this.dgvcExpiryDate,
            this.dgvcMaxPrice,
            this.dgvcBatchStock,
            this.dgvcBatchNumber,
            this.dgvcItemNumber,
            this.dgvcBatchName,
            this.dgvcBatchStatus,
            this.dgvcBatchRemarks,
            this.dgvcItemExpiryDate,
            this.dgvcPriceGroup,
            this.dgvcLedgerNumber});
            this.dgvItemBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemBatch.Location = new System.Drawing.Point(10, 70);
            this.dgvItemBatch.MultiSelect = false;
            this.dgvItemBatch.Name = "dgvItemBatch";
            this.dgvItemBatch.RowHeadersVisible = false;
            this.dgvItemBatch.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvItemBatch.RowTemplate.Height = 30;
            this.dgvItemBatch.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItemBatch.Size = new System.Drawing.Size(714, 291);
            this.dgvItemBatch.TabIndex = 1;
            this.dgvItemBatch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemUnits_CellDoubleClick);
            this.dgvItemBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvItemBatch_KeyDown);
            // 
            // dgvcSlNumber
            // 
            this.dgvcSlNumber.DataPropertyName = "SlNumber";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvcSlNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcSlNumber.HeaderText = "No";
            this.dgvcSlNumber.Name = "dgvcSlNumber";
            this.dgvcSlNumber.ReadOnly = true;
            this.dgvcSlNumber.Width = 40;
            // 
            // dgvcItemName
            // 
            this.dgvcItemName.DataPropertyName = "ItemName";
            this.dgvcItemName.HeaderText = "Item Name";
            this.dgvcItemName.Name = "dgvcItemName";
            this.dgvcItemName.ReadOnly = true;
            this.dgvcItemName.Width = 180;
            // 
            // dgvcBatchCode
            // 
            this.dgvcBatchCode.DataPropertyName = "BatchCode";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvcBatchCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcBatchCode.HeaderText = "Batch Code";
            this.dgvcBatchCode.Name = "dgvcBatchCode";
            this.dgvcBatchCode.ReadOnly = true;
            this.dgvcBatchCode.Width = 170;
            // 
            // dgvcItemCode
            // 
            this.dgvcItemCode.DataPropertyName = "ItemCode";
            this.dgvcItemCode.HeaderText = "Item Code";
            this.dgvcItemCode.Name = "dgvcItemCode";
            this.dgvcItemCode.ReadOnly = true;
            this.dgvcItemCode.Visible = false;
            // 
            // dgvcExpiryDate
            // 
            this.dgvcExpiryDate.DataPropertyName = "ExpiryDateInfo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvcExpiryDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcExpiryDate.HeaderText = "Expiry Date";
            this.dgvcExpiryDate.Name = "dgvcExpiryDate";
            this.dgvcExpiryDate.ReadOnly = true;
            // 
            // dgvcMaxPrice
            // 
            this.dgvcMaxPrice.DataPropertyName = "MaxRetailPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvcMaxPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcMaxPrice.HeaderText = "MRP";
            this.dgvcMaxPrice.Name = "dgvcMaxPrice";
            this.dgvcMaxPrice.ReadOnly = true;
            // 
            // dgvcBatchStock
            // 
            this.dgvcBatchStock.DataPropertyName = "CurrentStock";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcBatchStock.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcBatchStock.HeaderText = "Batch Stock";
            this.dgvcBatchStock.Name = "dgvcBatchStock";
            this.dgvcBatchStock.ReadOnly = true;
            // 
            // dgvcBatchNumber
            // 
            this.dgvcBatchNumber.DataPropertyName = "BatchNumber";
            this.dgvcBatchNumber.HeaderText = "BatchNumber";
            this.dgvcBatchNumber.Name = "dgvcBatchNumber";
            this.dgvcBatchNumber.ReadOnly = true;
            this.dgvcBatchNumber.Visible = false;
            // 
            // dgvcItemNumber
            // 
            this.dgvcItemNumber.DataPropertyName = "ItemNumber";
            this.dgvcItemNumber.HeaderText = "ItemNumber";
            this.dgvcItemNumber.Name = "dgvcItemNumber";
            this.dgvcItemNumber.ReadOnly = true;
            this.dgvcItemNumber.Visible = false;
            // 
            // dgvcBatchName
            // 
            this.dgvcBatchName.DataPropertyName = "BatchName";
            this.dgvcBatchName.HeaderText = "BatchName";
            this.dgvcBatchName.Name = "dgvcBatchName";
            this.dgvcBatchName.ReadOnly = true;
            this.dgvcBatchName.Visible = false;
            // 
            // dgvcBatchStatus
            // 
            this.dgvcBatchStatus.DataPropertyName = "BatchStatus";
            this.dgvcBatchStatus.HeaderText = "BatchStatus";
            this.dgvcBatchStatus.Name = "dgvcBatchStatus";
            this.dgvcBatchStatus.ReadOnly = true;
            this.dgvcBatchStatus.Visible = false;
            // 
            // dgvcBatchRemarks
            // 
            this.dgvcBatchRemarks.DataPropertyName = "BatchRemarks";
            this.dgvcBatchRemarks.HeaderText = "BatchRemarks";
            this.dgvcBatchRemarks.Name = "dgvcBatchRemarks";
            this.dgvcBatchRemarks.ReadOnly = true;
            this.dgvcBatchRemarks.Visible = false;
            // 
            // dgvcItemExpiryDate
            // 
            this.dgvcItemExpiryDate.DataPropertyName = "ItemExpiryDate";
            this.dgvcItemExpiryDate.HeaderText = "ItemExpiryDate";
            this.dgvcItemExpiryDate.Name = "dgvcItemExpiryDate";
            this.dgvcItemExpiryDate.ReadOnly = true;
            this.dgvcItemExpiryDate.Visible = false;
            // 
            // dgvcPriceGroup
            // 
            this.dgvcPriceGroup.DataPropertyName = "PriceGroupNumber";
            this.dgvcPriceGroup.HeaderText = "PriceGroupNumber";
            this.dgvcPriceGroup.Name = "dgvcPriceGroup";
            this.dgvcPriceGroup.ReadOnly = true;
            this.dgvcPriceGroup.Visible = false;
            // 
            // dgvcLedgerNumber
            // 
            this.dgvcLedgerNumber.DataPropertyName = "LedgerNumberSupplier";
            this.dgvcLedgerNumber.HeaderText = "LedgerNumberSupplier";
            this.dgvcLedgerNumber.Name = "dgvcLedgerNumber";
            this.dgvcLedgerNumber.ReadOnly = true;
            this.dgvcLedgerNumber.Visible = false;
            // 
            // frmSearchItemBatch
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 431);
            this.ControlBox = false;
            this.Controls.Add(this.dgvItemBatch);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchItemBatch";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Item Batch";
            this.Load += new System.EventHandler(this.frmSearchItemUnits_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemBatch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvItemBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcExpiryDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMaxPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBatchRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcItemExpiryDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPriceGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLedgerNumber;
    }
}
