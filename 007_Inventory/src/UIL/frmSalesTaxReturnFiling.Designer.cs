namespace Inventory.UIL
{
    partial class frmSalesTaxReturnFiling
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
            this.lblSalesType = new System.Windows.Forms.Label();
            this.cboSalesType = new UserControls.UIL.ComboControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpDateStop = new System.Windows.Forms.DateTimePicker();
            this.lblSection = new System.Windows.Forms.Label();
            this.cboSection = new UserControls.UIL.ComboControl();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvReturn = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesType
            // 
            this.lblSalesType.AutoSize = true;
            this.lblSalesType.Location = new System.Drawing.Point(20, 18);
            this.lblSalesType.Name = "lblSalesType";
            this.lblSalesType.Text = "Sales";
            // 
            // cboSalesType
            // 
            this.cboSalesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSalesType.Location = new System.Drawing.Point(80, 14);
            this.cboSalesType.Name = "cboSalesType";
            this.cboSalesType.Size = new System.Drawing.Size(140, 24);
            this.cboSalesType.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(240, 18);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date From / To";
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStart.Location = new System.Drawing.Point(340, 14);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(115, 24);
            this.dtpDateStart.TabIndex = 1;
            // 
            // dtpDateStop
            // 
            this.dtpDateStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpDateStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStop.Location = new System.Drawing.Point(460, 14);
            this.dtpDateStop.Name = "dtpDateStop";
            this.dtpDateStop.Size = new System.Drawing.Size(115, 24);
            this.dtpDateStop.TabIndex = 2;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(590, 18);
            this.lblSection.Name = "lblSection";
            this.lblSection.Text = "Table";
            // 
            // cboSection
            // 
            this.cboSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSection.Location = new System.Drawing.Point(640, 14);
            this.cboSection.Name = "cboSection";
            this.cboSection.Size = new System.Drawing.Size(150, 24);
            this.cboSection.TabIndex = 3;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(800, 12);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(90, 30);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(900, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // dgvReturn
            // 
            this.dgvReturn.AllowUserToAddRows = false;
            this.dgvReturn.AllowUserToDeleteRows = false;
            this.dgvReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReturn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReturn.ReadOnly = true;
            this.dgvReturn.Location = new System.Drawing.Point(20, 50);
            this.dgvReturn.Name = "dgvReturn";
            this.dgvReturn.Size = new System.Drawing.Size(970, 460);
            this.dgvReturn.TabIndex = 6;
            // 
            // frmSalesTaxReturnFiling
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1010, 530);
            this.Controls.Add(this.lblSalesType);
            this.Controls.Add(this.cboSalesType);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.dtpDateStop);
            this.Controls.Add(this.lblSection);
            this.Controls.Add(this.cboSection);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvReturn);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmSalesTaxReturnFiling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tax Return Filing";
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSalesType;
        private UserControls.UIL.ComboControl cboSalesType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.DateTimePicker dtpDateStop;
        private System.Windows.Forms.Label lblSection;
        private UserControls.UIL.ComboControl cboSection;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvReturn;
    }
}
