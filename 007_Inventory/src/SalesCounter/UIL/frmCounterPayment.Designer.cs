namespace Inventory.SalesCounter.UIL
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
            this.lblAccType = new System.Windows.Forms.Label();
            this.cboAccType = new System.Windows.Forms.ComboBox();
            this.lblLedger = new System.Windows.Forms.Label();
            this.cboLedger = new System.Windows.Forms.ComboBox();
            this.lblCreditCard = new System.Windows.Forms.Label();
            this.cboCreditCard = new System.Windows.Forms.ComboBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.lblTenderCash = new System.Windows.Forms.Label();
            this.txtTenderCash = new System.Windows.Forms.TextBox();
            this.lblBalanceCash = new System.Windows.Forms.Label();
            this.txtBalanceCash = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(20, 23);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(120, 20);
            this.lblAmount.Text = "Bill Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(150, 20);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(200, 20);
            this.txtAmount.TabIndex = 0;
            this.txtAmount.ReadOnly = true;
            this.txtAmount.TabStop = false;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAccType
            // 
            this.lblAccType.Location = new System.Drawing.Point(20, 58);
            this.lblAccType.Name = "lblAccType";
            this.lblAccType.Size = new System.Drawing.Size(120, 20);
            this.lblAccType.Text = "Payment Type";
            // 
            // cboAccType
            // 
            this.cboAccType.Location = new System.Drawing.Point(150, 55);
            this.cboAccType.Name = "cboAccType";
            this.cboAccType.Size = new System.Drawing.Size(200, 21);
            this.cboAccType.TabIndex = 1;
            this.cboAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccType.SelectedIndexChanged += new System.EventHandler(this.cboAccType_SelectedIndexChanged);
            // 
            // lblLedger
            // 
            this.lblLedger.Location = new System.Drawing.Point(20, 93);
            this.lblLedger.Name = "lblLedger";
            this.lblLedger.Size = new System.Drawing.Size(120, 20);
            this.lblLedger.Text = "Customer";
            // 
            // cboLedger
            // 
            this.cboLedger.Location = new System.Drawing.Point(150, 90);
            this.cboLedger.Name = "cboLedger";
            this.cboLedger.Size = new System.Drawing.Size(200, 21);
            this.cboLedger.TabIndex = 2;
            this.cboLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCreditCard
            // 
            this.lblCreditCard.Location = new System.Drawing.Point(20, 128);
            this.lblCreditCard.Name = "lblCreditCard";
            this.lblCreditCard.Size = new System.Drawing.Size(120, 20);
            this.lblCreditCard.Text = "Card";
            // 
            // cboCreditCard
            // 
            this.cboCreditCard.Location = new System.Drawing.Point(150, 125);
            this.cboCreditCard.Name = "cboCreditCard";
            this.cboCreditCard.Size = new System.Drawing.Size(200, 21);
            this.cboCreditCard.TabIndex = 3;
            this.cboCreditCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(20, 163);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(120, 20);
            this.lblReference.Text = "Card Reference";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(150, 160);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(200, 20);
            this.txtReference.TabIndex = 4;
            this.txtReference.MaxLength = 25;
            // 
            // lblTenderCash
            // 
            this.lblTenderCash.Location = new System.Drawing.Point(20, 198);
            this.lblTenderCash.Name = "lblTenderCash";
            this.lblTenderCash.Size = new System.Drawing.Size(120, 20);
            this.lblTenderCash.Text = "Cash Tendered";
            // 
            // txtTenderCash
            // 
            this.txtTenderCash.Location = new System.Drawing.Point(150, 195);
            this.txtTenderCash.Name = "txtTenderCash";
            this.txtTenderCash.Size = new System.Drawing.Size(200, 20);
            this.txtTenderCash.TabIndex = 5;
            this.txtTenderCash.TextChanged += new System.EventHandler(this.txtTenderCash_TextChanged);
            this.txtTenderCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBalanceCash
            // 
            this.lblBalanceCash.Location = new System.Drawing.Point(20, 233);
            this.lblBalanceCash.Name = "lblBalanceCash";
            this.lblBalanceCash.Size = new System.Drawing.Size(120, 20);
            this.lblBalanceCash.Text = "Balance";
            // 
            // txtBalanceCash
            // 
            this.txtBalanceCash.Location = new System.Drawing.Point(150, 230);
            this.txtBalanceCash.Name = "txtBalanceCash";
            this.txtBalanceCash.Size = new System.Drawing.Size(200, 20);
            this.txtBalanceCash.TabIndex = 6;
            this.txtBalanceCash.ReadOnly = true;
            this.txtBalanceCash.TabStop = false;
            this.txtBalanceCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(155, 270);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(95, 28);
            this.btnAccept.TabIndex = 7;
            this.btnAccept.Text = "&Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(260, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCounterPayment
            // 
            this.AcceptButton = this.btnAccept;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 315);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblAccType);
            this.Controls.Add(this.cboAccType);
            this.Controls.Add(this.lblLedger);
            this.Controls.Add(this.cboLedger);
            this.Controls.Add(this.lblCreditCard);
            this.Controls.Add(this.cboCreditCard);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.lblTenderCash);
            this.Controls.Add(this.txtTenderCash);
            this.Controls.Add(this.lblBalanceCash);
            this.Controls.Add(this.txtBalanceCash);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmCounterPayment";
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.frmCounterPayment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAccType;
        private System.Windows.Forms.ComboBox cboAccType;
        private System.Windows.Forms.Label lblLedger;
        private System.Windows.Forms.ComboBox cboLedger;
        private System.Windows.Forms.Label lblCreditCard;
        private System.Windows.Forms.ComboBox cboCreditCard;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.Label lblTenderCash;
        private System.Windows.Forms.TextBox txtTenderCash;
        private System.Windows.Forms.Label lblBalanceCash;
        private System.Windows.Forms.TextBox txtBalanceCash;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
    }
}
