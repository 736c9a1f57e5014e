namespace TransTools.UIL
{
    partial class frmInvoicePreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.rptVwrInvoice = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rptVwrInvoice
            // 
            this.rptVwrInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptVwrInvoice.Location = new System.Drawing.Point(0, 0);
            this.rptVwrInvoice.Name = "rptVwrInvoice";
            this.rptVwrInvoice.Size = new System.Drawing.Size(637, 606);
            this.rptVwrInvoice.TabIndex = 0;
            // 
            // frmInvoicePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 606);
            this.Controls.Add(this.rptVwrInvoice);
            this.Name = "frmInvoicePreview";
            this.Text = "Invoice Print Preview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoicePreview_FormClosing);
            this.Load += new System.EventHandler(this.frmInvoicePreview_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public Microsoft.Reporting.WinForms.ReportViewer rptVwrInvoice;
    }
}
