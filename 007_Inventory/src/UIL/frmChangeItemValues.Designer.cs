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
            AddField("Listing", this.cboListing, 15);
            AddField("Group Type", this.cboGroupType, 49);
            AddField("Group", this.txtGroupElement, 83);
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
            SetButton(this.btnShow, "S&how", 519, new System.EventHandler(this.btnShow_Click));
            SetButton(this.btnSave, "&Save", 606, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnClose, "&Close", 693, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(790, 540);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Name = "frmChangeItemValues";
            this.Text = "Change Item Values";
            this.Load += new System.EventHandler(this.frmChangeItemValues_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddField(string strCaption, System.Windows.Forms.Control ctlField, int intTop)
        {
            System.Windows.Forms.Label lblField = new System.Windows.Forms.Label();
            lblField.AutoSize = true;
            lblField.Location = new System.Drawing.Point(15, intTop + 3);
            lblField.Text = strCaption;
            ctlField.Location = new System.Drawing.Point(110, intTop);
            ctlField.Size = new System.Drawing.Size(320, 27);
            ctlField.TabIndex = this.Controls.Count;
            this.Controls.Add(lblField);
            this.Controls.Add(ctlField);
        }

        private void SetButton(System.Windows.Forms.Button btnItem, string strText, int intLeft, System.EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 492);
            btnItem.Size = new System.Drawing.Size(82, 32);
            btnItem.TabIndex = this.Controls.Count;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            this.Controls.Add(btnItem);
        }
    }
}
