namespace SQLDBAccess.UIL
{
    partial class frmDatabasePreview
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
            this.lblTableType = new System.Windows.Forms.Label();
            this.cboTableTypes = new System.Windows.Forms.ComboBox();
            this.lstTables = new System.Windows.Forms.ListBox();
            this.lblRecords = new System.Windows.Forms.Label();
            this.dgvPreview = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Database Preview";
            // 
            // lblTableType
            // 
            this.lblTableType.Location = new System.Drawing.Point(15, 70);
            this.lblTableType.Name = "lblTableType";
            this.lblTableType.TabIndex = 1;
            this.lblTableType.AutoSize = true;
            this.lblTableType.Text = "Table Type";
            // 
            // cboTableTypes
            // 
            this.cboTableTypes.Location = new System.Drawing.Point(110, 66);
            this.cboTableTypes.Name = "cboTableTypes";
            this.cboTableTypes.Size = new System.Drawing.Size(200, 27);
            this.cboTableTypes.TabIndex = 2;
            this.cboTableTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTableTypes.FormattingEnabled = true;
            this.cboTableTypes.SelectedIndexChanged += new System.EventHandler(this.cboTableTypes_SelectedIndexChanged);
            // 
            // lstTables
            // 
            this.lstTables.Location = new System.Drawing.Point(10, 102);
            this.lstTables.Name = "lstTables";
            this.lstTables.Size = new System.Drawing.Size(300, 346);
            this.lstTables.TabIndex = 3;
            this.lstTables.FormattingEnabled = true;
            this.lstTables.ItemHeight = 19;
            this.lstTables.SelectedIndexChanged += new System.EventHandler(this.lstTables_SelectedIndexChanged);
            // 
            // lblRecords
            // 
            this.lblRecords.Location = new System.Drawing.Point(320, 70);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.TabIndex = 4;
            this.lblRecords.AutoSize = true;
            this.lblRecords.Text = "";
            // 
            // dgvPreview
            // 
            this.dgvPreview.Location = new System.Drawing.Point(320, 102);
            this.dgvPreview.Name = "dgvPreview";
            this.dgvPreview.Size = new System.Drawing.Size(470, 346);
            this.dgvPreview.TabIndex = 5;
            this.dgvPreview.AllowUserToAddRows = false;
            this.dgvPreview.AllowUserToDeleteRows = false;
            this.dgvPreview.ReadOnly = true;
            this.dgvPreview.RowHeadersVisible = false;
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDatabasePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 518);
            this.Controls.Add(this.dgvPreview);
            this.Controls.Add(this.lblRecords);
            this.Controls.Add(this.lstTables);
            this.Controls.Add(this.cboTableTypes);
            this.Controls.Add(this.lblTableType);
            this.Name = "frmDatabasePreview";
            this.Text = "Database Preview";
            this.Load += new System.EventHandler(this.frmDatabasePreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTableType;
        private System.Windows.Forms.ComboBox cboTableTypes;
        private System.Windows.Forms.ListBox lstTables;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.DataGridView dgvPreview;
    }
}
