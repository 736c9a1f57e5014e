namespace Inventory.UIL
{
    partial class frmSettingsColumns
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
            this.lblColumnType = new System.Windows.Forms.Label();
            this.cboColumnType = new System.Windows.Forms.ComboBox();
            this.dgvColumns = new System.Windows.Forms.DataGridView();
            this.ColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueViewCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueViewWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumnFocus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumnLocked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTransType
            // 
            this.lblTransType.AutoSize = true;
            this.lblTransType.Location = new System.Drawing.Point(15, 18);
            this.lblTransType.Text = "Transaction";
            this.lblTransType.Name = "lblTransType";
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.Location = new System.Drawing.Point(120, 14);
            this.cboTransType.Size = new System.Drawing.Size(250, 27);
            this.cboTransType.TabIndex = 0;
            this.cboTransType.ValueMember = "NumberColumn";
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.SelectedIndexChanged += new System.EventHandler(this.cboTransType_SelectedIndexChanged);
            // 
            // lblColumnType
            // 
            this.lblColumnType.AutoSize = true;
            this.lblColumnType.Location = new System.Drawing.Point(15, 56);
            this.lblColumnType.Text = "Columns";
            this.lblColumnType.Name = "lblColumnType";
            // 
            // cboColumnType
            // 
            this.cboColumnType.DisplayMember = "NameColumn";
            this.cboColumnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnType.Location = new System.Drawing.Point(120, 52);
            this.cboColumnType.Size = new System.Drawing.Size(250, 27);
            this.cboColumnType.TabIndex = 1;
            this.cboColumnType.ValueMember = "NumberColumn";
            this.cboColumnType.Name = "cboColumnType";
            this.cboColumnType.SelectedIndexChanged += new System.EventHandler(this.cboColumnType_SelectedIndexChanged);
            // 
            // dgvColumns
            // 
            this.dgvColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColumnNumber, this.ColumnName, this.ColumnRemarks, this.ValueViewCaption, this.ValueViewWidth, this.ValueColumnFocus, this.ValueColumnLocked });
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AllowUserToDeleteRows = false;
            this.dgvColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvColumns.AutoGenerateColumns = false;
            this.dgvColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumns.Location = new System.Drawing.Point(15, 92);
            this.dgvColumns.Size = new System.Drawing.Size(850, 420);
            this.dgvColumns.TabIndex = 2;
            this.dgvColumns.RowHeadersVisible = false;
            this.dgvColumns.Name = "dgvColumns";
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.DataPropertyName = "ColumnNumber";
            this.ColumnNumber.HeaderText = "No";
            this.ColumnNumber.Width = 50;
            this.ColumnNumber.ReadOnly = true;
            this.ColumnNumber.Name = "ColumnNumber";
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "ColumnName";
            this.ColumnName.HeaderText = "Column";
            this.ColumnName.Width = 160;
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Name = "ColumnName";
            // 
            // ColumnRemarks
            // 
            this.ColumnRemarks.DataPropertyName = "ColumnRemarks";
            this.ColumnRemarks.HeaderText = "Remarks";
            this.ColumnRemarks.Width = 180;
            this.ColumnRemarks.ReadOnly = true;
            this.ColumnRemarks.Name = "ColumnRemarks";
            // 
            // ValueViewCaption
            // 
            this.ValueViewCaption.DataPropertyName = "ValueViewCaption";
            this.ValueViewCaption.HeaderText = "Caption";
            this.ValueViewCaption.Width = 160;
            this.ValueViewCaption.Name = "ValueViewCaption";
            // 
            // ValueViewWidth
            // 
            this.ValueViewWidth.DataPropertyName = "ValueViewWidth";
            this.ValueViewWidth.HeaderText = "Width";
            this.ValueViewWidth.Width = 70;
            this.ValueViewWidth.Name = "ValueViewWidth";
            // 
            // ValueColumnFocus
            // 
            this.ValueColumnFocus.DataPropertyName = "ValueColumnFocus";
            this.ValueColumnFocus.HeaderText = "Focus (1/0)";
            this.ValueColumnFocus.Width = 90;
            this.ValueColumnFocus.Name = "ValueColumnFocus";
            // 
            // ValueColumnLocked
            // 
            this.ValueColumnLocked.DataPropertyName = "ValueColumnLocked";
            this.ValueColumnLocked.HeaderText = "Locked (1/0)";
            this.ValueColumnLocked.Width = 90;
            this.ValueColumnLocked.Name = "ValueColumnLocked";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(690, 525);
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(780, 525);
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettingsColumns
            // 
            this.ClientSize = new System.Drawing.Size(880, 570);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.lblColumnType);
            this.Controls.Add(this.cboColumnType);
            this.Controls.Add(this.dgvColumns);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsColumns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Column Settings";
            this.Load += new System.EventHandler(this.frmSettingsColumns_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.Label lblColumnType;
        private System.Windows.Forms.ComboBox cboColumnType;
        private System.Windows.Forms.DataGridView dgvColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueViewCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueViewWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumnFocus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumnLocked;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
