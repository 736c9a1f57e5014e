namespace TransTools.UIL
{
    partial class frmPrintPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Microsoft.Reporting.WinForms.ReportViewer rvwTesting;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rvwTesting = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rvwTesting
            // 
            this.rvwTesting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rvwTesting.Location = new System.Drawing.Point(0, 0);
            this.rvwTesting.Name = "rvwTesting";
            this.rvwTesting.Size = new System.Drawing.Size(428, 360);
            this.rvwTesting.TabIndex = 0;
            // 
            // frmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 360);
            this.Controls.Add(this.rvwTesting);
            this.Name = "frmPrintPreview";
            this.Text = "Print Preview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintPreview_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintPreview_Load);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ToolStripLabel StatusLabel { set; get; }

        #endregion
    }
}
