namespace Inventory.UIL
{
    partial class frmTransTrashReport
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.lblRptType = new System.Windows.Forms.Label();
            this.dtpRptStop = new UserControls.UIL.DTPickerControl();
            this.dtpRptStart = new UserControls.UIL.DTPickerControl();
            this.cboReportTypeLookup = new UserControls.UIL.ComboControl();
            this.cboReportDataLookup = new UserControls.UIL.ComboControl();
            this.spConMain = new System.Windows.Forms.SplitContainer();
            this.spConHeader = new System.Windows.Forms.SplitContainer();
            this.dgvTrashSummary = new System.Windows.Forms.DataGridView();
            this.dgvSumSlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSumTransHeadNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTrashHead = new System.Windows.Forms.DataGridView();
            this.dgvHeadSlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadTrashDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadCounter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadTransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeadTrashTransNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.egcReport = new UserControls.UIL.ReportGridControl();
            this.panel1.SuspendLayout();
            this.spConMain.Panel1.SuspendLayout();
            this.spConMain.Panel2.SuspendLayout();
            this.spConMain.SuspendLayout();
            this.spConHeader.Panel1.SuspendLayout();
            this.spConHeader.Panel2.SuspendLayout();
            this.spConHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrashSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrashHead)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblRptDate);
            this.panel1.Controls.Add(this.lblRptType);
            this.panel1.Controls.Add(this.dtpRptStop);
            this.panel1.Controls.Add(this.dtpRptStart);
            this.panel1.Controls.Add(this.cboReportTypeLookup);
            this.panel1.Controls.Add(this.cboReportDataLookup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1017, 58);
            this.panel1.TabIndex = 0;
            // 
            // lblRptDate
            // 
            this.lblRptDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptDate.Location = new System.Drawing.Point(655, 22);
            this.lblRptDate.Name = "lblRptDate";
            this.lblRptDate.Size = new System.Drawing.Size(40, 19);
            this.lblRptDate.TabIndex = 3;
            this.lblRptDate.Text = "Date";
            // 
            // lblRptType
            // 
            this.lblRptType.AutoSize = true;
            this.lblRptType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptType.Location = new System.Drawing.Point(10, 22);
            this.lblRptType.Name = "lblRptType";
            this.lblRptType.Size = new System.Drawing.Size(52, 19);
            this.lblRptType.TabIndex = 0;
            this.lblRptType.Text = "Report";
            // 
            // dtpRptStop
            // 
            this.dtpRptStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpRptStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStop.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRptStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStop.Location = new System.Drawing.Point(855, 18);
            this.dtpRptStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStop.Name = "dtpRptStop";
            this.dtpRptStop.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStop.TabIndex = 5;
            // 
            // dtpRptStart
            // 
            this.dtpRptStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpRptStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStart.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRptStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStart.Location = new System.Drawing.Point(705, 18);
            this.dtpRptStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStart.Name = "dtpRptStart";
            this.dtpRptStart.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStart.TabIndex = 4;
            // 
            // cboReportTypeLookup
            // 
            this.cboReportTypeLookup.DisplayMember = "NameColumn";
            this.cboReportTypeLookup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportTypeLookup.EscapeDeselect = false;
            this.cboReportTypeLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportTypeLookup.FormattingEnabled = true;
            this.cboReportTypeLookup.Location = new System.Drawing.Point(72, 18);
            this.cboReportTypeLookup.Name = "cboReportTypeLookup";
            this.cboReportTypeLookup.Size = new System.Drawing.Size(310, 27);
            this.cboReportTypeLookup.TabIndex = 1;
            this.cboReportTypeLookup.ToolTipText = null;
            this.cboReportTypeLookup.ValueMember = "NumberColumn";
            // 
            // cboReportDataLookup
            // 
            this.cboReportDataLookup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboReportDataLookup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboReportDataLookup.DisplayMember = "NameColumn";
            this.cboReportDataLookup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportDataLookup.EscapeDeselect = false;
            this.cboReportDataLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportDataLookup.FormattingEnabled = true;
            this.cboReportDataLookup.Location = new System.Drawing.Point(388, 18);
            this.cboReportDataLookup.Name = "cboReportDataLookup";
            this.cboReportDataLookup.Size = new System.Drawing.Size(210, 27);
            this.cboReportDataLookup.TabIndex = 2;
            this.cboReportDataLookup.ToolTipText = null;
            this.cboReportDataLookup.ValueMember = "NumberColumn";
            // 
            // spConMain
            // 
            this.spConMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spConMain.Location = new System.Drawing.Point(0, 58);
            this.spConMain.Name = "spConMain";
            this.spConMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spConMain.Panel1.Controls.Add(this.spConHeader);
            this.spConMain.Panel2.Controls.Add(this.egcReport);
            this.spConMain.Size = new System.Drawing.Size(1017, 421);
            this.spConMain.SplitterDistance = 170;
            this.spConMain.TabIndex = 1;
            // 
            // spConHeader
            // 
            this.spConHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spConHeader.Location = new System.Drawing.Point(0, 0);
            this.spConHeader.Name = "spConHeader";
            this.spConHeader.Panel1.Controls.Add(this.dgvTrashSummary);
            this.spConHeader.Panel2.Controls.Add(this.dgvTrashHead);
            this.spConHeader.Size = new System.Drawing.Size(1017, 170);
            this.spConHeader.SplitterDistance = 310;
            this.spConHeader.TabIndex = 0;
            // 
            // dgvTrashSummary
            // 
            this.dgvTrashSummary.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvTrashSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrashSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvSumSlNumber,
            this.dgvSumSeries,
            this.dgvSumNumber,
            this.dgvSumCount,
            this.dgvSumTransHeadNumber});
            this.dgvTrashSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrashSummary.Location = new System.Drawing.Point(0, 0);
            this.dgvTrashSummary.Name = "dgvTrashSummary";
            this.dgvTrashSummary.RowHeadersVisible = false;
            this.dgvTrashSummary.RowTemplate.Height = 25;
            this.dgvTrashSummary.Size = new System.Drawing.Size(310, 170);
            this.dgvTrashSummary.TabIndex = 0;
            this.dgvTrashSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrashSummary_CellDoubleClick);
            // 
            // dgvSumSlNumber
            // 
            this.dgvSumSlNumber.DataPropertyName = "SlNumber";
            this.dgvSumSlNumber.HeaderText = "SlNo";
            this.dgvSumSlNumber.Name = "dgvSumSlNumber";
            this.dgvSumSlNumber.ReadOnly = true;
            this.dgvSumSlNumber.Width = 50;
            // 
            // dgvSumSeries
            // 
            this.dgvSumSeries.DataPropertyName = "SeriesName";
            this.dgvSumSeries.HeaderText = "Series";
            this.dgvSumSeries.Name = "dgvSumSeries";
            this.dgvSumSeries.ReadOnly = true;
            // 
            // dgvSumNumber
            // 
            this.dgvSumNumber.DataPropertyName = "TransactionNumber";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvSumNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSumNumber.HeaderText = "Number";
            this.dgvSumNumber.Name = "dgvSumNumber";
            this.dgvSumNumber.ReadOnly = true;
            this.dgvSumNumber.Width = 150;
            // 
            // dgvSumCount
            // 
            this.dgvSumCount.DataPropertyName = "TrashCount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvSumCount.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSumCount.HeaderText = "Count";
            this.dgvSumCount.Name = "dgvSumCount";
            this.dgvSumCount.ReadOnly = true;
            // 
            // dgvSumTransHeadNumber
            // 
            this.dgvSumTransHeadNumber.DataPropertyName = "TransHeadNumber";
            this.dgvSumTransHeadNumber.HeaderText = "TransHeadNumber";
            this.dgvSumTransHeadNumber.Name = "dgvSumTransHeadNumber";
            this.dgvSumTransHeadNumber.ReadOnly = true;
            this.dgvSumTransHeadNumber.Visible = false;
            // 
            // dgvTrashHead
            // 
            this.dgvTrashHead.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvTrashHead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrashHead.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvHeadSlNumber,
            this.dgvHeadTrashDate,
            this.dgvHeadUserName,
            this.dgvHeadCounter,
            this.dgvHeadTransDate,
            this.dgvHeadCustomer,
            this.dgvHeadAmount,
            this.dgvHeadRemarks,
            this.dgvHeadTrashTransNumber});
            this.dgvTrashHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrashHead.Location = new System.Drawing.Point(0, 0);
            this.dgvTrashHead.Name = "dgvTrashHead";
            this.dgvTrashHead.RowHeadersVisible = false;
            this.dgvTrashHead.RowTemplate.Height = 25;
            this.dgvTrashHead.Size = new System.Drawing.Size(703, 170);
            this.dgvTrashHead.TabIndex = 0;
            this.dgvTrashHead.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrashHead_CellDoubleClick);
            // 
            // dgvHeadSlNumber
            // 
            this.dgvHeadSlNumber.DataPropertyName = "SlNumber";
            this.dgvHeadSlNumber.HeaderText = "SlNo";
            this.dgvHeadSlNumber.Name = "dgvHeadSlNumber";
            this.dgvHeadSlNumber.ReadOnly = true;
            this.dgvHeadSlNumber.Width = 40;
            // 
            // dgvHeadTrashDate
            // 
            this.dgvHeadTrashDate.DataPropertyName = "TrashDateTime";
            this.dgvHeadTrashDate.HeaderText = "DateTime";
            this.dgvHeadTrashDate.Name = "dgvHeadTrashDate";
            this.dgvHeadTrashDate.ReadOnly = true;
            // 
            // dgvHeadUserName
            // 
            this.dgvHeadUserName.DataPropertyName = "UserName";
            this.dgvHeadUserName.HeaderText = "User";
            this.dgvHeadUserName.Name = "dgvHeadUserName";
            this.dgvHeadUserName.ReadOnly = true;
            // 
            // dgvHeadCounter
            // 
            this.dgvHeadCounter.DataPropertyName = "CounterNameTrash";
            this.dgvHeadCounter.HeaderText = "Counter";
            this.dgvHeadCounter.Name = "dgvHeadCounter";
            this.dgvHeadCounter.ReadOnly = true;
            // 
            // dgvHeadTransDate
            // 
            this.dgvHeadTransDate.DataPropertyName = "TransactionDate";
            this.dgvHeadTransDate.HeaderText = "InvoiceDate";
            this.dgvHeadTransDate.Name = "dgvHeadTransDate";
            this.dgvHeadTransDate.ReadOnly = true;
            // 
            // dgvHeadCustomer
            // 
            this.dgvHeadCustomer.DataPropertyName = "CustomerName";
            this.dgvHeadCustomer.HeaderText = "Customer";
            this.dgvHeadCustomer.Name = "dgvHeadCustomer";
            this.dgvHeadCustomer.ReadOnly = true;
            this.dgvHeadCustomer.Width = 150;
            // 
            // dgvHeadAmount
            // 
            this.dgvHeadAmount.DataPropertyName = "TransactionAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvHeadAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHeadAmount.HeaderText = "Amount";
            this.dgvHeadAmount.Name = "dgvHeadAmount";
            this.dgvHeadAmount.ReadOnly = true;
            // 
            // dgvHeadRemarks
            // 
            this.dgvHeadRemarks.DataPropertyName = "TransactionRemarks";
            this.dgvHeadRemarks.HeaderText = "Remarks";
            this.dgvHeadRemarks.Name = "dgvHeadRemarks";
            this.dgvHeadRemarks.ReadOnly = true;
            this.dgvHeadRemarks.Width = 150;
            // 
            // dgvHeadTrashTransNumber
            // 
            this.dgvHeadTrashTransNumber.DataPropertyName = "TrashTransNumber";
            this.dgvHeadTrashTransNumber.HeaderText = "TrashTransNumber";
            this.dgvHeadTrashTransNumber.Name = "dgvHeadTrashTransNumber";
            this.dgvHeadTrashTransNumber.ReadOnly = true;
            this.dgvHeadTrashTransNumber.Visible = false;
            // 
            // egcReport
            // 
            this.egcReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcReport.GridColumns = null;
            this.egcReport.Location = new System.Drawing.Point(0, 0);
            this.egcReport.Margin = new System.Windows.Forms.Padding(4);
            this.egcReport.Name = "egcReport";
            this.egcReport.ReadOnly = false;
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowFilterRow = false;
            this.egcReport.ShowTotalRow = true;
            this.egcReport.Size = new System.Drawing.Size(1017, 247);
            this.egcReport.TabIndex = 0;
            this.egcReport.ToolTipTotal = null;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            // 
            // frmTransTrashReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 479);
            this.Controls.Add(this.spConMain);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmTransTrashReport";
            this.Text = "TransTrashReport";
            this.Load += new System.EventHandler(this.frmTransTrashReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.spConMain.Panel1.ResumeLayout(false);
            this.spConMain.Panel2.ResumeLayout(false);
            this.spConMain.ResumeLayout(false);
            this.spConHeader.Panel1.ResumeLayout(false);
            this.spConHeader.Panel2.ResumeLayout(false);
            this.spConHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrashSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrashHead)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRptDate;
        private System.Windows.Forms.Label lblRptType;
        private UserControls.UIL.DTPickerControl dtpRptStop;
        private UserControls.UIL.DTPickerControl dtpRptStart;
        public UserControls.UIL.ComboControl cboReportTypeLookup;
        public UserControls.UIL.ComboControl cboReportDataLookup;
        private System.Windows.Forms.SplitContainer spConMain;
        private System.Windows.Forms.SplitContainer spConHeader;
        private System.Windows.Forms.DataGridView dgvTrashSummary;
        private System.Windows.Forms.DataGridView dgvTrashHead;
        private UserControls.UIL.ReportGridControl egcReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumSlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumSeries;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSumTransHeadNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadSlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadTrashDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadCounter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadTransDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeadTrashTransNumber;
    }
}
