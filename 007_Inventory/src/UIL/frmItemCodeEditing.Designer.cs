namespace Inventory.UIL
{
    partial class frmItemCodeEditing
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.TextBox txtEANCode;
        private System.Windows.Forms.TextBox txtPLUCode;
        private System.Windows.Forms.Label lblMessage;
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
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.txtEANCode = new System.Windows.Forms.TextBox();
            this.txtPLUCode = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            AddField("Item Name", this.txtItemName, 15);
            this.txtItemName.ReadOnly = true;
            AddField("Item Code", this.txtItemCode, 49);
            AddField("Bar Code", this.txtBarCode, 83);
            AddField("EAN Code", this.txtEANCode, 117);
            AddField("PLU Code", this.txtPLUCode, 151);
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, 185);
            this.lblMessage.Size = new System.Drawing.Size(420, 22);
            SetButton(this.btnFind, "&Find", 180, new System.EventHandler(this.btnFind_Click));
            SetButton(this.btnSave, "&Save", 267, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnClose, "&Close", 354, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(450, 260);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemCodeEditing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Item Codes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddField(string strCaption, System.Windows.Forms.TextBox txtField, int intTop)
        {
            System.Windows.Forms.Label lblField = new System.Windows.Forms.Label();
            lblField.AutoSize = true;
            lblField.Location = new System.Drawing.Point(15, intTop + 3);
            lblField.Text = strCaption;
            txtField.Location = new System.Drawing.Point(110, intTop);
            txtField.MaxLength = 250;
            txtField.Size = new System.Drawing.Size(320, 27);
            txtField.TabIndex = this.Controls.Count;
            this.Controls.Add(lblField);
            this.Controls.Add(txtField);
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
