namespace Inventory.UIL
{
    partial class frmGroupTypeGrouping
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboGroupType;
        private MasterTools.UIL.TextMaster txtGroupElement;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.DataGridView dgvBatches;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnSave;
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
            this.cboGroupType = new System.Windows.Forms.ComboBox();
            this.txtGroupElement = new MasterTools.UIL.TextMaster();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.dgvBatches = new System.Windows.Forms.DataGridView();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatches)).BeginInit();
            this.SuspendLayout();
            FormRows.AddField(this, "Group Type", this.cboGroupType, 15, 110);
            FormRows.AddField(this, "Group", this.txtGroupElement, 49, 110);
            FormRows.AddField(this, "Item", this.txtItemName, 83, 110);
            this.cboGroupType.DisplayMember = "NameColumn";
            this.cboGroupType.ValueMember = "NumberColumn";
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            this.txtGroupElement.CreateButton = false;
            this.txtItemName.ReadOnly = true;
            this.dgvBatches.AutoGenerateColumns = false;
            this.dgvBatches.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "GroupItem", DataPropertyName = "GroupItem", HeaderText = "Group", TrueValue = "1", FalseValue = "0", FillWeight = 20 });
            this.dgvBatches.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "BatchCode", DataPropertyName = "BatchCode", HeaderText = "Batch Code", ReadOnly = true });
            this.dgvBatches.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "BatchName", DataPropertyName = "BatchName", HeaderText = "Batch Name", ReadOnly = true });
            this.dgvBatches.AllowUserToAddRows = false;
            this.dgvBatches.AllowUserToDeleteRows = false;
            this.dgvBatches.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBatches.Location = new System.Drawing.Point(15, 120);
            this.dgvBatches.Size = new System.Drawing.Size(560, 260);
            this.dgvBatches.TabIndex = this.Controls.Count;
            this.Controls.Add(this.dgvBatches);
            FormRows.SetButton(this, this.btnFind, "&Find", 319, 392, new System.EventHandler(this.btnFind_Click));
            FormRows.SetButton(this, this.btnSave, "&Save", 406, 392, new System.EventHandler(this.btnSave_Click));
            FormRows.SetButton(this, this.btnClose, "&Close", 493, 392, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(590, 440);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Name = "frmGroupTypeGrouping";
            this.Text = "Batch Grouping";
            this.Load += new System.EventHandler(this.frmGroupTypeGrouping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatches)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
