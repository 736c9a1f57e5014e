namespace Inventory.UIL
{
    partial class frmItemFields
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TextBox txtItemName;
        protected System.Windows.Forms.Label lblMessage;
        protected System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        protected int intFieldLeft = 110;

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
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            AddField("Item Name", this.txtItemName, 15);
            this.txtItemName.ReadOnly = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, 185);
            this.lblMessage.Size = new System.Drawing.Size(420, 22);
            FormRows.SetButton(this, this.btnFind, "&Find", 180, 215, new System.EventHandler(this.btnFind_Click));
            FormRows.SetButton(this, this.btnSave, "&Save", 267, 215, new System.EventHandler(this.btnSave_Click));
            FormRows.SetButton(this, this.btnClose, "&Close", 354, 215, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(450, 260);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemFields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A caption with its field on the row at intTop (the rows are 34 apart).
        /// </summary>
        protected void AddField(string strCaption, System.Windows.Forms.Control ctlField, int intTop)
        {
            FormRows.AddField(this, strCaption, ctlField, intTop, intFieldLeft);
            if (ctlField is System.Windows.Forms.TextBox)
            {
                ((System.Windows.Forms.TextBox)ctlField).MaxLength = 250;
            }
        }
    }
}
