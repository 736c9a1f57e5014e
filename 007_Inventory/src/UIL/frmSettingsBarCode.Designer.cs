namespace Inventory.UIL
{
    partial class frmSettingsBarCode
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
            this.dgvDesigns = new System.Windows.Forms.DataGridView();
            this.NumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgdDesign = new System.Windows.Forms.PropertyGrid();
            this.lblPrintTextDesign = new System.Windows.Forms.Label();
            this.txtPrintTextDesign = new System.Windows.Forms.TextBox();
            this.lblTokens = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesigns)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDesigns
            // 
            this.dgvDesigns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.NumberColumn, this.NameColumn });
            this.dgvDesigns.AllowUserToAddRows = false;
            this.dgvDesigns.AllowUserToDeleteRows = false;
            this.dgvDesigns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvDesigns.AutoGenerateColumns = false;
            this.dgvDesigns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDesigns.Location = new System.Drawing.Point(15, 15);
            this.dgvDesigns.Size = new System.Drawing.Size(280, 497);
            this.dgvDesigns.TabIndex = 0;
            this.dgvDesigns.ReadOnly = true;
            this.dgvDesigns.RowHeadersVisible = false;
            this.dgvDesigns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDesigns.Name = "dgvDesigns";
            this.dgvDesigns.SelectionChanged += new System.EventHandler(this.dgvDesigns_SelectionChanged);
            // 
            // NumberColumn
            // 
            this.NumberColumn.DataPropertyName = "NumberColumn";
            this.NumberColumn.HeaderText = "No";
            this.NumberColumn.Width = 50;
            this.NumberColumn.ReadOnly = true;
            this.NumberColumn.Name = "NumberColumn";
            // 
            // NameColumn
            // 
            this.NameColumn.DataPropertyName = "NameColumn";
            this.NameColumn.HeaderText = "Design";
            this.NameColumn.Width = 200;
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Name = "NameColumn";
            // 
            // pgdDesign
            // 
            this.pgdDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pgdDesign.Location = new System.Drawing.Point(305, 15);
            this.pgdDesign.Size = new System.Drawing.Size(420, 280);
            this.pgdDesign.TabIndex = 1;
            this.pgdDesign.ToolbarVisible = false;
            this.pgdDesign.Name = "pgdDesign";
            // 
            // lblPrintTextDesign
            // 
            this.lblPrintTextDesign.AutoSize = true;
            this.lblPrintTextDesign.Location = new System.Drawing.Point(305, 304);
            this.lblPrintTextDesign.Text = "Print design (text sent to the label printer)";
            this.lblPrintTextDesign.Name = "lblPrintTextDesign";
            // 
            // txtPrintTextDesign
            // 
            this.txtPrintTextDesign.Location = new System.Drawing.Point(305, 330);
            this.txtPrintTextDesign.TabIndex = 2;
            this.txtPrintTextDesign.Multiline = true;
            this.txtPrintTextDesign.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPrintTextDesign.WordWrap = false;
            this.txtPrintTextDesign.AcceptsReturn = true;
            this.txtPrintTextDesign.Size = new System.Drawing.Size(420, 150);
            this.txtPrintTextDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrintTextDesign.Name = "txtPrintTextDesign";
            // 
            // lblTokens
            // 
            this.lblTokens.AutoSize = false;
            this.lblTokens.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblTokens.Location = new System.Drawing.Point(305, 484);
            this.lblTokens.Size = new System.Drawing.Size(420, 34);
            this.lblTokens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTokens.Text = "<<itemcode>> <<itemname>> <<barcode>> <<printname>> <<maxprice>> <<salesprice>> <<unitname>> <<packeddate>> <<expirydate>> <<packcode>> <<printcode>> <<remarks>> <<description>> <<quantity>> <<rowcount>>";
            this.lblTokens.Name = "lblTokens";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(365, 525);
            this.btnNew.Size = new System.Drawing.Size(84, 30);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(455, 525);
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(545, 525);
            this.btnDelete.Size = new System.Drawing.Size(84, 30);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(635, 525);
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettingsBarCode
            // 
            this.ClientSize = new System.Drawing.Size(740, 570);
            this.Controls.Add(this.dgvDesigns);
            this.Controls.Add(this.pgdDesign);
            this.Controls.Add(this.lblPrintTextDesign);
            this.Controls.Add(this.txtPrintTextDesign);
            this.Controls.Add(this.lblTokens);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettingsBarCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bar Code Settings";
            this.Load += new System.EventHandler(this.frmSettingsBarCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesigns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDesigns;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.PropertyGrid pgdDesign;
        private System.Windows.Forms.Label lblPrintTextDesign;
        private System.Windows.Forms.TextBox txtPrintTextDesign;
        private System.Windows.Forms.Label lblTokens;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
    }
}
