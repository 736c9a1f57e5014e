namespace SQLDBAccess.UIL
{
    partial class frmDatabaseTools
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.panMenu = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnActive = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnStructure = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnRepair = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnMultipleBackup = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnMultipleDownload = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnReopen = new System.Windows.Forms.Button();
            this.btnDataServers = new System.Windows.Forms.Button();
            this.btnShowServers = new System.Windows.Forms.Button();
            this.lblActive = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.dlgStructure = new System.Windows.Forms.SaveFileDialog();
            this.panHeader.SuspendLayout();
            this.panMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblTitle);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(524, 58);
            this.panHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(13, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(498, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTitle.Text = "Database Tools";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panMenu
            // 
            this.panMenu.Controls.Add(this.btnSettings);
            this.panMenu.Controls.Add(this.btnActive);
            this.panMenu.Controls.Add(this.btnUpdate);
            this.panMenu.Controls.Add(this.btnStructure);
            this.panMenu.Controls.Add(this.btnPreview);
            this.panMenu.Controls.Add(this.btnRepair);
            this.panMenu.Controls.Add(this.btnBackup);
            this.panMenu.Controls.Add(this.btnMultipleBackup);
            this.panMenu.Controls.Add(this.btnDownload);
            this.panMenu.Controls.Add(this.btnMultipleDownload);
            this.panMenu.Controls.Add(this.btnExport);
            this.panMenu.Controls.Add(this.btnReopen);
            this.panMenu.Controls.Add(this.btnDataServers);
            this.panMenu.Controls.Add(this.btnShowServers);
            this.panMenu.Controls.Add(this.lblActive);
            this.panMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMenu.Location = new System.Drawing.Point(0, 58);
            this.panMenu.Name = "panMenu";
            this.panMenu.Size = new System.Drawing.Size(524, 300);
            this.panMenu.TabIndex = 1;
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(20, 14);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(234, 34);
            this.btnSettings.TabIndex = 0;
            this.btnSettings.Text = "Database Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(270, 14);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(234, 34);
            this.btnActive.TabIndex = 1;
            this.btnActive.Text = "Active Database";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(20, 54);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(234, 34);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update Database";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnStructure
            // 
            this.btnStructure.Location = new System.Drawing.Point(270, 54);
            this.btnStructure.Name = "btnStructure";
            this.btnStructure.Size = new System.Drawing.Size(234, 34);
            this.btnStructure.TabIndex = 3;
            this.btnStructure.Text = "Create Structure File";
            this.btnStructure.UseVisualStyleBackColor = true;
            this.btnStructure.Click += new System.EventHandler(this.btnStructure_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(20, 94);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(234, 34);
            this.btnPreview.TabIndex = 4;
            this.btnPreview.Text = "Database Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnRepair
            // 
            this.btnRepair.Location = new System.Drawing.Point(270, 94);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(234, 34);
            this.btnRepair.TabIndex = 5;
            this.btnRepair.Text = "Repair Database";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new System.EventHandler(this.btnRepair_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(20, 134);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(234, 34);
            this.btnBackup.TabIndex = 6;
            this.btnBackup.Text = "Backup Database";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnMultipleBackup
            // 
            this.btnMultipleBackup.Location = new System.Drawing.Point(270, 134);
            this.btnMultipleBackup.Name = "btnMultipleBackup";
            this.btnMultipleBackup.Size = new System.Drawing.Size(234, 34);
            this.btnMultipleBackup.TabIndex = 7;
            this.btnMultipleBackup.Text = "Multiple Backup";
            this.btnMultipleBackup.UseVisualStyleBackColor = true;
            this.btnMultipleBackup.Click += new System.EventHandler(this.btnMultipleBackup_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(20, 174);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(234, 34);
            this.btnDownload.TabIndex = 8;
            this.btnDownload.Text = "Download Database";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnMultipleDownload
            // 
            this.btnMultipleDownload.Location = new System.Drawing.Point(270, 174);
            this.btnMultipleDownload.Name = "btnMultipleDownload";
            this.btnMultipleDownload.Size = new System.Drawing.Size(234, 34);
            this.btnMultipleDownload.TabIndex = 9;
            this.btnMultipleDownload.Text = "Multiple Download";
            this.btnMultipleDownload.UseVisualStyleBackColor = true;
            this.btnMultipleDownload.Click += new System.EventHandler(this.btnMultipleDownload_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(20, 214);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(234, 34);
            this.btnExport.TabIndex = 10;
            this.btnExport.Text = "Export Database";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnReopen
            // 
            this.btnReopen.Location = new System.Drawing.Point(270, 214);
            this.btnReopen.Name = "btnReopen";
            this.btnReopen.Size = new System.Drawing.Size(234, 34);
            this.btnReopen.TabIndex = 11;
            this.btnReopen.Text = "Reopen Connection";
            this.btnReopen.UseVisualStyleBackColor = true;
            this.btnReopen.Click += new System.EventHandler(this.btnReopen_Click);
            // 
            // btnDataServers
            // 
            this.btnDataServers.Location = new System.Drawing.Point(20, 254);
            this.btnDataServers.Name = "btnDataServers";
            this.btnDataServers.Size = new System.Drawing.Size(234, 34);
            this.btnDataServers.TabIndex = 12;
            this.btnDataServers.Text = "Data Servers";
            this.btnDataServers.UseVisualStyleBackColor = true;
            this.btnDataServers.Click += new System.EventHandler(this.btnDataServers_Click);
            // 
            // btnShowServers
            // 
            this.btnShowServers.Location = new System.Drawing.Point(270, 254);
            this.btnShowServers.Name = "btnShowServers";
            this.btnShowServers.Size = new System.Drawing.Size(234, 34);
            this.btnShowServers.TabIndex = 13;
            this.btnShowServers.Text = "Select Data Server";
            this.btnShowServers.UseVisualStyleBackColor = true;
            this.btnShowServers.Click += new System.EventHandler(this.btnShowServers_Click);
            // 
            // lblActive
            // 
            this.lblActive.Location = new System.Drawing.Point(20, 298);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(484, 22);
            this.lblActive.TabIndex = 14;
            this.lblActive.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 378);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 58);
            this.panel1.TabIndex = 2;
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(412, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgStructure
            // 
            // 
            // frmDatabaseTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 436);
            this.Controls.Add(this.panMenu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabaseTools";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Tools";
            this.Load += new System.EventHandler(this.frmDatabaseTools_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panMenu.ResumeLayout(false);
            this.panMenu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panMenu;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnActive;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnStructure;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnRepair;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnMultipleBackup;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnMultipleDownload;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnReopen;
        private System.Windows.Forms.Button btnDataServers;
        private System.Windows.Forms.Button btnShowServers;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog dlgStructure;
    }
}
