namespace Inventory.UIL
{
    partial class frmDataImporting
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
            this.lblSource = new System.Windows.Forms.Label();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cboMethod = new System.Windows.Forms.ComboBox();
            this.chkDateCondition = new System.Windows.Forms.CheckBox();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpStop = new System.Windows.Forms.DateTimePicker();
            this.optMasters = new System.Windows.Forms.RadioButton();
            this.cboMasters = new System.Windows.Forms.ComboBox();
            this.optTransactions = new System.Windows.Forms.RadioButton();
            this.cboTransactions = new System.Windows.Forms.ComboBox();
            this.dgvImport = new System.Windows.Forms.DataGridView();
            this.panFooter = new System.Windows.Forms.Panel();
            this.pbrImport = new System.Windows.Forms.ToolStripProgressBar();
            this.stsImport = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRenumber = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImport)).BeginInit();
            this.panFooter.SuspendLayout();
            this.stsImport.SuspendLayout();
            this.SuspendLayout();
            //
            // panHeader
            //
            this.panHeader.Controls.Add(this.lblSource);
            this.panHeader.Controls.Add(this.cboSource);
            this.panHeader.Controls.Add(this.lblServer);
            this.panHeader.Controls.Add(this.txtServer);
            this.panHeader.Controls.Add(this.lblDatabase);
            this.panHeader.Controls.Add(this.txtDatabase);
            this.panHeader.Controls.Add(this.lblUser);
            this.panHeader.Controls.Add(this.txtUser);
            this.panHeader.Controls.Add(this.lblPassword);
            this.panHeader.Controls.Add(this.txtPassword);
            this.panHeader.Controls.Add(this.lblMethod);
            this.panHeader.Controls.Add(this.cboMethod);
            this.panHeader.Controls.Add(this.chkDateCondition);
            this.panHeader.Controls.Add(this.dtpStart);
            this.panHeader.Controls.Add(this.dtpStop);
            this.panHeader.Controls.Add(this.optMasters);
            this.panHeader.Controls.Add(this.cboMasters);
            this.panHeader.Controls.Add(this.optTransactions);
            this.panHeader.Controls.Add(this.cboTransactions);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(900, 110);
            //
            // row 1: source and connection
            //
            this.lblSource.Location = new System.Drawing.Point(10, 12); this.lblSource.Size = new System.Drawing.Size(60, 20); this.lblSource.Text = "Source";
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.Location = new System.Drawing.Point(75, 9); this.cboSource.Name = "cboSource"; this.cboSource.Size = new System.Drawing.Size(120, 21);
            this.lblServer.Location = new System.Drawing.Point(205, 12); this.lblServer.Size = new System.Drawing.Size(50, 20); this.lblServer.Text = "Server";
            this.txtServer.Location = new System.Drawing.Point(255, 9); this.txtServer.Name = "txtServer"; this.txtServer.Size = new System.Drawing.Size(130, 20);
            this.lblDatabase.Location = new System.Drawing.Point(395, 12); this.lblDatabase.Size = new System.Drawing.Size(60, 20); this.lblDatabase.Text = "Database";
            this.txtDatabase.Location = new System.Drawing.Point(455, 9); this.txtDatabase.Name = "txtDatabase"; this.txtDatabase.Size = new System.Drawing.Size(120, 20);
            this.lblUser.Location = new System.Drawing.Point(585, 12); this.lblUser.Size = new System.Drawing.Size(35, 20); this.lblUser.Text = "User";
            this.txtUser.Location = new System.Drawing.Point(620, 9); this.txtUser.Name = "txtUser"; this.txtUser.Size = new System.Drawing.Size(90, 20);
            this.lblPassword.Location = new System.Drawing.Point(720, 12); this.lblPassword.Size = new System.Drawing.Size(60, 20); this.lblPassword.Text = "Password";
            this.txtPassword.Location = new System.Drawing.Point(780, 9); this.txtPassword.Name = "txtPassword"; this.txtPassword.Size = new System.Drawing.Size(100, 20); this.txtPassword.UseSystemPasswordChar = true;
            //
            // row 2: method and period
            //
            this.lblMethod.Location = new System.Drawing.Point(10, 45); this.lblMethod.Size = new System.Drawing.Size(60, 20); this.lblMethod.Text = "Method";
            this.cboMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMethod.Location = new System.Drawing.Point(75, 42); this.cboMethod.Name = "cboMethod"; this.cboMethod.Size = new System.Drawing.Size(120, 21);
            this.chkDateCondition.Location = new System.Drawing.Point(205, 43); this.chkDateCondition.Name = "chkDateCondition"; this.chkDateCondition.Size = new System.Drawing.Size(90, 20); this.chkDateCondition.Text = "Period from";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(300, 42); this.dtpStart.Name = "dtpStart"; this.dtpStart.Size = new System.Drawing.Size(100, 20);
            this.dtpStop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStop.Location = new System.Drawing.Point(410, 42); this.dtpStop.Name = "dtpStop"; this.dtpStop.Size = new System.Drawing.Size(100, 20);
            //
            // row 3: what to import
            //
            this.optMasters.Checked = true;
            this.optMasters.Location = new System.Drawing.Point(10, 77); this.optMasters.Name = "optMasters"; this.optMasters.Size = new System.Drawing.Size(65, 20); this.optMasters.Text = "Master";
            this.optMasters.CheckedChanged += new System.EventHandler(this.optMasters_CheckedChanged);
            this.cboMasters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMasters.Location = new System.Drawing.Point(75, 76); this.cboMasters.Name = "cboMasters"; this.cboMasters.Size = new System.Drawing.Size(160, 21);
            this.optTransactions.Location = new System.Drawing.Point(255, 77); this.optTransactions.Name = "optTransactions"; this.optTransactions.Size = new System.Drawing.Size(90, 20); this.optTransactions.Text = "Transaction";
            this.cboTransactions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransactions.Enabled = false;
            this.cboTransactions.Location = new System.Drawing.Point(350, 76); this.cboTransactions.Name = "cboTransactions"; this.cboTransactions.Size = new System.Drawing.Size(160, 21);
            //
            // dgvImport
            //
            this.dgvImport.AllowUserToAddRows = false;
            this.dgvImport.AllowUserToDeleteRows = false;
            this.dgvImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvImport.Name = "dgvImport";
            this.dgvImport.ReadOnly = true;
            //
            // panFooter
            //
            this.panFooter.Controls.Add(this.lblStatus);
            this.panFooter.Controls.Add(this.btnRead);
            this.panFooter.Controls.Add(this.btnWrite);
            this.panFooter.Controls.Add(this.btnRenumber);
            this.panFooter.Controls.Add(this.btnClose);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(900, 45);
            this.lblStatus.Location = new System.Drawing.Point(10, 14); this.lblStatus.Name = "lblStatus"; this.lblStatus.Size = new System.Drawing.Size(300, 20);
            this.btnRead.Location = new System.Drawing.Point(480, 8); this.btnRead.Name = "btnRead"; this.btnRead.Size = new System.Drawing.Size(95, 28); this.btnRead.Text = "&Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnWrite.Location = new System.Drawing.Point(580, 8); this.btnWrite.Name = "btnWrite"; this.btnWrite.Size = new System.Drawing.Size(95, 28); this.btnWrite.Text = "&Import";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            this.btnRenumber.Location = new System.Drawing.Point(680, 8); this.btnRenumber.Name = "btnRenumber"; this.btnRenumber.Size = new System.Drawing.Size(95, 28); this.btnRenumber.Text = "Re&number";
            this.btnRenumber.Click += new System.EventHandler(this.btnRenumber_Click);
            this.btnClose.Location = new System.Drawing.Point(780, 8); this.btnClose.Name = "btnClose"; this.btnClose.Size = new System.Drawing.Size(95, 28); this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // stsImport
            //
            this.stsImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pbrImport });
            this.stsImport.Name = "stsImport";
            this.pbrImport.Name = "pbrImport";
            this.pbrImport.Size = new System.Drawing.Size(300, 16);
            this.pbrImport.Visible = false;
            //
            // frmDataImporting
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvImport);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.stsImport);
            this.Controls.Add(this.panHeader);
            this.Name = "frmDataImporting";
            this.Text = "Data Importing";
            this.Load += new System.EventHandler(this.frmDataImporting_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImport)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.stsImport.ResumeLayout(false);
            this.stsImport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.ComboBox cboMethod;
        private System.Windows.Forms.CheckBox chkDateCondition;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpStop;
        private System.Windows.Forms.RadioButton optMasters;
        private System.Windows.Forms.ComboBox cboMasters;
        private System.Windows.Forms.RadioButton optTransactions;
        private System.Windows.Forms.ComboBox cboTransactions;
        private System.Windows.Forms.DataGridView dgvImport;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.StatusStrip stsImport;
        private System.Windows.Forms.ToolStripProgressBar pbrImport;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRenumber;
        private System.Windows.Forms.Button btnClose;
    }
}
