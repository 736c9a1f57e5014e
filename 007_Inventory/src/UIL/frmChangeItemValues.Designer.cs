namespace Inventory.UIL
{
    partial class frmChangeItemValues
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboListing;
        private System.Windows.Forms.ComboBox cboGroupType;
        private MasterTools.UIL.TextMaster txtGroupElement;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.Button btnShow;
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
            this.cboListing = new System.Windows.Forms.ComboBox();
            this.cboGroupType = new System.Windows.Forms.ComboBox();
            this.txtGroupElement = new MasterTools.UIL.TextMaster();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();
            FormRows.AddField(this, "Listing", this.cboListing, 15, 110);
            FormRows.AddField(this, "Group Type", this.cboGroupType, 49, 110);
            FormRows.AddField(this, "Group", this.txtGroupElement, 83, 110);
            this.cboListing.DisplayMember = "NameColumn";
            this.cboListing.ValueMember = "NumberColumn";
            this.cboListing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.DisplayMember = "NameColumn";
            this.cboGroupType.ValueMember = "NumberColumn";
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            this.txtGroupElement.CreateButton = false;
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItems.Location = new System.Drawing.Point(15, 120);
            this.dgvItems.Size = new System.Drawing.Size(760, 360);
            this.dgvItems.TabIndex = this.Controls.Count;
            this.dgvItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItems_CellValueChanged);
            this.Controls.Add(this.dgvItems);
            FormRows.SetButton(this, this.btnShow, "S&how", 519, 492, new System.EventHandler(this.btnShow_Click));
            FormRows.SetButton(this, this.btnSave, "&Save", 606, 492, new System.EventHandler(this.btnSave_Click));
            FormRows.SetButton(this, this.btnClose, "&Close", 693, 492, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(790, 540);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Name = "frmChangeItemValues";
            this.Text = "Change Item Values";
            this.Load += new System.EventHandler(this.frmChangeItemValues_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
