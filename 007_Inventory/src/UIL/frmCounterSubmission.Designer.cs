namespace Inventory.UIL
{
    partial class frmCounterSubmission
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
            this.lblTransDate = new System.Windows.Forms.Label();
            this.txtTransDate = new System.Windows.Forms.TextBox();
            this.lblCashOpening = new System.Windows.Forms.Label();
            this.txtCashOpening = new System.Windows.Forms.TextBox();
            this.lblCashTransaction = new System.Windows.Forms.Label();
            this.txtCashTransaction = new System.Windows.Forms.TextBox();
            this.lblCashRemitted = new System.Windows.Forms.Label();
            this.txtCashRemitted = new System.Windows.Forms.TextBox();
            this.lblTotalCashBalance = new System.Windows.Forms.Label();
            this.txtTotalCashBalance = new System.Windows.Forms.TextBox();
            this.dgvCurrency = new System.Windows.Forms.DataGridView();
            this.lblCashSubmitted = new System.Windows.Forms.Label();
            this.txtCashSubmitted = new System.Windows.Forms.TextBox();
            this.lblCashDifference = new System.Windows.Forms.Label();
            this.txtCashDifference = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrency)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTransDate
            // 
            this.lblTransDate.Location = new System.Drawing.Point(20, 23);
            this.lblTransDate.Name = "lblTransDate";
            this.lblTransDate.Size = new System.Drawing.Size(120, 20);
            this.lblTransDate.Text = "Date";
            // 
            // txtTransDate
            // 
            this.txtTransDate.Location = new System.Drawing.Point(150, 20);
            this.txtTransDate.Name = "txtTransDate";
            this.txtTransDate.Size = new System.Drawing.Size(200, 20);
            this.txtTransDate.TabIndex = 0;
            // 
            // lblCashOpening
            // 
            this.lblCashOpening.Location = new System.Drawing.Point(20, 58);
            this.lblCashOpening.Name = "lblCashOpening";
            this.lblCashOpening.Size = new System.Drawing.Size(120, 20);
            this.lblCashOpening.Text = "Opening Cash";
            // 
            // txtCashOpening
            // 
            this.txtCashOpening.Location = new System.Drawing.Point(150, 55);
            this.txtCashOpening.Name = "txtCashOpening";
            this.txtCashOpening.Size = new System.Drawing.Size(200, 20);
            this.txtCashOpening.TabIndex = 1;
            this.txtCashOpening.TextChanged += new System.EventHandler(this.txtCash_TextChanged);
            this.txtCashOpening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCashTransaction
            // 
            this.lblCashTransaction.Location = new System.Drawing.Point(20, 93);
            this.lblCashTransaction.Name = "lblCashTransaction";
            this.lblCashTransaction.Size = new System.Drawing.Size(120, 20);
            this.lblCashTransaction.Text = "Cash Transactions";
            // 
            // txtCashTransaction
            // 
            this.txtCashTransaction.Location = new System.Drawing.Point(150, 90);
            this.txtCashTransaction.Name = "txtCashTransaction";
            this.txtCashTransaction.Size = new System.Drawing.Size(200, 20);
            this.txtCashTransaction.TabIndex = 2;
            this.txtCashTransaction.TextChanged += new System.EventHandler(this.txtCash_TextChanged);
            this.txtCashTransaction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCashRemitted
            // 
            this.lblCashRemitted.Location = new System.Drawing.Point(20, 128);
            this.lblCashRemitted.Name = "lblCashRemitted";
            this.lblCashRemitted.Size = new System.Drawing.Size(120, 20);
            this.lblCashRemitted.Text = "Cash Remitted";
            // 
            // txtCashRemitted
            // 
            this.txtCashRemitted.Location = new System.Drawing.Point(150, 125);
            this.txtCashRemitted.Name = "txtCashRemitted";
            this.txtCashRemitted.Size = new System.Drawing.Size(200, 20);
            this.txtCashRemitted.TabIndex = 3;
            this.txtCashRemitted.ReadOnly = true;
            this.txtCashRemitted.TabStop = false;
            this.txtCashRemitted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalCashBalance
            // 
            this.lblTotalCashBalance.Location = new System.Drawing.Point(20, 163);
            this.lblTotalCashBalance.Name = "lblTotalCashBalance";
            this.lblTotalCashBalance.Size = new System.Drawing.Size(120, 20);
            this.lblTotalCashBalance.Text = "Cash Balance";
            // 
            // txtTotalCashBalance
            // 
            this.txtTotalCashBalance.Location = new System.Drawing.Point(150, 160);
            this.txtTotalCashBalance.Name = "txtTotalCashBalance";
            this.txtTotalCashBalance.Size = new System.Drawing.Size(200, 20);
            this.txtTotalCashBalance.TabIndex = 4;
            this.txtTotalCashBalance.ReadOnly = true;
            this.txtTotalCashBalance.TabStop = false;
            this.txtTotalCashBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgvCurrency
            // 
            this.dgvCurrency.Location = new System.Drawing.Point(20, 195);
            this.dgvCurrency.Name = "dgvCurrency";
            this.dgvCurrency.Size = new System.Drawing.Size(380, 200);
            this.dgvCurrency.TabIndex = 5;
            this.dgvCurrency.AllowUserToAddRows = false;
            this.dgvCurrency.AllowUserToDeleteRows = false;
            this.dgvCurrency.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurrency_CellEndEdit);
            // 
            // lblCashSubmitted
            // 
            this.lblCashSubmitted.Location = new System.Drawing.Point(20, 413);
            this.lblCashSubmitted.Name = "lblCashSubmitted";
            this.lblCashSubmitted.Size = new System.Drawing.Size(120, 20);
            this.lblCashSubmitted.Text = "Cash Submitted";
            // 
            // txtCashSubmitted
            // 
            this.txtCashSubmitted.Location = new System.Drawing.Point(150, 410);
            this.txtCashSubmitted.Name = "txtCashSubmitted";
            this.txtCashSubmitted.Size = new System.Drawing.Size(200, 20);
            this.txtCashSubmitted.TabIndex = 6;
            this.txtCashSubmitted.ReadOnly = true;
            this.txtCashSubmitted.TabStop = false;
            this.txtCashSubmitted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCashDifference
            // 
            this.lblCashDifference.Location = new System.Drawing.Point(20, 448);
            this.lblCashDifference.Name = "lblCashDifference";
            this.lblCashDifference.Size = new System.Drawing.Size(120, 20);
            this.lblCashDifference.Text = "Difference";
            // 
            // txtCashDifference
            // 
            this.txtCashDifference.Location = new System.Drawing.Point(150, 445);
            this.txtCashDifference.Name = "txtCashDifference";
            this.txtCashDifference.Size = new System.Drawing.Size(200, 20);
            this.txtCashDifference.TabIndex = 7;
            this.txtCashDifference.ReadOnly = true;
            this.txtCashDifference.TabStop = false;
            this.txtCashDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(20, 483);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(120, 20);
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(150, 480);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(200, 20);
            this.txtRemarks.TabIndex = 8;
            this.txtRemarks.MaxLength = 250;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(200, 520);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(305, 520);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCounterSubmission
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 565);
            this.Controls.Add(this.lblTransDate);
            this.Controls.Add(this.txtTransDate);
            this.Controls.Add(this.lblCashOpening);
            this.Controls.Add(this.txtCashOpening);
            this.Controls.Add(this.lblCashTransaction);
            this.Controls.Add(this.txtCashTransaction);
            this.Controls.Add(this.lblCashRemitted);
            this.Controls.Add(this.txtCashRemitted);
            this.Controls.Add(this.lblTotalCashBalance);
            this.Controls.Add(this.txtTotalCashBalance);
            this.Controls.Add(this.dgvCurrency);
            this.Controls.Add(this.lblCashSubmitted);
            this.Controls.Add(this.txtCashSubmitted);
            this.Controls.Add(this.lblCashDifference);
            this.Controls.Add(this.txtCashDifference);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmCounterSubmission";
            this.Text = "Counter Cash Submission";
            this.Load += new System.EventHandler(this.frmCounterSubmission_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransDate;
        private System.Windows.Forms.TextBox txtTransDate;
        private System.Windows.Forms.Label lblCashOpening;
        private System.Windows.Forms.TextBox txtCashOpening;
        private System.Windows.Forms.Label lblCashTransaction;
        private System.Windows.Forms.TextBox txtCashTransaction;
        private System.Windows.Forms.Label lblCashRemitted;
        private System.Windows.Forms.TextBox txtCashRemitted;
        private System.Windows.Forms.Label lblTotalCashBalance;
        private System.Windows.Forms.TextBox txtTotalCashBalance;
        private System.Windows.Forms.DataGridView dgvCurrency;
        private System.Windows.Forms.Label lblCashSubmitted;
        private System.Windows.Forms.TextBox txtCashSubmitted;
        private System.Windows.Forms.Label lblCashDifference;
        private System.Windows.Forms.TextBox txtCashDifference;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
