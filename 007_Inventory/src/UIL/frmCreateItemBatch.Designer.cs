namespace Inventory.UIL
{
    partial class frmCreateItemBatch
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.TextBox txtBatchCode;
        private System.Windows.Forms.TextBox txtBatchName;
        private System.Windows.Forms.TextBox txtExpiry;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnFindItem;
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
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtBatchCode = new System.Windows.Forms.TextBox();
            this.txtBatchName = new System.Windows.Forms.TextBox();
            this.txtExpiry = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnFindItem = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            AddField("Item", this.txtItemName, 15);
            this.txtItemName.ReadOnly = true;
            AddField("Batch Code", this.txtBatchCode, 49);
            AddField("Batch Name", this.txtBatchName, 83);
            AddField("Expiry (MM/YY)", this.txtExpiry, 117);
            AddField("Remarks", this.txtRemarks, 151);
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, 185);
            this.lblMessage.Size = new System.Drawing.Size(450, 22);
            this.Controls.Add(this.lblMessage);
            SetButton(this.btnFindItem, "Find &Item", 210, new System.EventHandler(this.btnFindItem_Click));
            SetButton(this.btnSave, "&Save", 297, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnClose, "&Close", 384, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateItemBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Item Batch";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddField(string strCaption, System.Windows.Forms.Control ctlField, int intTop)
        {
            System.Windows.Forms.Label lblField = new System.Windows.Forms.Label();
            lblField.AutoSize = true;
            lblField.Location = new System.Drawing.Point(15, intTop + 3);
            lblField.Text = strCaption;
            ctlField.Location = new System.Drawing.Point(140, intTop);
            ctlField.Size = new System.Drawing.Size(320, 27);
            ctlField.TabIndex = this.Controls.Count;
            this.Controls.Add(lblField);
            this.Controls.Add(ctlField);
        }

        private void SetButton(System.Windows.Forms.Button btnItem, string strText, int intLeft, System.EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 215);
            btnItem.Size = new System.Drawing.Size(82, 32);
            btnItem.TabIndex = this.Controls.Count;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            this.Controls.Add(btnItem);
        }
    }
}
