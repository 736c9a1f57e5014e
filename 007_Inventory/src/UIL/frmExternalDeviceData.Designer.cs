namespace Inventory.UIL
{
    partial class frmExternalDeviceData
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
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.panFooter = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            //
            // panHeader
            //
            this.panHeader.Controls.Add(this.lblFileName);
            this.panHeader.Controls.Add(this.txtFileName);
            this.panHeader.Controls.Add(this.btnOpen);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(700, 45);
            this.lblFileName.Location = new System.Drawing.Point(10, 14); this.lblFileName.Size = new System.Drawing.Size(60, 20); this.lblFileName.Text = "Data File";
            this.txtFileName.Location = new System.Drawing.Point(75, 11); this.txtFileName.Name = "txtFileName"; this.txtFileName.ReadOnly = true; this.txtFileName.Size = new System.Drawing.Size(500, 20);
            this.btnOpen.Location = new System.Drawing.Point(585, 8); this.btnOpen.Name = "btnOpen"; this.btnOpen.Size = new System.Drawing.Size(95, 28); this.btnOpen.Text = "&Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            //
            // dgvData
            //
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            //
            // panFooter
            //
            this.panFooter.Controls.Add(this.lblStatus);
            this.panFooter.Controls.Add(this.btnCopy);
            this.panFooter.Controls.Add(this.btnExport);
            this.panFooter.Controls.Add(this.btnClose);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(700, 45);
            this.lblStatus.Location = new System.Drawing.Point(10, 14); this.lblStatus.Name = "lblStatus"; this.lblStatus.Size = new System.Drawing.Size(250, 20);
            this.btnCopy.Location = new System.Drawing.Point(385, 8); this.btnCopy.Name = "btnCopy"; this.btnCopy.Size = new System.Drawing.Size(95, 28); this.btnCopy.Text = "Co&py";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnExport.Location = new System.Drawing.Point(485, 8); this.btnExport.Name = "btnExport"; this.btnExport.Size = new System.Drawing.Size(95, 28); this.btnExport.Text = "&Excel";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnClose.Location = new System.Drawing.Point(585, 8); this.btnClose.Name = "btnClose"; this.btnClose.Size = new System.Drawing.Size(95, 28); this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // frmExternalDeviceData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Name = "frmExternalDeviceData";
            this.Text = "External Device Data";
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
    }
}
