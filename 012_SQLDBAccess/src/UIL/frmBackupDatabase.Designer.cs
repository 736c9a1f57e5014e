namespace SQLDBAccess.UIL
{
    partial class frmBackupDatabase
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
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblBackupName = new System.Windows.Forms.Label();
            this.txtBackupName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.grpReminder = new System.Windows.Forms.GroupBox();
            this.lblReminder = new System.Windows.Forms.Label();
            this.numReminder = new System.Windows.Forms.NumericUpDown();
            this.btnReminder = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.dlgBackup = new System.Windows.Forms.SaveFileDialog();
            this.grpReminder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Backup Database";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(20, 82);
            this.lblServer.Name = "lblServer";
            this.lblServer.TabIndex = 1;
            this.lblServer.AutoSize = true;
            this.lblServer.Text = "Server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(150, 78);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(340, 27);
            this.txtServer.TabIndex = 2;
            this.txtServer.ReadOnly = true;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(20, 122);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.TabIndex = 3;
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Text = "Database";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(150, 118);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(340, 27);
            this.txtDatabase.TabIndex = 4;
            this.txtDatabase.ReadOnly = true;
            // 
            // lblBackupName
            // 
            this.lblBackupName.Location = new System.Drawing.Point(20, 162);
            this.lblBackupName.Name = "lblBackupName";
            this.lblBackupName.TabIndex = 5;
            this.lblBackupName.AutoSize = true;
            this.lblBackupName.Text = "Backup File";
            // 
            // txtBackupName
            // 
            this.txtBackupName.Location = new System.Drawing.Point(150, 158);
            this.txtBackupName.Name = "txtBackupName";
            this.txtBackupName.Size = new System.Drawing.Size(300, 27);
            this.txtBackupName.TabIndex = 6;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(454, 156);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(40, 30);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // grpReminder
            // 
            this.grpReminder.Controls.Add(this.lblReminder);
            this.grpReminder.Controls.Add(this.numReminder);
            this.grpReminder.Controls.Add(this.btnReminder);
            this.grpReminder.Location = new System.Drawing.Point(20, 200);
            this.grpReminder.Name = "grpReminder";
            this.grpReminder.Size = new System.Drawing.Size(474, 70);
            this.grpReminder.TabIndex = 8;
            this.grpReminder.Text = "Backup Reminder";
            // 
            // lblReminder
            // 
            this.lblReminder.Location = new System.Drawing.Point(16, 32);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.TabIndex = 0;
            this.lblReminder.AutoSize = true;
            this.lblReminder.Text = "Remind every (days)";
            // 
            // numReminder
            // 
            this.numReminder.Location = new System.Drawing.Point(180, 28);
            this.numReminder.Name = "numReminder";
            this.numReminder.Size = new System.Drawing.Size(90, 27);
            this.numReminder.TabIndex = 1;
            this.numReminder.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            // 
            // btnReminder
            // 
            this.btnReminder.Location = new System.Drawing.Point(356, 26);
            this.btnReminder.Name = "btnReminder";
            this.btnReminder.Size = new System.Drawing.Size(100, 30);
            this.btnReminder.TabIndex = 2;
            this.btnReminder.Text = "Set";
            this.btnReminder.UseVisualStyleBackColor = true;
            this.btnReminder.Click += new System.EventHandler(this.btnReminder_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnBackup);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(306, 14);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(100, 30);
            this.btnBackup.TabIndex = 0;
            this.btnBackup.Text = "Backup";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgBackup
            // 
            // 
            // frmBackupDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 344);
            this.Controls.Add(this.grpReminder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtBackupName);
            this.Controls.Add(this.lblBackupName);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Name = "frmBackupDatabase";
            this.Text = "Backup Database";
            this.Load += new System.EventHandler(this.frmBackupDatabase_Load);
            this.grpReminder.ResumeLayout(false);
            this.grpReminder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblBackupName;
        private System.Windows.Forms.TextBox txtBackupName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox grpReminder;
        private System.Windows.Forms.Label lblReminder;
        private System.Windows.Forms.NumericUpDown numReminder;
        private System.Windows.Forms.Button btnReminder;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.SaveFileDialog dlgBackup;
    }
}
