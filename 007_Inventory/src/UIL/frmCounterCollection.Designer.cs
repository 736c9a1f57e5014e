namespace Inventory.UIL
{
    partial class frmCounterCollection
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
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeries = new System.Windows.Forms.ComboBox();
            this.lblTransNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new System.Windows.Forms.TextBox();
            this.lblTransDate = new System.Windows.Forms.Label();
            this.txtTransDate = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerPhone = new System.Windows.Forms.Label();
            this.txtCustomerPhone = new System.Windows.Forms.TextBox();
            this.lblAccType = new System.Windows.Forms.Label();
            this.cboAccType = new System.Windows.Forms.ComboBox();
            this.dgvDetails = new System.Windows.Forms.DataGridView();
            this.lblTransAmount = new System.Windows.Forms.Label();
            this.txtTransAmount = new System.Windows.Forms.TextBox();
            this.lblTenderCash = new System.Windows.Forms.Label();
            this.txtTenderCash = new System.Windows.Forms.TextBox();
            this.lblBalanceCash = new System.Windows.Forms.Label();
            this.txtBalanceCash = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(20, 23);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(120, 20);
            this.lblSeries.Text = "Series";
            // 
            // cboSeries
            // 
            this.cboSeries.Location = new System.Drawing.Point(150, 20);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new System.Drawing.Size(200, 21);
            this.cboSeries.TabIndex = 0;
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.SelectionChangeCommitted += new System.EventHandler(this.cboSeries_SelectionChangeCommitted);
            // 
            // lblTransNumber
            // 
            this.lblTransNumber.Location = new System.Drawing.Point(20, 58);
            this.lblTransNumber.Name = "lblTransNumber";
            this.lblTransNumber.Size = new System.Drawing.Size(120, 20);
            this.lblTransNumber.Text = "Receipt No.";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(150, 55);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.Size = new System.Drawing.Size(200, 20);
            this.txtTransNumber.TabIndex = 1;
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.TabStop = false;
            // 
            // lblTransDate
            // 
            this.lblTransDate.Location = new System.Drawing.Point(20, 93);
            this.lblTransDate.Name = "lblTransDate";
            this.lblTransDate.Size = new System.Drawing.Size(120, 20);
            this.lblTransDate.Text = "Date";
            // 
            // txtTransDate
            // 
            this.txtTransDate.Location = new System.Drawing.Point(150, 90);
            this.txtTransDate.Name = "txtTransDate";
            this.txtTransDate.Size = new System.Drawing.Size(200, 20);
            this.txtTransDate.TabIndex = 2;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(20, 128);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(120, 20);
            this.lblCustomerName.Text = "Customer";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(150, 125);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerName.TabIndex = 3;
            this.txtCustomerName.MaxLength = 150;
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.Location = new System.Drawing.Point(20, 163);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.Size = new System.Drawing.Size(120, 20);
            this.lblCustomerPhone.Text = "Phone";
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.Location = new System.Drawing.Point(150, 160);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerPhone.TabIndex = 4;
            this.txtCustomerPhone.MaxLength = 50;
            // 
            // lblAccType
            // 
            this.lblAccType.Location = new System.Drawing.Point(20, 198);
            this.lblAccType.Name = "lblAccType";
            this.lblAccType.Size = new System.Drawing.Size(120, 20);
            this.lblAccType.Text = "Payment";
            // 
            // cboAccType
            // 
            this.cboAccType.Location = new System.Drawing.Point(150, 195);
            this.cboAccType.Name = "cboAccType";
            this.cboAccType.Size = new System.Drawing.Size(200, 21);
            this.cboAccType.TabIndex = 5;
            this.cboAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // dgvDetails
            // 
            this.dgvDetails.Location = new System.Drawing.Point(20, 230);
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.Size = new System.Drawing.Size(520, 180);
            this.dgvDetails.TabIndex = 6;
            this.dgvDetails.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellEndEdit);
            this.dgvDetails.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvDetails_RowsRemoved);
            // 
            // lblTransAmount
            // 
            this.lblTransAmount.Location = new System.Drawing.Point(20, 428);
            this.lblTransAmount.Name = "lblTransAmount";
            this.lblTransAmount.Size = new System.Drawing.Size(120, 20);
            this.lblTransAmount.Text = "Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.Location = new System.Drawing.Point(150, 425);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.Size = new System.Drawing.Size(200, 20);
            this.txtTransAmount.TabIndex = 7;
            this.txtTransAmount.ReadOnly = true;
            this.txtTransAmount.TabStop = false;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTenderCash
            // 
            this.lblTenderCash.Location = new System.Drawing.Point(20, 463);
            this.lblTenderCash.Name = "lblTenderCash";
            this.lblTenderCash.Size = new System.Drawing.Size(120, 20);
            this.lblTenderCash.Text = "Cash Tendered";
            // 
            // txtTenderCash
            // 
            this.txtTenderCash.Location = new System.Drawing.Point(150, 460);
            this.txtTenderCash.Name = "txtTenderCash";
            this.txtTenderCash.Size = new System.Drawing.Size(200, 20);
            this.txtTenderCash.TabIndex = 8;
            this.txtTenderCash.TextChanged += new System.EventHandler(this.txtTenderCash_TextChanged);
            this.txtTenderCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBalanceCash
            // 
            this.lblBalanceCash.Location = new System.Drawing.Point(20, 498);
            this.lblBalanceCash.Name = "lblBalanceCash";
            this.lblBalanceCash.Size = new System.Drawing.Size(120, 20);
            this.lblBalanceCash.Text = "Balance";
            // 
            // txtBalanceCash
            // 
            this.txtBalanceCash.Location = new System.Drawing.Point(150, 495);
            this.txtBalanceCash.Name = "txtBalanceCash";
            this.txtBalanceCash.Size = new System.Drawing.Size(200, 20);
            this.txtBalanceCash.TabIndex = 9;
            this.txtBalanceCash.ReadOnly = true;
            this.txtBalanceCash.TabStop = false;
            this.txtBalanceCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(20, 533);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(120, 20);
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(150, 530);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(200, 20);
            this.txtRemarks.TabIndex = 10;
            this.txtRemarks.MaxLength = 250;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(235, 570);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 28);
            this.btnNew.TabIndex = 11;
            this.btnNew.Text = "&New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(340, 570);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(445, 570);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCounterCollection
            // 
            this.ClientSize = new System.Drawing.Size(560, 615);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboSeries);
            this.Controls.Add(this.lblTransNumber);
            this.Controls.Add(this.txtTransNumber);
            this.Controls.Add(this.lblTransDate);
            this.Controls.Add(this.txtTransDate);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.lblCustomerPhone);
            this.Controls.Add(this.txtCustomerPhone);
            this.Controls.Add(this.lblAccType);
            this.Controls.Add(this.cboAccType);
            this.Controls.Add(this.dgvDetails);
            this.Controls.Add(this.lblTransAmount);
            this.Controls.Add(this.txtTransAmount);
            this.Controls.Add(this.lblTenderCash);
            this.Controls.Add(this.txtTenderCash);
            this.Controls.Add(this.lblBalanceCash);
            this.Controls.Add(this.txtBalanceCash);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmCounterCollection";
            this.Text = "Counter Collection";
            this.Load += new System.EventHandler(this.frmCounterCollection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cboSeries;
        private System.Windows.Forms.Label lblTransNumber;
        private System.Windows.Forms.TextBox txtTransNumber;
        private System.Windows.Forms.Label lblTransDate;
        private System.Windows.Forms.TextBox txtTransDate;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.TextBox txtCustomerPhone;
        private System.Windows.Forms.Label lblAccType;
        private System.Windows.Forms.ComboBox cboAccType;
        private System.Windows.Forms.DataGridView dgvDetails;
        private System.Windows.Forms.Label lblTransAmount;
        private System.Windows.Forms.TextBox txtTransAmount;
        private System.Windows.Forms.Label lblTenderCash;
        private System.Windows.Forms.TextBox txtTenderCash;
        private System.Windows.Forms.Label lblBalanceCash;
        private System.Windows.Forms.TextBox txtBalanceCash;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
