namespace Inventory.UIL
{
    partial class frmReadExcel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReadExcel));
            UserControls.UIL.DGVColumn dgvColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn4 = new UserControls.UIL.DGVColumn();
            this.panHeader = new System.Windows.Forms.Panel();
            this.chkDistApplication = new UserControls.UIL.CheckBoxControl();
            this.chkLetCodeDuplicate = new UserControls.UIL.CheckBoxControl();
            this.btnCorrect = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cboTableType = new UserControls.UIL.ComboControl();
            this.txtFileName = new UserControls.UIL.TextControl();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.egcReport = new UserControls.UIL.EntryGridControl();
            this.tsmExcelTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.panHeader.SuspendLayout();
            this.cmsReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.chkDistApplication);
            this.panHeader.Controls.Add(this.chkLetCodeDuplicate);
            this.panHeader.Controls.Add(this.btnCorrect);
            this.panHeader.Controls.Add(this.btnDelete);
            this.panHeader.Controls.Add(this.cboTableType);
            this.panHeader.Controls.Add(this.txtFileName);
            this.panHeader.Controls.Add(this.btnHelp);
            this.panHeader.Controls.Add(this.btnSave);
            this.panHeader.Controls.Add(this.btnValidate);
            this.panHeader.Controls.Add(this.btnOpen);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.lblFileType);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(1288, 109);
            this.panHeader.TabIndex = 0;
            // 
            // chkDistApplication
            // 
            this.chkDistApplication.AutoSize = true;
            this.chkDistApplication.Location = new System.Drawing.Point(815, 22);
            this.chkDistApplication.Name = "chkDistApplication";
            this.chkDistApplication.Size = new System.Drawing.Size(242, 23);
            this.chkDistApplication.TabIndex = 10;
            this.chkDistApplication.Text = "Distribution application structure";
            this.chkDistApplication.UseVisualStyleBackColor = true;
            // 
            // chkLetCodeDuplicate
            // 
            this.chkLetCodeDuplicate.AutoSize = true;
            this.chkLetCodeDuplicate.Enabled = false;
            this.chkLetCodeDuplicate.Location = new System.Drawing.Point(815, 61);
            this.chkLetCodeDuplicate.Name = "chkLetCodeDuplicate";
            this.chkLetCodeDuplicate.Size = new System.Drawing.Size(348, 23);
            this.chkLetCodeDuplicate.TabIndex = 11;
            this.chkLetCodeDuplicate.Text = "Allow HSN code duplication for different tax rates";
            this.chkLetCodeDuplicate.UseVisualStyleBackColor = true;
            // 
            // btnCorrect
            // 
            this.btnCorrect.Enabled = false;
            this.btnCorrect.Location = new System.Drawing.Point(576, 58);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new System.Drawing.Size(75, 29);
            this.btnCorrect.TabIndex = 8;
            this.btnCorrect.Text = "Correct";
            this.btnCorrect.UseVisualStyleBackColor = true;
            this.btnCorrect.Click += new System.EventHandler(this.btnCorrect_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(414, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 29);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete Master";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cboTableType
            // 
            this.cboTableType.DisplayMember = "NameColumn";
            this.cboTableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTableType.EscapeDeselect = false;
            this.cboTableType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTableType.FormattingEnabled = true;
            this.cboTableType.Location = new System.Drawing.Point(108, 20);
            this.cboTableType.Name = "cboTableType";
            this.cboTableType.Size = new System.Drawing.Size(300, 27);
            this.cboTableType.TabIndex = 1;
            this.cboTableType.ToolTipText = null;
            this.cboTableType.ValueMember = "NumberColumn";
            this.cboTableType.SelectedIndexChanged += new System.EventHandler(this.cboTableType_SelectedIndexChanged);
            // 
            // txtFileName
            // 
            this.txtFileName.CalculateFormula = false;
            this.txtFileName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.HelpText = null;
            this.txtFileName.LabelText = null;
            this.txtFileName.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtFileName.Location = new System.Drawing.Point(108, 59);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.RupeeFormat = false;
            this.txtFileName.SelectOnFocus = false;
            this.txtFileName.Size = new System.Drawing.Size(300, 27);
            this.txtFileName.StatusLabel = null;
            this.txtFileName.TabIndex = 5;
            this.txtFileName.TextAtFocus = "";
            this.txtFileName.TextEdited = false;
            this.txtFileName.ToolTipDuration = 0;
            this.txtFileName.ToolTipText = null;
            this.txtFileName.ValidationText = null;
            this.txtFileName.ValidationTitle = null;
            this.txtFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFileName_KeyDown);
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHelp.Location = new System.Drawing.Point(540, 19);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(30, 29);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(657, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.Enabled = false;
            this.btnValidate.Location = new System.Drawing.Point(495, 58);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(75, 29);
            this.btnValidate.TabIndex = 7;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(414, 58);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 29);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select Type";
            // 
            // lblFileType
            // 
            this.lblFileType.AutoSize = true;
            this.lblFileType.Location = new System.Drawing.Point(20, 63);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(70, 19);
            this.lblFileType.TabIndex = 4;
            this.lblFileType.Text = "Excel File";
            // 
            // cmsReport
            // 
            this.cmsReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemCopy,
            this.tsmExcelTemplate});
            this.cmsReport.Name = "cmsReport";
            this.cmsReport.Size = new System.Drawing.Size(153, 70);
            // 
            // tsmItemCopy
            // 
            this.tsmItemCopy.Name = "tsmItemCopy";
            this.tsmItemCopy.Size = new System.Drawing.Size(152, 22);
            this.tsmItemCopy.Text = "Copy Data";
            this.tsmItemCopy.Click += new System.EventHandler(this.tsmItemCopy_Click);
            // 
            // egcReport
            // 
            this.egcReport.CellValidate = false;
            this.egcReport.CellValueValid = false;
            this.egcReport.ContextMenuStrip = this.cmsReport;
            this.egcReport.DataPopupSearch = null;
            this.egcReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcReport.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.egcReport.GridColumnPopup = null;
            dgvColumn1.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn1.Binding = null;
            dgvColumn1.ComboLookup = false;
            dgvColumn1.ComboLookupValue = ((long)(0));
            dgvColumn1.Focus = false;
            dgvColumn1.Format = ((byte)(0));
            dgvColumn1.HasLookup = false;
            dgvColumn1.Locked = false;
            dgvColumn1.LookupData = null;
            dgvColumn1.LookupString = null;
            dgvColumn1.LookupValue = ((long)(0));
            dgvColumn1.Name = null;
            dgvColumn1.Number = 0;
            dgvColumn1.Order = 0;
            dgvColumn1.ShowLookup = 0;
            dgvColumn1.Title = null;
            dgvColumn1.Visible = false;
            dgvColumn1.Width = 100;
            dgvColumn2.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn2.Binding = null;
            dgvColumn2.ComboLookup = false;
            dgvColumn2.ComboLookupValue = ((long)(0));
            dgvColumn2.Focus = false;
            dgvColumn2.Format = ((byte)(0));
            dgvColumn2.HasLookup = false;
            dgvColumn2.Locked = false;
            dgvColumn2.LookupData = null;
            dgvColumn2.LookupString = null;
            dgvColumn2.LookupValue = ((long)(0));
            dgvColumn2.Name = null;
            dgvColumn2.Number = 0;
            dgvColumn2.Order = 0;
            dgvColumn2.ShowLookup = 0;
            dgvColumn2.Title = null;
            dgvColumn2.Visible = false;
            dgvColumn2.Width = 100;
            dgvColumn3.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn3.Binding = null;
            dgvColumn3.ComboLookup = false;
            dgvColumn3.ComboLookupValue = ((long)(0));
            dgvColumn3.Focus = false;
            dgvColumn3.Format = ((byte)(0));
            dgvColumn3.HasLookup = false;
            dgvColumn3.Locked = false;
            dgvColumn3.LookupData = null;
            dgvColumn3.LookupString = null;
            dgvColumn3.LookupValue = ((long)(0));
            dgvColumn3.Name = null;
            dgvColumn3.Number = 0;
            dgvColumn3.Order = 0;
            dgvColumn3.ShowLookup = 0;
            dgvColumn3.Title = null;
            dgvColumn3.Visible = false;
            dgvColumn3.Width = 100;
            dgvColumn4.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn4.Binding = null;
            dgvColumn4.ComboLookup = false;
            dgvColumn4.ComboLookupValue = ((long)(0));
            dgvColumn4.Focus = false;
            dgvColumn4.Format = ((byte)(0));
            dgvColumn4.HasLookup = false;
            dgvColumn4.Locked = false;
            dgvColumn4.LookupData = null;
            dgvColumn4.LookupString = null;
            dgvColumn4.LookupValue = ((long)(0));
            dgvColumn4.Name = null;
            dgvColumn4.Number = 0;
            dgvColumn4.Order = 0;
            dgvColumn4.ShowLookup = 0;
            dgvColumn4.Title = null;
            dgvColumn4.Visible = false;
            dgvColumn4.Width = 100;
            this.egcReport.GridColumns = new UserControls.UIL.DGVColumn[] {
            dgvColumn1,
            dgvColumn2,
            dgvColumn3,
            dgvColumn4};
            this.egcReport.GridColumnWidth = null;
            this.egcReport.Location = new System.Drawing.Point(0, 109);
            this.egcReport.Name = "egcReport";
            this.egcReport.RowValueState = ((byte)(0));
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowTotalRow = true;
            this.egcReport.Size = new System.Drawing.Size(1288, 334);
            this.egcReport.TabIndex = 1;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            this.egcReport.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcReport_CellEndEdit);
            // 
            // tsmExcelTemplate
            // 
            this.tsmExcelTemplate.Name = "tsmExcelTemplate";
            this.tsmExcelTemplate.Size = new System.Drawing.Size(152, 22);
            this.tsmExcelTemplate.Text = "Excel Template";
            this.tsmExcelTemplate.Click += new System.EventHandler(this.tsmExcelTemplate_Click);
            // 
            // frmReadExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 443);
            this.Controls.Add(this.egcReport);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmReadExcel";
            this.Text = "Read Excel Files";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReadExcel_FormClosing);
            this.Load += new System.EventHandler(this.frmReadExcel_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.cmsReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ToolStripLabel tsLblExcel;
        public System.Windows.Forms.ToolStripProgressBar tsPbrExcel;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.ComboControl cboTableType;
        private UserControls.UIL.TextControl txtFileName;
        private UserControls.UIL.EntryGridControl egcReport;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ContextMenuStrip cmsReport;
        private System.Windows.Forms.ToolStripMenuItem tsmItemCopy;
        private System.Windows.Forms.Button btnCorrect;
        private UserControls.UIL.CheckBoxControl chkLetCodeDuplicate;
        private UserControls.UIL.CheckBoxControl chkDistApplication;
        private System.Windows.Forms.ToolStripMenuItem tsmExcelTemplate;
    }
}
