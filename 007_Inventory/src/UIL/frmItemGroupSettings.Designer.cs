namespace Inventory.UIL
{
    partial class frmItemGroupSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboItemGroup;
        private System.Windows.Forms.TextBox txtTotalSales;
        private System.Windows.Forms.TextBox txtIncentive;
        private System.Windows.Forms.TextBox txtCommission;
        private System.Windows.Forms.DataGridView dgvSlabs;
        private System.Windows.Forms.ComboBox cboSetting;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRemove;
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
            this.cboItemGroup = new System.Windows.Forms.ComboBox();
            this.txtTotalSales = new System.Windows.Forms.TextBox();
            this.txtIncentive = new System.Windows.Forms.TextBox();
            this.txtCommission = new System.Windows.Forms.TextBox();
            this.dgvSlabs = new System.Windows.Forms.DataGridView();
            this.cboSetting = new System.Windows.Forms.ComboBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlabs)).BeginInit();
            this.SuspendLayout();
            FormRows.AddField(this, "Item Group", this.cboItemGroup, 15, 125);
            FormRows.AddField(this, "Sales Target", this.txtTotalSales, 49, 125);
            FormRows.AddField(this, "Incentive", this.txtIncentive, 83, 125);
            FormRows.AddField(this, "Commission", this.txtCommission, 117, 125);
            this.cboItemGroup.DisplayMember = "NameColumn";
            this.cboItemGroup.ValueMember = "NumberColumn";
            this.cboItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemGroup.SelectedIndexChanged += new System.EventHandler(this.cboItemGroup_SelectedIndexChanged);
            this.dgvSlabs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSlabs.Location = new System.Drawing.Point(15, 152);
            this.dgvSlabs.Size = new System.Drawing.Size(560, 180);
            this.dgvSlabs.TabIndex = this.Controls.Count;
            this.Controls.Add(this.dgvSlabs);
            FormRows.AddField(this, "Item Setting", this.cboSetting, 344, 125);
            this.cboSetting.DisplayMember = "NameColumn";
            this.cboSetting.ValueMember = "NumberColumn";
            this.cboSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSetting.Size = new System.Drawing.Size(250, 27);
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(385, 346);
            this.chkEnable.Text = "Enable";
            this.Controls.Add(this.chkEnable);
            FormRows.SetButton(this, this.btnApply, "&Apply", 493, 342, new System.EventHandler(this.btnApply_Click));
            FormRows.SetButton(this, this.btnSave, "&Save", 319, 392, new System.EventHandler(this.btnSave_Click));
            FormRows.SetButton(this, this.btnRemove, "&Remove", 406, 392, new System.EventHandler(this.btnRemove_Click));
            FormRows.SetButton(this, this.btnClose, "&Close", 493, 392, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(590, 440);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemGroupSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Group Settings";
            this.Load += new System.EventHandler(this.frmItemGroupSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlabs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
