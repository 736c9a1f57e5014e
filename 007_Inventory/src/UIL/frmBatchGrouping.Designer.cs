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
            AddField("Batch Code", this.txtBatchCode, 15);
            AddField("Batch Name", this.txtBatchName, 49);
            AddField("Price Group", this.cboPriceGroup, 83);
            this.txtBatchCode.ReadOnly = true;
            this.txtBatchName.ReadOnly = true;
            this.cboPriceGroup.DisplayMember = "NameColumn";
            this.cboPriceGroup.ValueMember = "NumberColumn";
            this.cboPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            SetButton(this.btnFind, "&Find", 180, new System.EventHandler(this.btnFind_Click));
            SetButton(this.btnOK, "&OK", 267, new System.EventHandler(this.btnOK_Click));
            SetButton(this.btnClose, "&Close", 354, new System.EventHandler(this.btnClose_Click));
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

        private void AddField(string strCaption, System.Windows.Forms.Control ctlField, int intTop)
        {
            System.Windows.Forms.Label lblField = new System.Windows.Forms.Label();
            lblField.AutoSize = true;
            lblField.Location = new System.Drawing.Point(15, intTop + 3);
            lblField.Text = strCaption;
            ctlField.Location = new System.Drawing.Point(125, intTop);
            ctlField.Size = new System.Drawing.Size(320, 27);
            ctlField.TabIndex = this.Controls.Count;
            this.Controls.Add(lblField);
            this.Controls.Add(ctlField);
        }

        private void SetButton(System.Windows.Forms.Button btnItem, string strText, int intLeft, System.EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 130);
            btnItem.Size = new System.Drawing.Size(82, 32);
            btnItem.TabIndex = this.Controls.Count;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            this.Controls.Add(btnItem);
        }
    }
}
