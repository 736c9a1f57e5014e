namespace TransTools.UIL
{
    partial class frmGeneralSplitReports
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeneralSplitReports));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDataSearch = new System.Windows.Forms.Button();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.lblRptType = new System.Windows.Forms.Label();
            this.dtpRptStop = new UserControls.UIL.DTPickerControl();
            this.dtpRptStart = new UserControls.UIL.DTPickerControl();
            this.cboReportTypeLookup = new UserControls.UIL.ComboControl();
            this.cboReportDataLookup = new UserControls.UIL.ComboControl();
            this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReportFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPrintTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShowFilterRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemXMLFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.ttTotal = new System.Windows.Forms.ToolTip(this.components);
            this.egcReport = new UserControls.UIL.ReportGridControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.egcSubReport = new UserControls.UIL.ReportGridControl();
            this.tsmRDLCTags = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.cmsReport.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDataSearch);
            this.panel1.Controls.Add(this.lblRptDate);
            this.panel1.Controls.Add(this.lblRptType);
            this.panel1.Controls.Add(this.dtpRptStop);
            this.panel1.Controls.Add(this.dtpRptStart);
            this.panel1.Controls.Add(this.cboReportTypeLookup);
            this.panel1.Controls.Add(this.cboReportDataLookup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1054, 58);
            this.panel1.TabIndex = 0;
            // 
            // btnDataSearch
            // 
            this.btnDataSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnDataSearch.Image")));
            this.btnDataSearch.Location = new System.Drawing.Point(603, 16);
            this.btnDataSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnDataSearch.Name = "btnDataSearch";
            this.btnDataSearch.Size = new System.Drawing.Size(30, 30);
            this.btnDataSearch.TabIndex = 3;
            this.btnDataSearch.UseVisualStyleBackColor = true;
            this.btnDataSearch.Click += new System.EventHandler(this.btnDataSearch_Click);
            // 
            // lblRptDate
            // 
            this.lblRptDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptDate.Location = new System.Drawing.Point(692, 22);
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
            this.dtpRptStop.Location = new System.Drawing.Point(892, 18);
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
            this.dtpRptStart.Location = new System.Drawing.Point(742, 18);
            this.dtpRptStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpRptStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpRptStart.Name = "dtpRptStart";
            this.dtpRptStart.Size = new System.Drawing.Size(143, 27);
            this.dtpRptStart.TabIndex = 5;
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
            this.cboReportTypeLookup.Size = new System.Drawing.Size(214, 27);
            this.cboReportTypeLookup.TabIndex = 1;
            this.cboReportTypeLookup.ToolTipText = null;
            this.cboReportTypeLookup.ValueMember = "NumberColumn";
            this.cboReportTypeLookup.SelectedIndexChanged += new System.EventHandler(this.cboReportTypeLookup_SelectedIndexChanged);
            this.cboReportTypeLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboReportTypeLookup_KeyDown);
            this.cboReportTypeLookup.Validating += new System.ComponentModel.CancelEventHandler(this.cboReportTypeLookup_Validating);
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
            this.cboReportDataLookup.Location = new System.Drawing.Point(292, 18);
            this.cboReportDataLookup.Name = "cboReportDataLookup";
            this.cboReportDataLookup.Size = new System.Drawing.Size(307, 27);
            this.cboReportDataLookup.TabIndex = 2;
            this.cboReportDataLookup.ToolTipText = null;
            this.cboReportDataLookup.ValueMember = "NumberColumn";
            this.cboReportDataLookup.SelectedIndexChanged += new System.EventHandler(this.cboReportDataLookup_SelectedIndexChanged);
            this.cboReportDataLookup.SelectionChangeCommitted += new System.EventHandler(this.cboReportDataLookup_SelectionChangeCommitted);
            this.cboReportDataLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboReportDataLookup_KeyDown);
            // 
            // cmsReport
            // 
            this.cmsReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemShow,
            this.tsmReportFilter,
            this.toolStripMenuItem3,
            this.tsmItemPrint,
            this.tsmItemPreview,
            this.tsmItemPrintTable,
            this.toolStripSeparator3,
            this.tsmShowFilterRow,
            this.toolStripSeparator1,
            this.tsmItemSelect,
            this.tsmItemCopy,
            this.tsmCopyHeader,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.tsmItemSettings,
            this.tsmRDLCTags});
            this.cmsReport.Name = "cmsReport";
            this.cmsReport.Size = new System.Drawing.Size(172, 314);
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
            this.tsmReportFilter.Click += new System.EventHandler(this.tsmReportFilter_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmItemPrint
            // 
            this.tsmItemPrint.Name = "tsmItemPrint";
            this.tsmItemPrint.Size = new System.Drawing.Size(171, 22);
            this.tsmItemPrint.Text = "Print Report";
            this.tsmItemPrint.Click += new System.EventHandler(this.tsmItemPrint_Click);
            // 
            // tsmItemPreview
            // 
            this.tsmItemPreview.Name = "tsmItemPreview";
            this.tsmItemPreview.Size = new System.Drawing.Size(171, 22);
            this.tsmItemPreview.Text = "Print Preview";
            this.tsmItemPreview.Click += new System.EventHandler(this.tsmItemPreview_Click);
            // 
            // tsmItemPrintTable
            // 
            this.tsmItemPrintTable.Name = "tsmItemPrintTable";
            this.tsmItemPrintTable.Size = new System.Drawing.Size(171, 22);
            this.tsmItemPrintTable.Text = "Print Table";
            this.tsmItemPrintTable.Click += new System.EventHandler(this.tsmItemPrintTable_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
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
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(168, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemExcel,
            this.tsmItemXMLFile});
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
            // tsmItemXMLFile
            // 
            this.tsmItemXMLFile.Name = "tsmItemXMLFile";
            this.tsmItemXMLFile.Size = new System.Drawing.Size(136, 22);
            this.tsmItemXMLFile.Text = "As XML File";
            this.tsmItemXMLFile.Click += new System.EventHandler(this.tsmItemXMLFile_Click);
            // 
            // tsmItemSettings
            // 
            this.tsmItemSettings.Name = "tsmItemSettings";
            this.tsmItemSettings.Size = new System.Drawing.Size(171, 22);
            this.tsmItemSettings.Text = "Column Settings";
            this.tsmItemSettings.Click += new System.EventHandler(this.tsmItemSettings_Click);
            // 
            // ttTotal
            // 
            this.ttTotal.IsBalloon = true;
            this.ttTotal.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttTotal.ToolTipTitle = "Total";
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
            this.egcReport.Size = new System.Drawing.Size(571, 383);
            this.egcReport.TabIndex = 2;
            this.egcReport.ToolTipTotal = null;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            this.egcReport.CellDoubleClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcReport_CellDoubleClick);
            this.egcReport.Load += new System.EventHandler(this.egcReport_Load);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 58);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.egcReport);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.egcSubReport);
            this.splitContainer1.Size = new System.Drawing.Size(1054, 383);
            this.splitContainer1.SplitterDistance = 571;
            this.splitContainer1.TabIndex = 3;
            // 
            // egcSubReport
            // 
            this.egcSubReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcSubReport.GridColumns = null;
            this.egcSubReport.Location = new System.Drawing.Point(0, 0);
            this.egcSubReport.Margin = new System.Windows.Forms.Padding(4);
            this.egcSubReport.Name = "egcSubReport";
            this.egcSubReport.ReadOnly = false;
            this.egcSubReport.SerialNumber = null;
            this.egcSubReport.ShowFilterRow = false;
            this.egcSubReport.ShowTotalRow = true;
            this.egcSubReport.Size = new System.Drawing.Size(479, 383);
            this.egcSubReport.TabIndex = 3;
            this.egcSubReport.ToolTipTotal = null;
            this.egcSubReport.TotalCaption = 0;
            this.egcSubReport.TotalValidation = 0;
            // 
            // tsmRDLCTags
            // 
            this.tsmRDLCTags.Name = "tsmRDLCTags";
            this.tsmRDLCTags.Size = new System.Drawing.Size(171, 22);
            this.tsmRDLCTags.Text = "Report Print Tags";
            this.tsmRDLCTags.Click += new System.EventHandler(this.tsmRDLCTags_Click);
            // 
            // frmGeneralSplitReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 441);
            this.ContextMenuStrip = this.cmsReport;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmGeneralSplitReports";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "General Split Reports";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmGeneralReports_Activated);
            this.Load += new System.EventHandler(this.frmGeneralReports_Load);
            this.Shown += new System.EventHandler(this.frmGeneralReports_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsReport.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRptDate;
        private System.Windows.Forms.Label lblRptType;
        private UserControls.UIL.DTPickerControl dtpRptStop;
        private UserControls.UIL.DTPickerControl dtpRptStart;
        private System.Windows.Forms.ContextMenuStrip cmsReport;
        private System.Windows.Forms.ToolStripMenuItem tsmItemShow;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmItemExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmItemCopy;
        public UserControls.UIL.ComboControl cboReportTypeLookup;
        public UserControls.UIL.ComboControl cboReportDataLookup;
        private System.Windows.Forms.Button btnDataSearch;
        private System.Windows.Forms.ToolTip ttTotal;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmReportFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private UserControls.UIL.ReportGridControl egcReport;
        private System.Windows.Forms.ToolStripMenuItem tsmShowFilterRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPrintTable;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmItemXMLFile;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UIL.ReportGridControl egcSubReport;
        private System.Windows.Forms.ToolStripMenuItem tsmRDLCTags;
    }
}
