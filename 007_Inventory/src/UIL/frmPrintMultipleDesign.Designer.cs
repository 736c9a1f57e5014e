namespace Inventory.UIL
{
    partial class frmPrintMultipleDesign
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkMemberCopy;
        private System.Windows.Forms.ComboBox cboMemberDesign;
        private System.Windows.Forms.CheckBox chkDealerCopy;
        private System.Windows.Forms.ComboBox cboDealerDesign;
        private System.Windows.Forms.CheckBox chkSendMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.chkMemberCopy = new System.Windows.Forms.CheckBox();
            this.cboMemberDesign = new System.Windows.Forms.ComboBox();
            this.chkDealerCopy = new System.Windows.Forms.CheckBox();
            this.cboDealerDesign = new System.Windows.Forms.ComboBox();
            this.chkSendMessage = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkMemberCopy
            // 
            this.chkMemberCopy.AutoSize = true;
            this.chkMemberCopy.Location = new System.Drawing.Point(12, 16);
            this.chkMemberCopy.Name = "chkMemberCopy";
            this.chkMemberCopy.TabIndex = 0;
            this.chkMemberCopy.Text = "Member Copy";
            // 
            // cboMemberDesign
            // 
            this.cboMemberDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMemberDesign.Location = new System.Drawing.Point(140, 14);
            this.cboMemberDesign.Name = "cboMemberDesign";
            this.cboMemberDesign.Size = new System.Drawing.Size(240, 27);
            this.cboMemberDesign.TabIndex = 1;
            // 
            // chkDealerCopy
            // 
            this.chkDealerCopy.AutoSize = true;
            this.chkDealerCopy.Location = new System.Drawing.Point(12, 52);
            this.chkDealerCopy.Name = "chkDealerCopy";
            this.chkDealerCopy.TabIndex = 2;
            this.chkDealerCopy.Text = "Dealer Copy";
            // 
            // cboDealerDesign
            // 
            this.cboDealerDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDealerDesign.Location = new System.Drawing.Point(140, 50);
            this.cboDealerDesign.Name = "cboDealerDesign";
            this.cboDealerDesign.Size = new System.Drawing.Size(240, 27);
            this.cboDealerDesign.TabIndex = 3;
            // 
            // chkSendMessage
            // 
            this.chkSendMessage.AutoSize = true;
            this.chkSendMessage.Location = new System.Drawing.Point(12, 88);
            this.chkSendMessage.Name = "chkSendMessage";
            this.chkSendMessage.TabIndex = 4;
            this.chkSendMessage.Text = "Send Text Message";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            // 
            // frmPrintMultipleDesign
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(394, 166);
            this.Controls.Add(this.chkMemberCopy);
            this.Controls.Add(this.cboMemberDesign);
            this.Controls.Add(this.chkDealerCopy);
            this.Controls.Add(this.cboDealerDesign);
            this.Controls.Add(this.chkSendMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintMultipleDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Design";
            this.Load += new System.EventHandler(this.frmPrintMultipleDesign_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
