namespace Inventory.UIL
{
    partial class frmDataImportSeries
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
            this.lblSource = new System.Windows.Forms.Label();
            this.lblItemSeries = new System.Windows.Forms.Label();
            this.nudItemSeries = new System.Windows.Forms.NumericUpDown();
            this.lblSalesSeries = new System.Windows.Forms.Label();
            this.nudSalesSeries = new System.Windows.Forms.NumericUpDown();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpStop = new System.Windows.Forms.DateTimePicker();
            this.dgvSales = new System.Windows.Forms.DataGridView();
            this.panFooter = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudItemSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSalesSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSales)).BeginInit();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            //
            // panHeader
            //
            this.panHeader.Controls.Add(this.lblSource);
            this.panHeader.Controls.Add(this.lblItemSeries);
            this.panHeader.Controls.Add(this.nudItemSeries);
            this.panHeader.Controls.Add(this.lblSalesSeries);
            this.panHeader.Controls.Add(this.nudSalesSeries);
            this.panHeader.Controls.Add(this.lblPeriod);
            this.panHeader.Controls.Add(this.dtpStart);
            this.panHeader.Controls.Add(this.dtpStop);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(700, 75);
            this.lblSource.Location = new System.Drawing.Point(10, 10); this.lblSource.Name = "lblSource"; this.lblSource.Size = new System.Drawing.Size(600, 20);
            this.lblItemSeries.Location = new System.Drawing.Point(10, 42); this.lblItemSeries.Size = new System.Drawing.Size(70, 20); this.lblItemSeries.Text = "Item Series";
            this.nudItemSeries.Location = new System.Drawing.Point(85, 40); this.nudItemSeries.Name = "nudItemSeries"; this.nudItemSeries.Size = new System.Drawing.Size(60, 20); this.nudItemSeries.Maximum = 999;
            this.lblSalesSeries.Location = new System.Drawing.Point(160, 42); this.lblSalesSeries.Size = new System.Drawing.Size(75, 20); this.lblSalesSeries.Text = "Sales Series";
            this.nudSalesSeries.Location = new System.Drawing.Point(240, 40); this.nudSalesSeries.Name = "nudSalesSeries"; this.nudSalesSeries.Size = new System.Drawing.Size(60, 20); this.nudSalesSeries.Maximum = 999; this.nudSalesSeries.Value = 1;
            this.lblPeriod.Location = new System.Drawing.Point(320, 42); this.lblPeriod.Size = new System.Drawing.Size(45, 20); this.lblPeriod.Text = "Period";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(370, 40); this.dtpStart.Name = "dtpStart"; this.dtpStart.Size = new System.Drawing.Size(100, 20);
            this.dtpStop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStop.Location = new System.Drawing.Point(480, 40); this.dtpStop.Name = "dtpStop"; this.dtpStop.Size = new System.Drawing.Size(100, 20);
            //
            // dgvSales
            //
            this.dgvSales.AllowUserToAddRows = false;
            this.dgvSales.AllowUserToDeleteRows = false;
            this.dgvSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSales.Name = "dgvSales";
            this.dgvSales.ReadOnly = true;
            //
            // panFooter
            //
            this.panFooter.Controls.Add(this.lblStatus);
            this.panFooter.Controls.Add(this.btnRead);
            this.panFooter.Controls.Add(this.btnWrite);
            this.panFooter.Controls.Add(this.btnDelete);
            this.panFooter.Controls.Add(this.btnClose);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(700, 45);
            this.lblStatus.Location = new System.Drawing.Point(10, 14); this.lblStatus.Name = "lblStatus"; this.lblStatus.Size = new System.Drawing.Size(250, 20);
            this.btnRead.Location = new System.Drawing.Point(290, 8); this.btnRead.Name = "btnRead"; this.btnRead.Size = new System.Drawing.Size(95, 28); this.btnRead.Text = "&Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnWrite.Location = new System.Drawing.Point(390, 8); this.btnWrite.Name = "btnWrite"; this.btnWrite.Size = new System.Drawing.Size(95, 28); this.btnWrite.Text = "&Import";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            this.btnDelete.Location = new System.Drawing.Point(490, 8); this.btnDelete.Name = "btnDelete"; this.btnDelete.Size = new System.Drawing.Size(95, 28); this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new System.Drawing.Point(590, 8); this.btnClose.Name = "btnClose"; this.btnClose.Size = new System.Drawing.Size(95, 28); this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // frmDataImportSeries
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.dgvSales);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Name = "frmDataImportSeries";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Import Series";
            this.Load += new System.EventHandler(this.frmDataImportSeries_Load);
            this.panHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudItemSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSalesSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSales)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblItemSeries;
        private System.Windows.Forms.NumericUpDown nudItemSeries;
        private System.Windows.Forms.Label lblSalesSeries;
        private System.Windows.Forms.NumericUpDown nudSalesSeries;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpStop;
        private System.Windows.Forms.DataGridView dgvSales;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
