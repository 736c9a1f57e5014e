namespace Inventory.UIL
{
    partial class frmBatchGrouping
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtBatchCode;
        private System.Windows.Forms.TextBox txtBatchName;
        private System.Windows.Forms.ComboBox cboPriceGroup;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnOK;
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
            this.txtBatchCode = new System.Windows.Forms.TextBox();
            this.txtBatchName = new System.Windows.Forms.TextBox();
            this.cboPriceGroup = new System.Windows.Forms.ComboBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            FormRows.AddField(this, "Batch Code", this.txtBatchCode, 15, 125);
            FormRows.AddField(this, "Batch Name", this.txtBatchName, 49, 125);
            FormRows.AddField(this, "Price Group", this.cboPriceGroup, 83, 125);
            this.txtBatchCode.ReadOnly = true;
            this.txtBatchName.ReadOnly = true;
            this.cboPriceGroup.DisplayMember = "NameColumn";
            this.cboPriceGroup.ValueMember = "NumberColumn";
            this.cboPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            FormRows.SetButton(this, this.btnFind, "&Find", 180, 130, new System.EventHandler(this.btnFind_Click));
            FormRows.SetButton(this, this.btnOK, "&OK", 267, 130, new System.EventHandler(this.btnOK_Click));
            FormRows.SetButton(this, this.btnClose, "&Close", 354, 130, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(450, 180);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchGrouping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Batch Price Group";
            this.Load += new System.EventHandler(this.frmBatchGrouping_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
