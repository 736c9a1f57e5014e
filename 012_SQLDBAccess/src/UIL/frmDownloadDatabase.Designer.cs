namespace SQLDBAccess.UIL
{
    partial class frmDownloadDatabase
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
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.pbrDownload = new System.Windows.Forms.ProgressBar();
            this.btnDownload = new System.Windows.Forms.Button();
            this.dlgPath = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Download Database";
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
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(20, 162);
            this.lblPath.Name = "lblPath";
            this.lblPath.TabIndex = 5;
            this.lblPath.AutoSize = true;
            this.lblPath.Text = "Download Folder";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(150, 158);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(300, 27);
            this.txtPath.TabIndex = 6;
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
            // pbrDownload
            // 
            this.pbrDownload.Location = new System.Drawing.Point(20, 206);
            this.pbrDownload.Name = "pbrDownload";
            this.pbrDownload.Size = new System.Drawing.Size(474, 20);
            this.pbrDownload.TabIndex = 8;
            this.pbrDownload.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDownload);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(306, 14);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 30);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgPath
            // 
            // 
            // frmDownloadDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 304);
            this.Controls.Add(this.pbrDownload);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Name = "frmDownloadDatabase";
            this.Text = "Download Database";
            this.Load += new System.EventHandler(this.frmDownloadDatabase_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ProgressBar pbrDownload;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.FolderBrowserDialog dlgPath;
    }
}
