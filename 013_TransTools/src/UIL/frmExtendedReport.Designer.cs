namespace TransTools.UIL
{
    partial class frmExtendedReport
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExtendedReport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRptType = new System.Windows.Forms.Label();
            this.dtpRptStop = new UserControls.UIL.DTPickerControl();
            this.dtpRptStart = new UserControls.UIL.DTPickerControl();
            this.cboGroupType = new UserControls.UIL.ComboControl();
            this.cboReportTypeLookup = new UserControls.UIL.ComboControl();
            this.ttTotal = new System.Windows.Forms.ToolTip(this.components);
            this.cboDataFilter = new UserControls.UIL.ComboControl();
            this.cboGroupElement = new UserControls.UIL.ComboControl();
            this.cboReportDataLookup = new UserControls.UIL.ComboControl();
            this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReportFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShowFilterRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.egcReport = new UserControls.UIL.ReportGridControl();
            this.tsmRDLCTags = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.cmsReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblRptDate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblFilter);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblRptType);
            this.panel1.Controls.Add(this.dtpRptStop);
            this.panel1.Controls.Add(this.dtpRptStart);
            this.panel1.Controls.Add(this.cboGroupType);
            this.panel1.Controls.Add(this.cboReportTypeLookup);
            this.panel1.Controls.Add(this.cboDataFilter);
            this.panel1.Controls.Add(this.cboGroupElement);
            this.panel1.Controls.Add(this.cboReportDataLookup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1220, 100);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(976, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 19);
            this.label2.TabIndex = 10;
            this.label2.Text = "Date To";
            // 
            // lblRptDate
            // 
            this.lblRptDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRptDate.Location = new System.Drawing.Point(976, 22);
            this.lblRptDate.Name = "lblRptDate";
            this.lblRptDate.Size = new System.Drawing.Size(76, 19);
            this.lblRptDate.TabIndex = 8;
            this.lblRptDate.Text = "Date From";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(370, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Item";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(10, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Type";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFilter.Location = new System.Drawing.Point(742, 22);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(55, 19);
            this.lblFilter.TabIndex = 4;
            this.lblFilter.Text = "Filter-2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(370, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Filter";
            // 
            // lblRptType
            // 
            this.lblRptType.AutoSize = true;
            this.lblRptType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.dtpRptStop.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpRptStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStop.Location = new System.Drawing.Point(1058, 56);
            this.dtpRptStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStop.Name = "dtpRptStop";
            this.dtpRptStop.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStop.TabIndex = 11;
            // 
            // dtpRptStart
            // 
            this.dtpRptStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpRptStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpRptStart.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpRptStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStart.Location = new System.Drawing.Point(1058, 18);
            this.dtpRptStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStart.Name = "dtpRptStart";
            this.dtpRptStart.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStart.TabIndex = 9;
            // 
            // cboGroupType
            // 
            this.cboGroupType.DisplayMember = "NameColumn";
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.EscapeDeselect = true;
            this.cboGroupType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboGroupType.FormattingEnabled = true;
            this.cboGroupType.Location = new System.Drawing.Point(425, 18);
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(250, 27);
            this.cboGroupType.TabIndex = 5;
            this.cboGroupType.ToolTipText = null;
            this.cboGroupType.ValueMember = "NumberColumn";
            this.cboGroupType.SelectionChangeCommitted += new System.EventHandler(this.cboGroupType_SelectionChangeCommitted);
            this.cboGroupType.Validating += new System.ComponentModel.CancelEventHandler(this.cboGroupType_Validating);
            // 
            // cboReportTypeLookup
            // 
            this.cboReportTypeLookup.DisplayMember = "NameColumn";
            this.cboReportTypeLookup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportTypeLookup.EscapeDeselect = true;
            this.cboReportTypeLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboReportTypeLookup.FormattingEnabled = true;
            this.cboReportTypeLookup.Location = new System.Drawing.Point(72, 18);
            this.cboReportTypeLookup.Name = "cboReportTypeLookup";
            this.cboReportTypeLookup.Size = new System.Drawing.Size(250, 27);
            this.cboReportTypeLookup.TabIndex = 1;
            this.cboReportTypeLookup.ToolTipText = this.ttTotal;
            this.cboReportTypeLookup.ValueMember = "NumberColumn";
            this.cboReportTypeLookup.SelectionChangeCommitted += new System.EventHandler(this.cboReportTypeLookup_SelectionChangeCommitted);
            this.cboReportTypeLookup.Validating += new System.ComponentModel.CancelEventHandler(this.cboReportTypeLookup_Validating);
            // 
            // ttTotal
            // 
            this.ttTotal.IsBalloon = true;
            this.ttTotal.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttTotal.ToolTipTitle = "Total";
            // 
            // cboDataFilter
            // 
            this.cboDataFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDataFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDataFilter.DisplayMember = "NameColumn";
            this.cboDataFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataFilter.EscapeDeselect = true;
            this.cboDataFilter.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboDataFilter.FormattingEnabled = true;
            this.cboDataFilter.Location = new System.Drawing.Point(742, 56);
            this.cboDataFilter.Name = "cboDataFilter";
            this.cboDataFilter.Size = new System.Drawing.Size(200, 27);
            this.cboDataFilter.TabIndex = 7;
            this.cboDataFilter.ToolTipText = null;
            this.cboDataFilter.ValueMember = "NumberColumn";
            // 
            // cboGroupElement
            // 
            this.cboGroupElement.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGroupElement.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGroupElement.DisplayMember = "NameColumn";
            this.cboGroupElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupElement.EscapeDeselect = true;
            this.cboGroupElement.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboGroupElement.FormattingEnabled = true;
            this.cboGroupElement.Location = new System.Drawing.Point(425, 56);
            this.cboGroupElement.Name = "cboGroupElement";
            this.cboGroupElement.Size = new System.Drawing.Size(250, 27);
            this.cboGroupElement.TabIndex = 7;
            this.cboGroupElement.ToolTipText = null;
            this.cboGroupElement.ValueMember = "NumberColumn";
            // 
            // cboReportDataLookup
            // 
            this.cboReportDataLookup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboReportDataLookup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboReportDataLookup.DisplayMember = "NameColumn";
            this.cboReportDataLookup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportDataLookup.EscapeDeselect = true;
            this.cboReportDataLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboReportDataLookup.FormattingEnabled = true;
            this.cboReportDataLookup.Location = new System.Drawing.Point(72, 56);
            this.cboReportDataLookup.Name = "cboReportDataLookup";
            this.cboReportDataLookup.Size = new System.Drawing.Size(250, 27);
            this.cboReportDataLookup.TabIndex = 3;
            this.cboReportDataLookup.ToolTipText = null;
            this.cboReportDataLookup.ValueMember = "NumberColumn";
            this.cboReportDataLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboReportDataLookup_KeyDown);
            // 
            // cmsReport
            // 
            this.cmsReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemShow,
            this.tsmReportFilter,
            this.toolStripMenuItem2,
            this.tsmItemPrint,
            this.tsmItemPreview,
            this.toolStripMenuItem3,
            this.tsmShowFilterRow,
            this.toolStripSeparator1,
            this.tsmItemSelect,
            this.tsmItemCopy,
            this.tsmCopyHeader,
            this.toolStripMenuItem4,
            this.toolStripMenuItem1,
            this.tsmItemSettings,
            this.tsmRDLCTags});
            this.cmsReport.Name = "cmsReport";
            this.cmsReport.Size = new System.Drawing.Size(172, 292);
            // 
            // tsmItemShow
            // 
            this.tsmItemShow.Name = "tsmItemShow";
            this.tsmItemShow.Size = new System.Drawing.Size(171, 22);
            this.tsmItemShow.Text = "Show Report";
            this.tsmItemShow.Click += new System.EventHandler(this.tsmItemShow_Click);
            // 
            // tsmReportFilter
            // 
            this.tsmReportFilter.Name = "tsmReportFilter";
            this.tsmReportFilter.Size = new System.Drawing.Size(171, 22);
            this.tsmReportFilter.Text = "Report Filter";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmItemPrint
            // 
            this.tsmItemPrint.Name = "tsmItemPrint";
            this.tsmItemPrint.Size = new System.Drawing.Size(171, 22);
            this.tsmItemPrint.Text = "Print Report";
            // 
            // tsmItemPreview
            // 
            this.tsmItemPreview.Name = "tsmItemPreview";
            this.tsmItemPreview.Size = new System.Drawing.Size(171, 22);
            this.tsmItemPreview.Text = "Print Preview";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmShowFilterRow
            // 
            this.tsmShowFilterRow.CheckOnClick = true;
            this.tsmShowFilterRow.Name = "tsmShowFilterRow";
            this.tsmShowFilterRow.Size = new System.Drawing.Size(171, 22);
            this.tsmShowFilterRow.Text = "Show Filter Row";
            this.tsmShowFilterRow.Click += new System.EventHandler(this.tsmShowFilterRow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmItemSelect
            // 
            this.tsmItemSelect.Name = "tsmItemSelect";
            this.tsmItemSelect.Size = new System.Drawing.Size(171, 22);
            this.tsmItemSelect.Text = "Select All Cells";
            this.tsmItemSelect.Click += new System.EventHandler(this.tsmItemSelect_Click);
            // 
            // tsmItemCopy
            // 
            this.tsmItemCopy.Name = "tsmItemCopy";
            this.tsmItemCopy.Size = new System.Drawing.Size(171, 22);
            this.tsmItemCopy.Text = "Copy Cell Data";
            this.tsmItemCopy.Click += new System.EventHandler(this.tsmItemCopy_Click);
            // 
            // tsmCopyHeader
            // 
            this.tsmCopyHeader.Name = "tsmCopyHeader";
            this.tsmCopyHeader.Size = new System.Drawing.Size(171, 22);
            this.tsmCopyHeader.Text = "Copy With Header";
            this.tsmCopyHeader.Click += new System.EventHandler(this.tsmCopyHeader_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(168, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemExcel});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.toolStripMenuItem1.Text = "Export Report";
            // 
            // tsmItemExcel
            // 
            this.tsmItemExcel.Name = "tsmItemExcel";
            this.tsmItemExcel.Size = new System.Drawing.Size(136, 22);
            this.tsmItemExcel.Text = "To MS Excel";
            this.tsmItemExcel.Click += new System.EventHandler(this.tsmItemExcel_Click);
            // 
            // tsmItemSettings
            // 
            this.tsmItemSettings.Name = "tsmItemSettings";
            this.tsmItemSettings.Size = new System.Drawing.Size(171, 22);
            this.tsmItemSettings.Text = "Column Settings";
            // 
            // egcReport
            // 
            this.egcReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcReport.GridColumns = null;
            this.egcReport.Location = new System.Drawing.Point(0, 100);
            this.egcReport.Margin = new System.Windows.Forms.Padding(4);
            this.egcReport.Name = "egcReport";
            this.egcReport.ReadOnly = false;
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowFilterRow = false;
            this.egcReport.ShowTotalRow = true;
            this.egcReport.Size = new System.Drawing.Size(1220, 341);
            this.egcReport.TabIndex = 1;
            this.egcReport.ToolTipTotal = null;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            this.egcReport.CellDoubleClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcReport_CellDoubleClick);
            this.egcReport.Load += new System.EventHandler(this.egcReport_Load);
            // 
            // tsmRDLCTags
            // 
            this.tsmRDLCTags.Name = "tsmRDLCTags";
            this.tsmRDLCTags.Size = new System.Drawing.Size(171, 22);
            this.tsmRDLCTags.Text = "Report Print Tags";
            this.tsmRDLCTags.Click += new System.EventHandler(this.tsmRDLCTags_Click);
            // 
            // frmExtendedReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 441);
            this.ContextMenuStrip = this.cmsReport;
            this.Controls.Add(this.egcReport);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmExtendedReport";
            this.Text = "ExtendedReport";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmExtendedReport_Activated);
            this.Load += new System.EventHandler(this.frmExtendedReport_Load);
            this.Shown += new System.EventHandler(this.frmExtendedReport_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsReport.ResumeLayout(false);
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
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public UserControls.UIL.ComboControl cboGroupType;
        public UserControls.UIL.ComboControl cboGroupElement;
        private System.Windows.Forms.ToolTip ttTotal;
        private System.Windows.Forms.ContextMenuStrip cmsReport;
        private System.Windows.Forms.ToolStripMenuItem tsmItemShow;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmItemExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmItemCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSettings;
        private UserControls.UIL.ReportGridControl egcReport;
        private System.Windows.Forms.ToolStripMenuItem tsmReportFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmShowFilterRow;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Label lblFilter;
        public UserControls.UIL.ComboControl cboDataFilter;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmRDLCTags;
    }
}
