namespace TransTools.UIL
{
    partial class frmSearchTransaction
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
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblTransType = new System.Windows.Forms.Label();
            this.cboTransType = new System.Windows.Forms.ComboBox();
            this.lblTransNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new System.Windows.Forms.TextBox();
            this.chkDateCheck = new System.Windows.Forms.CheckBox();
            this.dtpTranStart = new System.Windows.Forms.DateTimePicker();
            this.dtpTranStop = new System.Windows.Forms.DateTimePicker();
            this.lblFilterLedger = new System.Windows.Forms.Label();
            this.txtFilterLedger = new System.Windows.Forms.TextBox();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblTransType);
            this.panHeader.Controls.Add(this.cboTransType);
            this.panHeader.Controls.Add(this.lblTransNumber);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.chkDateCheck);
            this.panHeader.Controls.Add(this.dtpTranStart);
            this.panHeader.Controls.Add(this.dtpTranStop);
            this.panHeader.Controls.Add(this.lblFilterLedger);
            this.panHeader.Controls.Add(this.txtFilterLedger);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(710, 100);
            // 
            // lblTransType
            // 
            this.lblTransType.AutoSize = true;
            this.lblTransType.Location = new System.Drawing.Point(15, 15);
            this.lblTransType.Name = "lblTransType";
            this.lblTransType.Text = "Type";
            // 
            // cboTransType
            // 
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.Location = new System.Drawing.Point(90, 12);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(250, 24);
            this.cboTransType.TabIndex = 0;
            // 
            // lblTransNumber
            // 
            this.lblTransNumber.AutoSize = true;
            this.lblTransNumber.Location = new System.Drawing.Point(370, 15);
            this.lblTransNumber.Name = "lblTransNumber";
            this.lblTransNumber.Text = "Number";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(440, 12);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.Size = new System.Drawing.Size(235, 23);
            this.txtTransNumber.TabIndex = 1;
            // 
            // chkDateCheck
            // 
            this.chkDateCheck.AutoSize = true;
            this.chkDateCheck.Location = new System.Drawing.Point(15, 55);
            this.chkDateCheck.Name = "chkDateCheck";
            this.chkDateCheck.Text = "Date";
            this.chkDateCheck.TabIndex = 2;
            // 
            // dtpTranStart
            // 
            this.dtpTranStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTranStart.Location = new System.Drawing.Point(90, 52);
            this.dtpTranStart.Name = "dtpTranStart";
            this.dtpTranStart.Size = new System.Drawing.Size(120, 23);
            this.dtpTranStart.TabIndex = 3;
            // 
            // dtpTranStop
            // 
            this.dtpTranStop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTranStop.Location = new System.Drawing.Point(220, 52);
            this.dtpTranStop.Name = "dtpTranStop";
            this.dtpTranStop.Size = new System.Drawing.Size(120, 23);
            this.dtpTranStop.TabIndex = 4;
            // 
            // lblFilterLedger
            // 
            this.lblFilterLedger.AutoSize = true;
            this.lblFilterLedger.Location = new System.Drawing.Point(370, 55);
            this.lblFilterLedger.Name = "lblFilterLedger";
            this.lblFilterLedger.Text = "Ledger";
            // 
            // txtFilterLedger
            // 
            this.txtFilterLedger.Location = new System.Drawing.Point(440, 52);
            this.txtFilterLedger.Name = "txtFilterLedger";
            this.txtFilterLedger.Size = new System.Drawing.Size(235, 23);
            this.txtFilterLedger.TabIndex = 5;
            // 
            // dgvSearch
            // 
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AllowUserToDeleteRows = false;
            this.dgvSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.ReadOnly = true;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.TabIndex = 6;
            this.dgvSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearch_CellDoubleClick);
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.btnShow);
            this.panFooter.Controls.Add(this.btnSubmit);
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(710, 60);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(364, 11);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 36);
            this.btnShow.TabIndex = 7;
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(470, 11);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 36);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "&OK";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(576, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSearchTransaction
            // 
            this.AcceptButton = this.btnShow;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(710, 420);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Name = "frmSearchTransaction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Transaction";
            this.Load += new System.EventHandler(this.frmSearchTransaction_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.Label lblTransNumber;
        private System.Windows.Forms.TextBox txtTransNumber;
        private System.Windows.Forms.CheckBox chkDateCheck;
        private System.Windows.Forms.DateTimePicker dtpTranStart;
        private System.Windows.Forms.DateTimePicker dtpTranStop;
        private System.Windows.Forms.Label lblFilterLedger;
        private System.Windows.Forms.TextBox txtFilterLedger;
        private System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
