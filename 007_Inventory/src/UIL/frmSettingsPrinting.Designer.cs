namespace Inventory.UIL
{
    partial class frmSettingsPrinting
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(300, 525);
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
            this.btnCancel.Location = new System.Drawing.Point(390, 525);
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettingsPrinting
            // 
            this.ClientSize = new System.Drawing.Size(490, 570);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeries);
            this.Controls.Add(this.pgdSettings);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsPrinting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Settings";
            this.Load += new System.EventHandler(this.frmSettingsPrinting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cboSeries;
        private System.Windows.Forms.PropertyGrid pgdSettings;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
