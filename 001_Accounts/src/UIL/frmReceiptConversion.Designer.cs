namespace Accounts.UIL
{
    partial class frmReceiptConversion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboReportType = new UserControls.UIL.ComboControl();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.lblRptType = new System.Windows.Forms.Label();
            this.dtpRptStop = new UserControls.UIL.DTPickerControl();
            this.dtpRptStart = new UserControls.UIL.DTPickerControl();
            this.dgcReceipts = new UserControls.UIL.DataGridControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcReceipts)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.cboReportType);
            this.panel1.Controls.Add(this.btnConvert);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.lblRptDate);
            this.panel1.Controls.Add(this.lblRptType);
            this.panel1.Controls.Add(this.dtpRptStop);
            this.panel1.Controls.Add(this.dtpRptStart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1066, 58);
            this.panel1.TabIndex = 1;
            // 
            // cboReportType
            // 
            this.cboReportType.DisplayMember = "NameColumn";
            this.cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportType.EscapeDeselect = false;
            this.cboReportType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportType.FormattingEnabled = true;
            this.cboReportType.Location = new System.Drawing.Point(100, 18);
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.Size = new System.Drawing.Size(250, 27);
            this.cboReportType.TabIndex = 1;
            this.cboReportType.ToolTipText = null;
            this.cboReportType.ValueMember = "NumberColumn";
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(462, 16);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(100, 30);
            this.btnConvert.TabIndex = 7;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(356, 16);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 30);
            this.btnShow.TabIndex = 7;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblRptDate
            // 
            this.lblRptDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptDate.Location = new System.Drawing.Point(704, 22);
            this.lblRptDate.Name = "lblRptDate";
            this.lblRptDate.Size = new System.Drawing.Size(40, 19);
            this.lblRptDate.TabIndex = 4;
            this.lblRptDate.Text = "Date";
            // 
            // lblRptType
            // 
            this.lblRptType.AutoSize = true;
            this.lblRptType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptType.Location = new System.Drawing.Point(10, 22);
            this.lblRptType.Name = "lblRptType";
            this.lblRptType.Size = new System.Drawing.Size(65, 19);
            this.lblRptType.TabIndex = 0;
            this.lblRptType.Text = "Receipts";
            // 
            // dtpRptStop
            // 
            this.dtpRptStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpRptStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStop.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRptStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStop.Location = new System.Drawing.Point(904, 18);
            this.dtpRptStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStop.Name = "dtpRptStop";
            this.dtpRptStop.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStop.TabIndex = 6;
            // 
            // dtpRptStart
            // 
            this.dtpRptStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpRptStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStart.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRptStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStart.Location = new System.Drawing.Point(754, 18);
            this.dtpRptStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStart.Name = "dtpRptStart";
            this.dtpRptStart.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStart.TabIndex = 5;
            // 
            // dgcReceipts
            // 
            this.dgcReceipts.AllowUserToAddRows = false;
            this.dgcReceipts.AllowUserToDeleteRows = false;
            this.dgcReceipts.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgcReceipts.CellNewValue = null;
            this.dgcReceipts.CellOldValue = null;
            this.dgcReceipts.CellValidColumn = 0;
            this.dgcReceipts.CellValidResult = false;
            this.dgcReceipts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcReceipts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgcReceipts.GridColumns = null;
            this.dgcReceipts.Location = new System.Drawing.Point(0, 58);
            this.dgcReceipts.LookupCancel = false;
            this.dgcReceipts.LookupValidation = 0;
            this.dgcReceipts.Name = "dgcReceipts";
            this.dgcReceipts.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgcReceipts.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgcReceipts.RowTemplate.Height = 26;
            this.dgcReceipts.RowValueChanged = false;
            this.dgcReceipts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgcReceipts.Size = new System.Drawing.Size(1066, 381);
            this.dgcReceipts.TabIndex = 3;
            // 
            // frmReceiptConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 439);
            this.Controls.Add(this.dgcReceipts);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmReceiptConversion";
            this.Text = "OrderConversion";
            this.Load += new System.EventHandler(this.frmReceiptConversion_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcReceipts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRptDate;
        private System.Windows.Forms.Label lblRptType;
        private UserControls.UIL.DTPickerControl dtpRptStop;
        private UserControls.UIL.DTPickerControl dtpRptStart;
        public UserControls.UIL.ComboControl cboReportType;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnConvert;
        private UserControls.UIL.DataGridControl dgcReceipts;
    }
}
