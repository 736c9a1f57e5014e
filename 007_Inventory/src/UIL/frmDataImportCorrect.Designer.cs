namespace Inventory.UIL
{
    partial class frmDataImportCorrect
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.optValidCode = new UserControls.UIL.RadioControl();
            this.optHSNTax = new UserControls.UIL.RadioControl();
            this.optValidName = new UserControls.UIL.RadioControl();
            this.dgcSummary = new UserControls.UIL.DataGridControl();
            this.dgvSumSlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumMerge = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvSumShow = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgcValidItems = new UserControls.UIL.DataGridControl();
            this.dgvSlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSave = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvKeyNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcValidItems)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp,
            this.tspbStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 534);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(1121, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslLabel
            // 
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(500, 17);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslHelp
            // 
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(150, 17);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspbStatus
            // 
            this.tspbStatus.Name = "tspbStatus";
            this.tspbStatus.Size = new System.Drawing.Size(100, 16);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.dgcSummary);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgcValidItems);
            this.splitContainer1.Size = new System.Drawing.Size(1121, 534);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnMerge);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.optValidCode);
            this.panel1.Controls.Add(this.optHSNTax);
            this.panel1.Controls.Add(this.optValidName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 150);
            this.panel1.TabIndex = 0;
            // 
            // btnMerge
            // 
            this.btnMerge.Enabled = false;
            this.btnMerge.Location = new System.Drawing.Point(250, 52);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(100, 30);
            this.btnMerge.TabIndex = 4;
            this.btnMerge.Text = "Merge All";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Location = new System.Drawing.Point(250, 16);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 30);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // optValidCode
            // 
            this.optValidCode.AutoSize = true;
            this.optValidCode.Location = new System.Drawing.Point(20, 20);
            this.optValidCode.Name = "optValidCode";
            this.optValidCode.Size = new System.Drawing.Size(138, 23);
            this.optValidCode.TabIndex = 0;
            this.optValidCode.Text = "Code Duplication";
            this.optValidCode.UseVisualStyleBackColor = true;
            this.optValidCode.CheckedChanged += new System.EventHandler(this.optValidCode_CheckedChanged);
            // 
            // optHSNTax
            // 
            this.optHSNTax.AutoSize = true;
            this.optHSNTax.Location = new System.Drawing.Point(20, 100);
            this.optHSNTax.Name = "optHSNTax";
            this.optHSNTax.Size = new System.Drawing.Size(176, 23);
            this.optHSNTax.TabIndex = 2;
            this.optHSNTax.Text = "HSN With Different Tax";
            this.optHSNTax.UseVisualStyleBackColor = true;
            this.optHSNTax.CheckedChanged += new System.EventHandler(this.optValidCode_CheckedChanged);
            // 
            // optValidName
            // 
            this.optValidName.AutoSize = true;
            this.optValidName.Location = new System.Drawing.Point(20, 60);
            this.optValidName.Name = "optValidName";
            this.optValidName.Size = new System.Drawing.Size(143, 23);
            this.optValidName.TabIndex = 1;
            this.optValidName.Text = "Name Duplication";
            this.optValidName.UseVisualStyleBackColor = true;
            this.optValidName.CheckedChanged += new System.EventHandler(this.optValidCode_CheckedChanged);
            // 
            // dgcSummary
            // 
            this.dgcSummary.AllowUserToAddRows = false;
            this.dgcSummary.AllowUserToDeleteRows = false;
            this.dgcSummary.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgcSummary.CellNewValue = null;
            this.dgcSummary.CellOldValue = null;
            this.dgcSummary.CellValidColumn = 0;
            this.dgcSummary.CellValidResult = false;
            this.dgcSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvSumSlNumber,
            this.dgvSumCode,
            this.dgvSumCount,
            this.dgvSumMerge,
            this.dgvSumShow});
            this.dgcSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgcSummary.GridColumns = null;
            this.dgcSummary.Location = new System.Drawing.Point(0, 150);
            this.dgcSummary.LookupCancel = false;
            this.dgcSummary.LookupValidation = 0;
            this.dgcSummary.MultiSelect = false;
            this.dgcSummary.Name = "dgcSummary";
            this.dgcSummary.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgcSummary.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgcSummary.RowValueChanged = false;
            this.dgcSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgcSummary.Size = new System.Drawing.Size(380, 384);
            this.dgcSummary.TabIndex = 1;
            this.dgcSummary.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcSummary_CellContentClick);
            this.dgcSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcSummary_CellDoubleClick);
            // 
            // dgvSumSlNumber
            // 
            this.dgvSumSlNumber.DataPropertyName = "SlNo";
            this.dgvSumSlNumber.HeaderText = "SlNo";
            this.dgvSumSlNumber.Name = "dgvSumSlNumber";
            this.dgvSumSlNumber.ReadOnly = true;
            this.dgvSumSlNumber.Width = 50;
            // 
            // dgvSumCode
            // 
            this.dgvSumCode.DataPropertyName = "ItemCode";
            this.dgvSumCode.HeaderText = "Value";
            this.dgvSumCode.Name = "dgvSumCode";
            this.dgvSumCode.ReadOnly = true;
            // 
            // dgvSumCount
            // 
            this.dgvSumCount.DataPropertyName = "ItemCount";
            this.dgvSumCount.HeaderText = "Result";
            this.dgvSumCount.Name = "dgvSumCount";
            this.dgvSumCount.ReadOnly = true;
            // 
            // dgvSumMerge
            // 
            this.dgvSumMerge.DataPropertyName = "ItemMerge";
            this.dgvSumMerge.HeaderText = "Merge";
            this.dgvSumMerge.Name = "dgvSumMerge";
            this.dgvSumMerge.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSumMerge.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvSumMerge.Width = 60;
            // 
            // dgvSumShow
            // 
            this.dgvSumShow.DataPropertyName = "ItemShow";
            this.dgvSumShow.HeaderText = "Show";
            this.dgvSumShow.Name = "dgvSumShow";
            this.dgvSumShow.Width = 60;
            // 
            // dgcValidItems
            // 
            this.dgcValidItems.AllowUserToAddRows = false;
            this.dgcValidItems.AllowUserToDeleteRows = false;
            this.dgcValidItems.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgcValidItems.CellNewValue = null;
            this.dgcValidItems.CellOldValue = null;
            this.dgcValidItems.CellValidColumn = 0;
            this.dgcValidItems.CellValidResult = false;
            this.dgcValidItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcValidItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvSlNumber,
            this.dgvCode,
            this.dgvName,
            this.dgvValue,
            this.ItemPrice,
            this.ItemCost,
            this.dgvSave,
            this.dgvDelete,
            this.dgvKeyNumber});
            this.dgcValidItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgcValidItems.GridColumns = null;
            this.dgcValidItems.Location = new System.Drawing.Point(0, 0);
            this.dgcValidItems.LookupCancel = false;
            this.dgcValidItems.LookupValidation = 0;
            this.dgcValidItems.Name = "dgcValidItems";
            this.dgcValidItems.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgcValidItems.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgcValidItems.RowValueChanged = false;
            this.dgcValidItems.Size = new System.Drawing.Size(737, 534);
            this.dgcValidItems.TabIndex = 0;
            this.dgcValidItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcValidItems_CellContentClick);
            // 
            // dgvSlNumber
            // 
            this.dgvSlNumber.DataPropertyName = "SlNo";
            this.dgvSlNumber.HeaderText = "SlNo";
            this.dgvSlNumber.Name = "dgvSlNumber";
            this.dgvSlNumber.ReadOnly = true;
            this.dgvSlNumber.Width = 50;
            // 
            // dgvCode
            // 
            this.dgvCode.DataPropertyName = "ItemCode";
            this.dgvCode.HeaderText = "Code";
            this.dgvCode.Name = "dgvCode";
            this.dgvCode.ReadOnly = true;
            this.dgvCode.Width = 150;
            // 
            // dgvName
            // 
            this.dgvName.DataPropertyName = "ItemName";
            this.dgvName.HeaderText = "Name";
            this.dgvName.Name = "dgvName";
            this.dgvName.ReadOnly = true;
            this.dgvName.Width = 200;
            // 
            // dgvValue
            // 
            this.dgvValue.DataPropertyName = "ItemValue";
            this.dgvValue.HeaderText = "Value";
            this.dgvValue.Name = "dgvValue";
            this.dgvValue.Width = 150;
            // 
            // ItemPrice
            // 
            this.ItemPrice.DataPropertyName = "ItemPrice";
            this.ItemPrice.HeaderText = "Price";
            this.ItemPrice.Name = "ItemPrice";
            // 
            // ItemCost
            // 
            this.ItemCost.DataPropertyName = "ItemCost";
            this.ItemCost.HeaderText = "Cost";
            this.ItemCost.Name = "ItemCost";
            // 
            // dgvSave
            // 
            this.dgvSave.DataPropertyName = "ItemSave";
            this.dgvSave.HeaderText = "Save";
            this.dgvSave.Name = "dgvSave";
            this.dgvSave.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSave.Width = 60;
            // 
            // dgvDelete
            // 
            this.dgvDelete.DataPropertyName = "ItemDelete";
            this.dgvDelete.HeaderText = "Delete";
            this.dgvDelete.Name = "dgvDelete";
            this.dgvDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDelete.Width = 60;
            // 
            // dgvKeyNumber
            // 
            this.dgvKeyNumber.DataPropertyName = "KeyNumber";
            this.dgvKeyNumber.HeaderText = "KeyNumber";
            this.dgvKeyNumber.Name = "dgvKeyNumber";
            this.dgvKeyNumber.ReadOnly = true;
            this.dgvKeyNumber.Visible = false;
            this.dgvKeyNumber.Width = 10;
            // 
            // frmDataImportCorrect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1121, 556);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDataImportCorrect";
            this.Text = "Data Import Correction";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDataImportCorrect_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcValidItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private System.Windows.Forms.ToolStripProgressBar tspbStatus;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UIL.DataGridControl dgcSummary;
        private UserControls.UIL.DataGridControl dgcValidItems;
        private UserControls.UIL.RadioControl optHSNTax;
        private UserControls.UIL.RadioControl optValidName;
        private UserControls.UIL.RadioControl optValidCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumSlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumCount;
        private System.Windows.Forms.DataGridViewButtonColumn dgvSumMerge;
        private System.Windows.Forms.DataGridViewButtonColumn dgvSumShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCost;
        private System.Windows.Forms.DataGridViewButtonColumn dgvSave;
        private System.Windows.Forms.DataGridViewButtonColumn dgvDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvKeyNumber;
        private System.Windows.Forms.Button btnMerge;

    }
}
