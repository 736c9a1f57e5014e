namespace Inventory.UIL
{
    partial class frmSearchItemUnits
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcUnitCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBasicQuantity;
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
            this.dgvcUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcUnitCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBasicQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.lblTitle.Size = new System.Drawing.Size(460, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Select Item Unit";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgvcUnitName, this.dgvcUnitCode, this.dgvcBasicQuantity, this.dgvcUnitNumber});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(0, 30);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.Size = new System.Drawing.Size(460, 240);
            this.dgvMain.TabIndex = 1;
            this.dgvMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellDoubleClick);
            this.dgvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMain_KeyDown);
            // 
            // dgvcUnitName
            // 
            this.dgvcUnitName.DataPropertyName = "NameColumn";
            this.dgvcUnitName.HeaderText = "Unit";
            this.dgvcUnitName.Name = "dgvcUnitName";
            this.dgvcUnitName.ReadOnly = true;
            this.dgvcUnitName.Width = 200;
            // 
            // dgvcUnitCode
            // 
            this.dgvcUnitCode.DataPropertyName = "CodeColumn";
            this.dgvcUnitCode.HeaderText = "Code";
            this.dgvcUnitCode.Name = "dgvcUnitCode";
            this.dgvcUnitCode.ReadOnly = true;
            this.dgvcUnitCode.Width = 100;
            // 
            // dgvcBasicQuantity
            // 
            this.dgvcBasicQuantity.DataPropertyName = "BasicQuantity";
            this.dgvcBasicQuantity.HeaderText = "Quantity";
            this.dgvcBasicQuantity.Name = "dgvcBasicQuantity";
            this.dgvcBasicQuantity.ReadOnly = true;
            this.dgvcBasicQuantity.Width = 100;
            // 
            // dgvcUnitNumber
            // 
            this.dgvcUnitNumber.DataPropertyName = "NumberColumn";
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
            this.panFooter.Size = new System.Drawing.Size(460, 44);
            this.panFooter.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&OK";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(372, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSearchItemUnits
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 314);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchItemUnits";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Item Unit";
            this.Load += new System.EventHandler(this.frmSearchItemUnits_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
