namespace TransTools.UIL
{
    partial class frmLockTransaction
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
            this.lblTransType = new System.Windows.Forms.Label();
            this.cboTransType = new System.Windows.Forms.ComboBox();
            this.grpLock = new System.Windows.Forms.GroupBox();
            this.rdoNoLock = new System.Windows.Forms.RadioButton();
            this.rdoLockDays = new System.Windows.Forms.RadioButton();
            this.rdoLockDate = new System.Windows.Forms.RadioButton();
            this.nudLockDays = new System.Windows.Forms.NumericUpDown();
            this.dtpLockDate = new System.Windows.Forms.DateTimePicker();
            this.btnSaveLock = new System.Windows.Forms.Button();
            this.grpUnlock = new System.Windows.Forms.GroupBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.nudSeries = new System.Windows.Forms.NumericUpDown();
            this.lblUnlockNumber = new System.Windows.Forms.Label();
            this.txtUnlockNumber = new System.Windows.Forms.TextBox();
            this.btnUnlock = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpLock.SuspendLayout();
            this.grpUnlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeries)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTransType
            // 
            this.lblTransType.AutoSize = true;
            this.lblTransType.Location = new System.Drawing.Point(15, 18);
            this.lblTransType.Text = "Transaction";
            // 
            // cboTransType
            // 
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.Location = new System.Drawing.Point(110, 15);
            this.cboTransType.Size = new System.Drawing.Size(260, 24);
            this.cboTransType.TabIndex = 0;
            this.cboTransType.SelectionChangeCommitted += new System.EventHandler(this.cboTransType_SelectionChangeCommitted);
            // 
            // grpLock
            // 
            this.grpLock.Controls.Add(this.rdoNoLock);
            this.grpLock.Controls.Add(this.rdoLockDays);
            this.grpLock.Controls.Add(this.rdoLockDate);
            this.grpLock.Controls.Add(this.nudLockDays);
            this.grpLock.Controls.Add(this.dtpLockDate);
            this.grpLock.Controls.Add(this.btnSaveLock);
            this.grpLock.Location = new System.Drawing.Point(15, 50);
            this.grpLock.Size = new System.Drawing.Size(355, 130);
            this.grpLock.Text = "Lock";
            // 
            // rdoNoLock
            // 
            this.rdoNoLock.AutoSize = true;
            this.rdoNoLock.Location = new System.Drawing.Point(12, 22);
            this.rdoNoLock.Text = "Not locked";
            // 
            // rdoLockDays
            // 
            this.rdoLockDays.AutoSize = true;
            this.rdoLockDays.Location = new System.Drawing.Point(12, 52);
            this.rdoLockDays.Text = "After days";
            // 
            // rdoLockDate
            // 
            this.rdoLockDate.AutoSize = true;
            this.rdoLockDate.Location = new System.Drawing.Point(12, 82);
            this.rdoLockDate.Text = "Up to date";
            // 
            // nudLockDays
            // 
            this.nudLockDays.Location = new System.Drawing.Point(130, 50);
            this.nudLockDays.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.nudLockDays.Size = new System.Drawing.Size(80, 23);
            // 
            // dtpLockDate
            // 
            this.dtpLockDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLockDate.Location = new System.Drawing.Point(130, 80);
            this.dtpLockDate.Size = new System.Drawing.Size(120, 23);
            // 
            // btnSaveLock
            // 
            this.btnSaveLock.Location = new System.Drawing.Point(255, 90);
            this.btnSaveLock.Size = new System.Drawing.Size(90, 30);
            this.btnSaveLock.Text = "&Lock";
            this.btnSaveLock.Click += new System.EventHandler(this.btnSaveLock_Click);
            // 
            // grpUnlock
            // 
            this.grpUnlock.Controls.Add(this.lblSeries);
            this.grpUnlock.Controls.Add(this.nudSeries);
            this.grpUnlock.Controls.Add(this.lblUnlockNumber);
            this.grpUnlock.Controls.Add(this.txtUnlockNumber);
            this.grpUnlock.Controls.Add(this.btnUnlock);
            this.grpUnlock.Location = new System.Drawing.Point(15, 190);
            this.grpUnlock.Size = new System.Drawing.Size(355, 100);
            this.grpUnlock.Text = "Unlock one transaction";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(12, 28);
            this.lblSeries.Text = "Series";
            // 
            // nudSeries
            // 
            this.nudSeries.Location = new System.Drawing.Point(130, 25);
            this.nudSeries.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudSeries.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSeries.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSeries.Size = new System.Drawing.Size(80, 23);
            // 
            // lblUnlockNumber
            // 
            this.lblUnlockNumber.AutoSize = true;
            this.lblUnlockNumber.Location = new System.Drawing.Point(12, 62);
            this.lblUnlockNumber.Text = "Number";
            // 
            // txtUnlockNumber
            // 
            this.txtUnlockNumber.Location = new System.Drawing.Point(130, 59);
            this.txtUnlockNumber.Size = new System.Drawing.Size(110, 23);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Location = new System.Drawing.Point(255, 55);
            this.btnUnlock.Size = new System.Drawing.Size(90, 30);
            this.btnUnlock.Text = "&Unlock";
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 300);
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmLockTransaction
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(385, 345);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.grpLock);
            this.Controls.Add(this.grpUnlock);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLockTransaction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lock Transaction";
            this.Load += new System.EventHandler(this.frmLockTransaction_Load);
            this.grpLock.ResumeLayout(false);
            this.grpLock.PerformLayout();
            this.grpUnlock.ResumeLayout(false);
            this.grpUnlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.GroupBox grpLock;
        private System.Windows.Forms.RadioButton rdoNoLock;
        private System.Windows.Forms.RadioButton rdoLockDays;
        private System.Windows.Forms.RadioButton rdoLockDate;
        private System.Windows.Forms.NumericUpDown nudLockDays;
        private System.Windows.Forms.DateTimePicker dtpLockDate;
        private System.Windows.Forms.Button btnSaveLock;
        private System.Windows.Forms.GroupBox grpUnlock;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.NumericUpDown nudSeries;
        private System.Windows.Forms.Label lblUnlockNumber;
        private System.Windows.Forms.TextBox txtUnlockNumber;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Button btnClose;
    }
}
