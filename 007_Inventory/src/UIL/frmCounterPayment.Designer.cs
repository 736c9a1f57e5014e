namespace Inventory.UIL
{
    partial class frmCounterPayment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblCreditCard = new System.Windows.Forms.Label();
            this.cboCreditCard = new System.Windows.Forms.ComboBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.lblReconcileDate = new System.Windows.Forms.Label();
            this.txtReconcileDate = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(20, 23);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(120, 20);
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(150, 20);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(200, 20);
            this.txtAmount.TabStop = false;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCreditCard
            // 
            this.lblCreditCard.Location = new System.Drawing.Point(20, 58);
            this.lblCreditCard.Name = "lblCreditCard";
            this.lblCreditCard.Size = new System.Drawing.Size(120, 20);
            this.lblCreditCard.Text = "Card";
            // 
            // cboCreditCard
            // 
            this.cboCreditCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCreditCard.Location = new System.Drawing.Point(150, 55);
            this.cboCreditCard.Name = "cboCreditCard";
            this.cboCreditCard.Size = new System.Drawing.Size(200, 21);
            this.cboCreditCard.TabIndex = 1;
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(20, 93);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(120, 20);
            this.lblReference.Text = "Last 4 Digits";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(150, 90);
            this.txtReference.MaxLength = 25;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(200, 20);
            this.txtReference.TabIndex = 2;
            // 
            // lblReconcileDate
            // 
            this.lblReconcileDate.Location = new System.Drawing.Point(20, 128);
            this.lblReconcileDate.Name = "lblReconcileDate";
            this.lblReconcileDate.Size = new System.Drawing.Size(120, 20);
            this.lblReconcileDate.Text = "Reconcile Date";
            // 
            // txtReconcileDate
            // 
            this.txtReconcileDate.Location = new System.Drawing.Point(150, 125);
            this.txtReconcileDate.Name = "txtReconcileDate";
            this.txtReconcileDate.Size = new System.Drawing.Size(200, 20);
            this.txtReconcileDate.TabIndex = 3;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(150, 165);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(95, 28);
            this.btnAccept.TabIndex = 4;
            this.btnAccept.Text = "&Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(255, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCounterPayment
            // 
            this.AcceptButton = this.btnAccept;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 210);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblCreditCard);
            this.Controls.Add(this.cboCreditCard);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.lblReconcileDate);
            this.Controls.Add(this.txtReconcileDate);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCounterPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Card Payment";
            this.Load += new System.EventHandler(this.frmCounterPayment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblCreditCard;
        private System.Windows.Forms.ComboBox cboCreditCard;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.Label lblReconcileDate;
        private System.Windows.Forms.TextBox txtReconcileDate;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
    }
}
