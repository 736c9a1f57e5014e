namespace Inventory.UIL
{
    partial class frmSettingsSheet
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
            this.pgdSettings = new System.Windows.Forms.PropertyGrid();
            this.dgvSettings = new System.Windows.Forms.DataGridView();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).BeginInit();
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
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(15, 56);
            this.lblSeries.Text = "Series";
            this.lblSeries.Name = "lblSeries";
            // 
            // cboSeries
            // 
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.Location = new System.Drawing.Point(120, 52);
            this.cboSeries.Size = new System.Drawing.Size(250, 27);
            this.cboSeries.TabIndex = 1;
            this.cboSeries.ValueMember = "NumberColumn";
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.SelectedIndexChanged += new System.EventHandler(this.cboSeries_SelectedIndexChanged);
            // 
            // pgdSettings
            // 
            this.pgdSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pgdSettings.Location = new System.Drawing.Point(15, 92);
            this.pgdSettings.Size = new System.Drawing.Size(460, 420);
            this.pgdSettings.TabIndex = 2;
            this.pgdSettings.ToolbarVisible = false;
            this.pgdSettings.Name = "pgdSettings";
            // 
            // dgvSettings
            // 
            this.dgvSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSettings.AutoGenerateColumns = false;
            this.dgvSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettings.Location = new System.Drawing.Point(15, 92);
            this.dgvSettings.Size = new System.Drawing.Size(460, 420);
            this.dgvSettings.TabIndex = 2;
            this.dgvSettings.Visible = false;
            this.dgvSettings.Name = "dgvSettings";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(210, 525);
            this.btnDelete.Size = new System.Drawing.Size(84, 30);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(300, 525);
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(390, 525);
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettingsSheet
            // 
            this.ClientSize = new System.Drawing.Size(490, 570);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeries);
            this.Controls.Add(this.pgdSettings);
            this.Controls.Add(this.dgvSettings);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmSettingsSheet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label lblTransType;
        protected System.Windows.Forms.ComboBox cboTransType;
        protected System.Windows.Forms.Label lblSeries;
        protected System.Windows.Forms.ComboBox cboSeries;
        protected System.Windows.Forms.PropertyGrid pgdSettings;
        protected System.Windows.Forms.DataGridView dgvSettings;
        protected System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
