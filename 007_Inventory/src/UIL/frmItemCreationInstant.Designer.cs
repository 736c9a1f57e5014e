namespace Inventory.UIL
{
    partial class frmItemCreationInstant
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.ComboBox cboUnits;
        private System.Windows.Forms.ComboBox cboGSTRate;
        private System.Windows.Forms.Label lblTaxRate;
        private System.Windows.Forms.TextBox txtCostPrice;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.TextBox txtMaxPrice;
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
            this.cboUnits = new System.Windows.Forms.ComboBox();
            this.cboGSTRate = new System.Windows.Forms.ComboBox();
            this.txtCostPrice = new System.Windows.Forms.TextBox();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.txtMaxPrice = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            AddField("Item Name", this.txtItemName, 15);
            AddField("Item Code", this.txtItemCode, 49);
            AddField("Unit", this.cboUnits, 83);
            this.lblTaxRate = AddField("Tax %", this.cboGSTRate, 117);
            AddField("Cost Price", this.txtCostPrice, 151);
            AddField("Sales Price", this.txtRetailPrice, 185);
            AddField("MRP", this.txtMaxPrice, 219);
            this.cboUnits.DisplayMember = "NameColumn";
            this.cboUnits.ValueMember = "NumberColumn";
            this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            SetButton(this.btnSave, "&Save", 267, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnClose, "&Close", 354, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(450, 310);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemCreationInstant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Item";
            this.Load += new System.EventHandler(this.frmItemCreationInstant_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label AddField(string strCaption, System.Windows.Forms.Control ctlField, int intTop)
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
            return lblField;
        }

        private void SetButton(System.Windows.Forms.Button btnItem, string strText, int intLeft, System.EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 262);
            btnItem.Size = new System.Drawing.Size(82, 32);
            btnItem.TabIndex = this.Controls.Count;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            this.Controls.Add(btnItem);
        }
    }
}
