namespace Inventory.UIL
{
    partial class frmPrintOptionDialogue
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrintDesign;
        private System.Windows.Forms.ComboBox cboPrintDesign;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.NumericUpDown nudCopies;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPrintDesign = new System.Windows.Forms.Label();
            this.cboPrintDesign = new System.Windows.Forms.ComboBox();
            this.lblCopies = new System.Windows.Forms.Label();
            this.nudCopies = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrintDesign
            // 
            this.lblPrintDesign.AutoSize = true;
            this.lblPrintDesign.Location = new System.Drawing.Point(12, 18);
            this.lblPrintDesign.Name = "lblPrintDesign";
            this.lblPrintDesign.Text = "Print Design";
            // 
            // cboPrintDesign
            // 
            this.cboPrintDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintDesign.Location = new System.Drawing.Point(110, 14);
            this.cboPrintDesign.Name = "cboPrintDesign";
            this.cboPrintDesign.Size = new System.Drawing.Size(260, 27);
            this.cboPrintDesign.TabIndex = 0;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(12, 54);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Text = "Copies";
            // 
            // nudCopies
            // 
            this.nudCopies.Location = new System.Drawing.Point(110, 50);
            this.nudCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(60, 27);
            this.nudCopies.TabIndex = 1;
            this.nudCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(214, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // frmPrintOptionDialogue
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 132);
            this.Controls.Add(this.lblPrintDesign);
            this.Controls.Add(this.cboPrintDesign);
            this.Controls.Add(this.lblCopies);
            this.Controls.Add(this.nudCopies);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintOptionDialogue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Options";
            this.Load += new System.EventHandler(this.frmPrintOptionDialogue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
