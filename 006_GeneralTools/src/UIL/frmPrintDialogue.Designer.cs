namespace GeneralTools.UIL
{
    partial class frmPrintDialogue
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
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.cboPrinterName = new System.Windows.Forms.ComboBox();
            this.lblPrintingMode = new System.Windows.Forms.Label();
            this.cboPrintingMode = new System.Windows.Forms.ComboBox();
            this.lblPrintFileName = new System.Windows.Forms.Label();
            this.txtPrintFileName = new System.Windows.Forms.TextBox();
            this.lblPrintCopies = new System.Windows.Forms.Label();
            this.nudPrintCopies = new System.Windows.Forms.NumericUpDown();
            this.lblPrintItemCount = new System.Windows.Forms.Label();
            this.nudPrintItemCount = new System.Windows.Forms.NumericUpDown();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.Location = new System.Drawing.Point(20, 23);
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.Size = new System.Drawing.Size(120, 20);
            this.lblPrinterName.Text = "Printer";
            // 
            // cboPrinterName
            // 
            this.cboPrinterName.Location = new System.Drawing.Point(150, 20);
            this.cboPrinterName.Name = "cboPrinterName";
            this.cboPrinterName.Size = new System.Drawing.Size(200, 21);
            this.cboPrinterName.TabIndex = 0;
            this.cboPrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // lblPrintingMode
            // 
            this.lblPrintingMode.Location = new System.Drawing.Point(20, 58);
            this.lblPrintingMode.Name = "lblPrintingMode";
            this.lblPrintingMode.Size = new System.Drawing.Size(120, 20);
            this.lblPrintingMode.Text = "Printing Mode";
            // 
            // cboPrintingMode
            // 
            this.cboPrintingMode.Location = new System.Drawing.Point(150, 55);
            this.cboPrintingMode.Name = "cboPrintingMode";
            this.cboPrintingMode.Size = new System.Drawing.Size(200, 21);
            this.cboPrintingMode.TabIndex = 1;
            this.cboPrintingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblPrintFileName
            // 
            this.lblPrintFileName.Location = new System.Drawing.Point(20, 93);
            this.lblPrintFileName.Name = "lblPrintFileName";
            this.lblPrintFileName.Size = new System.Drawing.Size(120, 20);
            this.lblPrintFileName.Text = "Design File";
            // 
            // txtPrintFileName
            // 
            this.txtPrintFileName.Location = new System.Drawing.Point(150, 90);
            this.txtPrintFileName.Name = "txtPrintFileName";
            this.txtPrintFileName.Size = new System.Drawing.Size(200, 20);
            this.txtPrintFileName.TabIndex = 2;
            // 
            // lblPrintCopies
            // 
            this.lblPrintCopies.Location = new System.Drawing.Point(20, 128);
            this.lblPrintCopies.Name = "lblPrintCopies";
            this.lblPrintCopies.Size = new System.Drawing.Size(120, 20);
            this.lblPrintCopies.Text = "Copies";
            // 
            // nudPrintCopies
            // 
            this.nudPrintCopies.Location = new System.Drawing.Point(150, 125);
            this.nudPrintCopies.Name = "nudPrintCopies";
            this.nudPrintCopies.Size = new System.Drawing.Size(200, 20);
            this.nudPrintCopies.TabIndex = 3;
            this.nudPrintCopies.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblPrintItemCount
            // 
            this.lblPrintItemCount.Location = new System.Drawing.Point(20, 163);
            this.lblPrintItemCount.Name = "lblPrintItemCount";
            this.lblPrintItemCount.Size = new System.Drawing.Size(120, 20);
            this.lblPrintItemCount.Text = "Items a Page";
            // 
            // nudPrintItemCount
            // 
            this.nudPrintItemCount.Location = new System.Drawing.Point(150, 160);
            this.nudPrintItemCount.Name = "nudPrintItemCount";
            this.nudPrintItemCount.Size = new System.Drawing.Size(200, 20);
            this.nudPrintItemCount.TabIndex = 4;
            this.nudPrintItemCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(155, 200);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(95, 28);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(260, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPrintDialogue
            // 
            this.AcceptButton = this.btnPrint;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 245);
            this.Controls.Add(this.lblPrinterName);
            this.Controls.Add(this.cboPrinterName);
            this.Controls.Add(this.lblPrintingMode);
            this.Controls.Add(this.cboPrintingMode);
            this.Controls.Add(this.lblPrintFileName);
            this.Controls.Add(this.txtPrintFileName);
            this.Controls.Add(this.lblPrintCopies);
            this.Controls.Add(this.nudPrintCopies);
            this.Controls.Add(this.lblPrintItemCount);
            this.Controls.Add(this.nudPrintItemCount);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmPrintDialogue";
            this.Text = "Print";
            this.Load += new System.EventHandler(this.frmPrintDialogue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPrinterName;
        private System.Windows.Forms.ComboBox cboPrinterName;
        private System.Windows.Forms.Label lblPrintingMode;
        private System.Windows.Forms.ComboBox cboPrintingMode;
        private System.Windows.Forms.Label lblPrintFileName;
        private System.Windows.Forms.TextBox txtPrintFileName;
        private System.Windows.Forms.Label lblPrintCopies;
        private System.Windows.Forms.NumericUpDown nudPrintCopies;
        private System.Windows.Forms.Label lblPrintItemCount;
        private System.Windows.Forms.NumericUpDown nudPrintItemCount;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
    }
}
