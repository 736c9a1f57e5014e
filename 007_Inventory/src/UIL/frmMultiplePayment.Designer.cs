namespace Inventory.UIL
{
    partial class frmMultiplePayment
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
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerPhone = new System.Windows.Forms.Label();
            this.txtCustomerPhone = new System.Windows.Forms.TextBox();
            this.dgvPayment = new System.Windows.Forms.DataGridView();
            this.lblPaidAmount = new System.Windows.Forms.Label();
            this.txtPaidAmount = new System.Windows.Forms.TextBox();
            this.lblReconcileDate = new System.Windows.Forms.Label();
            this.txtReconcileDate = new System.Windows.Forms.TextBox();
            this.lblTenderCash = new System.Windows.Forms.Label();
            this.txtTenderCash = new System.Windows.Forms.TextBox();
            this.lblBalanceCash = new System.Windows.Forms.Label();
            this.txtBalanceCash = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayment)).BeginInit();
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
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(20, 58);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(120, 20);
            this.lblCustomerName.Text = "Customer";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(150, 55);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerName.TabIndex = 1;
            this.txtCustomerName.MaxLength = 150;
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.Location = new System.Drawing.Point(20, 93);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.Size = new System.Drawing.Size(120, 20);
            this.lblCustomerPhone.Text = "Phone";
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.Location = new System.Drawing.Point(150, 90);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerPhone.TabIndex = 2;
            this.txtCustomerPhone.MaxLength = 50;
            // 
            // dgvPayment
            // 
            this.dgvPayment.Location = new System.Drawing.Point(20, 125);
            this.dgvPayment.Name = "dgvPayment";
            this.dgvPayment.Size = new System.Drawing.Size(440, 150);
            this.dgvPayment.TabIndex = 3;
            this.dgvPayment.AllowUserToDeleteRows = true;
            this.dgvPayment.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPayment_CellEndEdit);
            // 
            // lblPaidAmount
            // 
            this.lblPaidAmount.Location = new System.Drawing.Point(20, 293);
            this.lblPaidAmount.Name = "lblPaidAmount";
            this.lblPaidAmount.Size = new System.Drawing.Size(120, 20);
            this.lblPaidAmount.Text = "Paid Amount";
            // 
            // txtPaidAmount
            // 
            this.txtPaidAmount.Location = new System.Drawing.Point(150, 290);
            this.txtPaidAmount.Name = "txtPaidAmount";
            this.txtPaidAmount.Size = new System.Drawing.Size(200, 20);
            this.txtPaidAmount.TabIndex = 4;
            this.txtPaidAmount.ReadOnly = true;
            this.txtPaidAmount.TabStop = false;
            this.txtPaidAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReconcileDate
            // 
            this.lblReconcileDate.Location = new System.Drawing.Point(20, 328);
            this.lblReconcileDate.Name = "lblReconcileDate";
            this.lblReconcileDate.Size = new System.Drawing.Size(120, 20);
            this.lblReconcileDate.Text = "Reconcile Date";
            // 
            // txtReconcileDate
            // 
            this.txtReconcileDate.Location = new System.Drawing.Point(150, 325);
            this.txtReconcileDate.Name = "txtReconcileDate";
            this.txtReconcileDate.Size = new System.Drawing.Size(200, 20);
            this.txtReconcileDate.TabIndex = 5;
            // 
            // lblTenderCash
            // 
            this.lblTenderCash.Location = new System.Drawing.Point(20, 363);
            this.lblTenderCash.Name = "lblTenderCash";
            this.lblTenderCash.Size = new System.Drawing.Size(120, 20);
            this.lblTenderCash.Text = "Cash Tendered";
            // 
            // txtTenderCash
            // 
            this.txtTenderCash.Location = new System.Drawing.Point(150, 360);
            this.txtTenderCash.Name = "txtTenderCash";
            this.txtTenderCash.Size = new System.Drawing.Size(200, 20);
            this.txtTenderCash.TabIndex = 6;
            this.txtTenderCash.TextChanged += new System.EventHandler(this.txtTenderCash_TextChanged);
            this.txtTenderCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBalanceCash
            // 
            this.lblBalanceCash.Location = new System.Drawing.Point(20, 398);
            this.lblBalanceCash.Name = "lblBalanceCash";
            this.lblBalanceCash.Size = new System.Drawing.Size(120, 20);
            this.lblBalanceCash.Text = "Balance";
            // 
            // txtBalanceCash
            // 
            this.txtBalanceCash.Location = new System.Drawing.Point(150, 395);
            this.txtBalanceCash.Name = "txtBalanceCash";
            this.txtBalanceCash.Size = new System.Drawing.Size(200, 20);
            this.txtBalanceCash.TabIndex = 7;
            this.txtBalanceCash.ReadOnly = true;
            this.txtBalanceCash.TabStop = false;
            this.txtBalanceCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(260, 435);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(95, 28);
            this.btnAccept.TabIndex = 8;
            this.btnAccept.Text = "&Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(365, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMultiplePayment
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 480);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.lblCustomerPhone);
            this.Controls.Add(this.txtCustomerPhone);
            this.Controls.Add(this.dgvPayment);
            this.Controls.Add(this.lblPaidAmount);
            this.Controls.Add(this.txtPaidAmount);
            this.Controls.Add(this.lblReconcileDate);
            this.Controls.Add(this.txtReconcileDate);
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
            this.Name = "frmMultiplePayment";
            this.Text = "Multiple Payment";
            this.Load += new System.EventHandler(this.frmMultiplePayment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.TextBox txtCustomerPhone;
        private System.Windows.Forms.DataGridView dgvPayment;
        private System.Windows.Forms.Label lblPaidAmount;
        private System.Windows.Forms.TextBox txtPaidAmount;
        private System.Windows.Forms.Label lblReconcileDate;
        private System.Windows.Forms.TextBox txtReconcileDate;
        private System.Windows.Forms.Label lblTenderCash;
        private System.Windows.Forms.TextBox txtTenderCash;
        private System.Windows.Forms.Label lblBalanceCash;
        private System.Windows.Forms.TextBox txtBalanceCash;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
    }
}
