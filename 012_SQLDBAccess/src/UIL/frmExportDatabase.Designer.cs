namespace SQLDBAccess.UIL
{
    partial class frmExportDatabase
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
            this.grpDestination = new System.Windows.Forms.GroupBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblTableType = new System.Windows.Forms.Label();
            this.cboTableTypes = new System.Windows.Forms.ComboBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.chkLstTables = new System.Windows.Forms.CheckedListBox();
            this.pbrExport = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpDestination.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Export Database";
            // 
            // grpDestination
            // 
            this.grpDestination.Controls.Add(this.lblServer);
            this.grpDestination.Controls.Add(this.txtServer);
            this.grpDestination.Controls.Add(this.lblDatabase);
            this.grpDestination.Controls.Add(this.txtDatabase);
            this.grpDestination.Controls.Add(this.lblUserName);
            this.grpDestination.Controls.Add(this.txtUserName);
            this.grpDestination.Controls.Add(this.lblPassword);
            this.grpDestination.Controls.Add(this.txtPassword);
            this.grpDestination.Controls.Add(this.btnTest);
            this.grpDestination.Location = new System.Drawing.Point(10, 62);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new System.Drawing.Size(504, 130);
            this.grpDestination.TabIndex = 1;
            this.grpDestination.Text = "Destination";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(12, 30);
            this.lblServer.Name = "lblServer";
            this.lblServer.TabIndex = 0;
            this.lblServer.AutoSize = true;
            this.lblServer.Text = "Server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(100, 26);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(150, 27);
            this.txtServer.TabIndex = 1;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(262, 30);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.TabIndex = 2;
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Text = "Database";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(340, 26);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(150, 27);
            this.txtDatabase.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 66);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 4;
            this.lblUserName.AutoSize = true;
            this.lblUserName.Text = "User";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(100, 62);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(150, 27);
            this.txtUserName.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(262, 66);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 6;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(340, 62);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(150, 27);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.PasswordChar = '*';
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(390, 94);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 30);
            this.btnTest.TabIndex = 8;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblTableType
            // 
            this.lblTableType.Location = new System.Drawing.Point(15, 206);
            this.lblTableType.Name = "lblTableType";
            this.lblTableType.TabIndex = 2;
            this.lblTableType.AutoSize = true;
            this.lblTableType.Text = "Table Type";
            // 
            // cboTableTypes
            // 
            this.cboTableTypes.Location = new System.Drawing.Point(110, 202);
            this.cboTableTypes.Name = "cboTableTypes";
            this.cboTableTypes.Size = new System.Drawing.Size(300, 27);
            this.cboTableTypes.TabIndex = 3;
            this.cboTableTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTableTypes.FormattingEnabled = true;
            this.cboTableTypes.SelectedIndexChanged += new System.EventHandler(this.cboTableTypes_SelectedIndexChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(420, 201);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(94, 28);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Select All";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // chkLstTables
            // 
            this.chkLstTables.Location = new System.Drawing.Point(10, 238);
            this.chkLstTables.Name = "chkLstTables";
            this.chkLstTables.Size = new System.Drawing.Size(504, 180);
            this.chkLstTables.TabIndex = 5;
            this.chkLstTables.CheckOnClick = true;
            this.chkLstTables.FormattingEnabled = true;
            // 
            // pbrExport
            // 
            this.pbrExport.Location = new System.Drawing.Point(10, 424);
            this.pbrExport.Name = "pbrExport";
            this.pbrExport.Size = new System.Drawing.Size(504, 20);
            this.pbrExport.TabIndex = 6;
            this.pbrExport.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(306, 14);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 30);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmExportDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 510);
            this.Controls.Add(this.pbrExport);
            this.Controls.Add(this.chkLstTables);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.cboTableTypes);
            this.Controls.Add(this.lblTableType);
            this.Controls.Add(this.grpDestination);
            this.Name = "frmExportDatabase";
            this.Text = "Export Database";
            this.Load += new System.EventHandler(this.frmExportDatabase_Load);
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDestination;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblTableType;
        private System.Windows.Forms.ComboBox cboTableTypes;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.CheckedListBox chkLstTables;
        private System.Windows.Forms.ProgressBar pbrExport;
        private System.Windows.Forms.Button btnExport;
    }
}
