namespace TransTools.UIL
{
    partial class frmMasterReports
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMasterReports));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSearchItem = new MasterTools.UIL.CodeSearch();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.lblItemCaption = new System.Windows.Forms.Label();
            this.lblRptType = new System.Windows.Forms.Label();
            this.dtpRptStop = new UserControls.UIL.DTPickerControl();
            this.dtpRptStart = new UserControls.UIL.DTPickerControl();
            this.cboReportTypeLookup = new UserControls.UIL.ComboControl();
            this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReportFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShowFilterRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRDLCTags = new System.Windows.Forms.ToolStripMenuItem();
            this.ttTotal = new System.Windows.Forms.ToolTip(this.components);
            this.egcReport = new UserControls.UIL.ReportGridControl();
            this.panel1.SuspendLayout();
            this.cmsReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSearchItem);
            this.panel1.Controls.Add(this.lblRptDate);
            this.panel1.Controls.Add(this.lblItemCaption);
            this.panel1.Controls.Add(this.lblRptType);
            this.panel1.Controls.Add(this.dtpRptStop);
            this.panel1.Controls.Add(this.dtpRptStart);
            this.panel1.Controls.Add(this.cboReportTypeLookup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1261, 58);
            this.panel1.TabIndex = 0;
            // 
            // txtSearchItem
            // 
            this.txtSearchItem.AddressLookup = false;
            this.txtSearchItem.CodeBoxWidth = 100;
            this.txtSearchItem.CodeColumn = "";
            this.txtSearchItem.CreateButton = false;
            this.txtSearchItem.LineLayout = true;
            this.txtSearchItem.Location = new System.Drawing.Point(406, 18);
            this.txtSearchItem.MasterDetail = null;
            this.txtSearchItem.MasterGroup = null;
            this.txtSearchItem.Name = "txtSearchItem";
            this.txtSearchItem.NameColumn = "";
            this.txtSearchItem.NameLocked = false;
            this.txtSearchItem.NumberColumn = ((long)(0));
            this.txtSearchItem.ReadOnly = false;
            this.txtSearchItem.SearchButton = true;
            this.txtSearchItem.Size = new System.Drawing.Size(440, 27);
            this.txtSearchItem.StatusLabel = null;
            this.txtSearchItem.TabIndex = 7;
            // 
            // lblRptDate
            // 
            this.lblRptDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptDate.Location = new System.Drawing.Point(899, 22);
            this.lblRptDate.Name = "lblRptDate";
            this.lblRptDate.Size = new System.Drawing.Size(40, 19);
            this.lblRptDate.TabIndex = 4;
            this.lblRptDate.Text = "Date";
            // 
            // lblItemCaption
            // 
            this.lblItemCaption.AutoSize = true;
            this.lblItemCaption.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemCaption.Location = new System.Drawing.Point(320, 22);
            this.lblItemCaption.Name = "lblItemCaption";
            this.lblItemCaption.Size = new System.Drawing.Size(80, 19);
            this.lblItemCaption.TabIndex = 2;
            this.lblItemCaption.Text = "Item Name";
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
            this.dtpRptStop.Location = new System.Drawing.Point(1099, 18);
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
            this.dtpRptStart.Location = new System.Drawing.Point(949, 18);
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
            // cmsReport
            // 
            this.cmsReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemShow,
            this.tsmReportFilter,
            this.toolStripMenuItem2,
            this.tsmItemPrint,
            this.tsmItemPreview,
            this.toolStripMenuItem4,
            this.tsmShowFilterRow,
            this.toolStripSeparator1,
            this.tsmItemSelect,
            this.tsmItemCopy,
            this.tsmCopyHeader,
            this.toolStripMenuItem3,
            this.toolStripMenuItem1,
            this.tsmItemSettings,
            this.tsmRDLCTags});
            this.cmsReport.Name = "cmsReport";
            this.cmsReport.Size = new System.Drawing.Size(172, 270);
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
            this.tsmItemPrint.Click += new System.EventHandler(this.tsmItemPrint_Click);
            // 
            // tsmItemPreview
            // 
            this.tsmItemPreview.Name = "tsmItemPreview";
            this.tsmItemPreview.Size = new System.Drawing.Size(171, 22);
            this.tsmItemPreview.Text = "Print Preview";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(168, 6);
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
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(168, 6);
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
            this.tsmItemSettings.Click += new System.EventHandler(this.tsmItemSettings_Click);
            // 
            // tsmRDLCTags
            // 
            this.tsmRDLCTags.Name = "tsmRDLCTags";
            this.tsmRDLCTags.Size = new System.Drawing.Size(171, 22);
            this.tsmRDLCTags.Text = "Report Print Tags";
            this.tsmRDLCTags.Click += new System.EventHandler(this.tsmRDLCTags_Click);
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
            this.egcReport.Location = new System.Drawing.Point(0, 58);
            this.egcReport.Name = "egcReport";
            this.egcReport.ReadOnly = false;
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowFilterRow = false;
            this.egcReport.ShowTotalRow = true;
            this.egcReport.Size = new System.Drawing.Size(1261, 383);
            this.egcReport.TabIndex = 1;
            this.egcReport.ToolTipTotal = null;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            this.egcReport.CellDoubleClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcReport_CellDoubleClick);
            this.egcReport.Load += new System.EventHandler(this.egcReport_Load);
            // 
            // frmMasterReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 441);
            this.ContextMenuStrip = this.cmsReport;
            this.Controls.Add(this.egcReport);
            this.Controls.Add(this.panel1);
            this.Name = "frmMasterReports";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "General Reports - Item Search";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmGeneralReports_Activated);
            this.Load += new System.EventHandler(this.frmGeneralReports_Load);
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
        private System.Windows.Forms.ToolTip ttTotal;
        private System.Windows.Forms.Label lblItemCaption;
        private UserControls.UIL.ReportGridControl egcReport;
        private System.Windows.Forms.ToolStripMenuItem tsmReportFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmShowFilterRow;
        private MasterTools.UIL.CodeSearch txtSearchItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmRDLCTags;
    }
}
