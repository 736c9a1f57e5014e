namespace SQLDBAccess.UIL
{
    partial class frmRepairDatabase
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
            this.optRestore = new System.Windows.Forms.RadioButton();
            this.optAttach = new System.Windows.Forms.RadioButton();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblBackupFile = new System.Windows.Forms.Label();
            this.txtBackupFile = new System.Windows.Forms.TextBox();
            this.btnBackupFile = new System.Windows.Forms.Button();
            this.lblDataFile = new System.Windows.Forms.Label();
            this.txtDataFile = new System.Windows.Forms.TextBox();
            this.btnDataFile = new System.Windows.Forms.Button();
            this.lblLogFile = new System.Windows.Forms.Label();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.btnLogFile = new System.Windows.Forms.Button();
            this.chkReplace = new System.Windows.Forms.CheckBox();
            this.chkSaveInfo = new System.Windows.Forms.CheckBox();
            this.btnRepair = new System.Windows.Forms.Button();
            this.dlgFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Repair Database";
            // 
            // optRestore
            // 
            this.optRestore.Location = new System.Drawing.Point(150, 66);
            this.optRestore.Name = "optRestore";
            this.optRestore.TabIndex = 1;
            this.optRestore.AutoSize = true;
            this.optRestore.Checked = true;
            this.optRestore.TabStop = true;
            this.optRestore.Text = "Restore backup";
            this.optRestore.UseVisualStyleBackColor = true;
            this.optRestore.CheckedChanged += new System.EventHandler(this.optRestore_CheckedChanged);
            // 
            // optAttach
            // 
            this.optAttach.Location = new System.Drawing.Point(310, 66);
            this.optAttach.Name = "optAttach";
            this.optAttach.TabIndex = 2;
            this.optAttach.AutoSize = true;
            this.optAttach.Text = "Attach data file";
            this.optAttach.UseVisualStyleBackColor = true;
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(20, 104);
            this.lblServer.Name = "lblServer";
            this.lblServer.TabIndex = 3;
            this.lblServer.AutoSize = true;
            this.lblServer.Text = "Server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(150, 100);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(340, 27);
            this.txtServer.TabIndex = 4;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(20, 140);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.TabIndex = 5;
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Text = "Database";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(150, 136);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(340, 27);
            this.txtDatabase.TabIndex = 6;
            // 
            // lblBackupFile
            // 
            this.lblBackupFile.Location = new System.Drawing.Point(20, 176);
            this.lblBackupFile.Name = "lblBackupFile";
            this.lblBackupFile.TabIndex = 7;
            this.lblBackupFile.AutoSize = true;
            this.lblBackupFile.Text = "Backup File";
            // 
            // txtBackupFile
            // 
            this.txtBackupFile.Location = new System.Drawing.Point(150, 172);
            this.txtBackupFile.Name = "txtBackupFile";
            this.txtBackupFile.Size = new System.Drawing.Size(300, 27);
            this.txtBackupFile.TabIndex = 8;
            // 
            // btnBackupFile
            // 
            this.btnBackupFile.Location = new System.Drawing.Point(454, 170);
            this.btnBackupFile.Name = "btnBackupFile";
            this.btnBackupFile.Size = new System.Drawing.Size(40, 30);
            this.btnBackupFile.TabIndex = 9;
            this.btnBackupFile.Text = "...";
            this.btnBackupFile.UseVisualStyleBackColor = true;
            this.btnBackupFile.Click += new System.EventHandler(this.btnBackupFile_Click);
            // 
            // lblDataFile
            // 
            this.lblDataFile.Location = new System.Drawing.Point(20, 212);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.TabIndex = 10;
            this.lblDataFile.AutoSize = true;
            this.lblDataFile.Text = "Data File";
            // 
            // txtDataFile
            // 
            this.txtDataFile.Location = new System.Drawing.Point(150, 208);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.Size = new System.Drawing.Size(300, 27);
            this.txtDataFile.TabIndex = 11;
            // 
            // btnDataFile
            // 
            this.btnDataFile.Location = new System.Drawing.Point(454, 206);
            this.btnDataFile.Name = "btnDataFile";
            this.btnDataFile.Size = new System.Drawing.Size(40, 30);
            this.btnDataFile.TabIndex = 12;
            this.btnDataFile.Text = "...";
            this.btnDataFile.UseVisualStyleBackColor = true;
            this.btnDataFile.Click += new System.EventHandler(this.btnDataFile_Click);
            // 
            // lblLogFile
            // 
            this.lblLogFile.Location = new System.Drawing.Point(20, 248);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.TabIndex = 13;
            this.lblLogFile.AutoSize = true;
            this.lblLogFile.Text = "Log File";
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(150, 244);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(300, 27);
            this.txtLogFile.TabIndex = 14;
            // 
            // btnLogFile
            // 
            this.btnLogFile.Location = new System.Drawing.Point(454, 242);
            this.btnLogFile.Name = "btnLogFile";
            this.btnLogFile.Size = new System.Drawing.Size(40, 30);
            this.btnLogFile.TabIndex = 15;
            this.btnLogFile.Text = "...";
            this.btnLogFile.UseVisualStyleBackColor = true;
            this.btnLogFile.Click += new System.EventHandler(this.btnLogFile_Click);
            // 
            // chkReplace
            // 
            this.chkReplace.Location = new System.Drawing.Point(150, 282);
            this.chkReplace.Name = "chkReplace";
            this.chkReplace.TabIndex = 16;
            this.chkReplace.AutoSize = true;
            this.chkReplace.Text = "Replace existing database";
            this.chkReplace.UseVisualStyleBackColor = true;
            // 
            // chkSaveInfo
            // 
            this.chkSaveInfo.Location = new System.Drawing.Point(150, 310);
            this.chkSaveInfo.Name = "chkSaveInfo";
            this.chkSaveInfo.TabIndex = 17;
            this.chkSaveInfo.AutoSize = true;
            this.chkSaveInfo.Text = "Remember file names";
            this.chkSaveInfo.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRepair);
            // 
            // btnRepair
            // 
            this.btnRepair.Location = new System.Drawing.Point(306, 14);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(100, 30);
            this.btnRepair.TabIndex = 0;
            this.btnRepair.Text = "Restore";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new System.EventHandler(this.btnRepair_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgFile
            // 
            // 
            // frmRepairDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 404);
            this.Controls.Add(this.chkSaveInfo);
            this.Controls.Add(this.chkReplace);
            this.Controls.Add(this.btnLogFile);
            this.Controls.Add(this.txtLogFile);
            this.Controls.Add(this.lblLogFile);
            this.Controls.Add(this.btnDataFile);
            this.Controls.Add(this.txtDataFile);
            this.Controls.Add(this.lblDataFile);
            this.Controls.Add(this.btnBackupFile);
            this.Controls.Add(this.txtBackupFile);
            this.Controls.Add(this.lblBackupFile);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.optAttach);
            this.Controls.Add(this.optRestore);
            this.Name = "frmRepairDatabase";
            this.Text = "Repair Database";
            this.Load += new System.EventHandler(this.frmRepairDatabase_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton optRestore;
        private System.Windows.Forms.RadioButton optAttach;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblBackupFile;
        private System.Windows.Forms.TextBox txtBackupFile;
        private System.Windows.Forms.Button btnBackupFile;
        private System.Windows.Forms.Label lblDataFile;
        private System.Windows.Forms.TextBox txtDataFile;
        private System.Windows.Forms.Button btnDataFile;
        private System.Windows.Forms.Label lblLogFile;
        private System.Windows.Forms.TextBox txtLogFile;
        private System.Windows.Forms.Button btnLogFile;
        private System.Windows.Forms.CheckBox chkReplace;
        private System.Windows.Forms.CheckBox chkSaveInfo;
        private System.Windows.Forms.Button btnRepair;
        private System.Windows.Forms.OpenFileDialog dlgFile;
    }
}
