namespace TransTools.UIL
{
    partial class frmSeriesNextNumber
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
            this.lblSeries = new System.Windows.Forms.Label();
            this.nudSeries = new System.Windows.Forms.NumericUpDown();
            this.lblNextNumber = new System.Windows.Forms.Label();
            this.nudNextNumber = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextNumber)).BeginInit();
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
            this.cboTransType.Size = new System.Drawing.Size(250, 24);
            this.cboTransType.TabIndex = 0;
            this.cboTransType.SelectionChangeCommitted += new System.EventHandler(this.cboTransType_SelectionChangeCommitted);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(15, 53);
            this.lblSeries.Text = "Series";
            // 
            // nudSeries
            // 
            this.nudSeries.Location = new System.Drawing.Point(110, 50);
            this.nudSeries.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudSeries.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSeries.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSeries.Size = new System.Drawing.Size(80, 23);
            this.nudSeries.TabIndex = 1;
            this.nudSeries.ValueChanged += new System.EventHandler(this.nudSeries_ValueChanged);
            // 
            // lblNextNumber
            // 
            this.lblNextNumber.AutoSize = true;
            this.lblNextNumber.Location = new System.Drawing.Point(15, 88);
            this.lblNextNumber.Text = "Next Number";
            // 
            // nudNextNumber
            // 
            this.nudNextNumber.Location = new System.Drawing.Point(110, 85);
            this.nudNextNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudNextNumber.Size = new System.Drawing.Size(150, 23);
            this.nudNextNumber.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(154, 125);
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(260, 125);
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSeriesNextNumber
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(380, 170);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.nudSeries);
            this.Controls.Add(this.lblNextNumber);
            this.Controls.Add(this.nudNextNumber);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmSeriesNextNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Series Number";
            this.Load += new System.EventHandler(this.frmSeriesNextNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.NumericUpDown nudSeries;
        private System.Windows.Forms.Label lblNextNumber;
        private System.Windows.Forms.NumericUpDown nudNextNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
