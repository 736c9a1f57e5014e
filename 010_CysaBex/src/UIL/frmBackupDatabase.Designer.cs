namespace CysaBex.UIL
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
            this.lblDataFile = new System.Windows.Forms.Label();
            this.txtDataFile = new System.Windows.Forms.TextBox();
            this.lblBackupFile = new System.Windows.Forms.Label();
            this.txtBackupFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.dlgBackup = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Backup Database";
            // 
            // lblDataFile
            // 
            this.lblDataFile.Location = new System.Drawing.Point(20, 82);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.TabIndex = 1;
            this.lblDataFile.AutoSize = true;
            this.lblDataFile.Text = "Data File";
            // 
            // txtDataFile
            // 
            this.txtDataFile.Location = new System.Drawing.Point(130, 78);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.Size = new System.Drawing.Size(364, 27);
            this.txtDataFile.TabIndex = 2;
            this.txtDataFile.ReadOnly = true;
            // 
            // lblBackupFile
            // 
            this.lblBackupFile.Location = new System.Drawing.Point(20, 122);
            this.lblBackupFile.Name = "lblBackupFile";
            this.lblBackupFile.TabIndex = 3;
            this.lblBackupFile.AutoSize = true;
            this.lblBackupFile.Text = "Backup File";
            // 
            // txtBackupFile
            // 
            this.txtBackupFile.Location = new System.Drawing.Point(130, 118);
            this.txtBackupFile.Name = "txtBackupFile";
            this.txtBackupFile.Size = new System.Drawing.Size(320, 27);
            this.txtBackupFile.TabIndex = 4;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(454, 116);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(40, 30);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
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
            this.ClientSize = new System.Drawing.Size(524, 224);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtBackupFile);
            this.Controls.Add(this.lblBackupFile);
            this.Controls.Add(this.txtDataFile);
            this.Controls.Add(this.lblDataFile);
            this.Name = "frmBackupDatabase";
            this.Text = "Backup Database";
            this.Load += new System.EventHandler(this.frmBackupDatabase_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblDataFile;
        private System.Windows.Forms.TextBox txtDataFile;
        private System.Windows.Forms.Label lblBackupFile;
        private System.Windows.Forms.TextBox txtBackupFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.SaveFileDialog dlgBackup;
    }
}
