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
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTableType = new System.Windows.Forms.Label();
            this.cboTableTypes = new System.Windows.Forms.ComboBox();
            this.lstTables = new System.Windows.Forms.ListBox();
            this.lblRecords = new System.Windows.Forms.Label();
            this.dgvPreview = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblTitle);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(800, 58);
            this.panHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(13, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(774, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTitle.Text = "Database Preview";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 460);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 58);
            this.panel1.TabIndex = 6;
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(688, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDatabasePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 518);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvPreview);
            this.Controls.Add(this.lblRecords);
            this.Controls.Add(this.lstTables);
            this.Controls.Add(this.cboTableTypes);
            this.Controls.Add(this.lblTableType);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabasePreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Preview";
            this.Load += new System.EventHandler(this.frmDatabasePreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).EndInit();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTableType;
        private System.Windows.Forms.ComboBox cboTableTypes;
        private System.Windows.Forms.ListBox lstTables;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.DataGridView dgvPreview;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
    }
}
