namespace Inventory.UIL
{
    partial class frmExcelMasterInsert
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
            UserControls.UIL.DGVColumn dgvColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn4 = new UserControls.UIL.DGVColumn();
            this.panHeader = new System.Windows.Forms.Panel();
            this.cboTableType = new UserControls.UIL.ComboControl();
            this.txtFileName = new UserControls.UIL.TextControl();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.egcReport = new UserControls.UIL.EntryGridControl();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.cboTableType);
            this.panHeader.Controls.Add(this.txtFileName);
            this.panHeader.Controls.Add(this.btnSave);
            this.panHeader.Controls.Add(this.btnOpen);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.lblFileType);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(1280, 109);
            this.panHeader.TabIndex = 1;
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
            // 
            // txtFileName
            // 
            this.txtFileName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.HelpText = null;
            this.txtFileName.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtFileName.Location = new System.Drawing.Point(108, 59);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.RupeeFormat = false;
            this.txtFileName.Size = new System.Drawing.Size(300, 27);
            this.txtFileName.StatusLabel = null;
            this.txtFileName.TabIndex = 5;
            this.txtFileName.TextEdited = false;
            this.txtFileName.ToolTipText = null;
            this.txtFileName.ValidationText = null;
            this.txtFileName.ValidationTitle = null;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(495, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // egcReport
            // 
            this.egcReport.CellValidate = false;
            this.egcReport.CellValueValid = false;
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
            this.egcReport.Size = new System.Drawing.Size(1280, 362);
            this.egcReport.TabIndex = 2;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            // 
            // frmExcelMasterInsert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 471);
            this.Controls.Add(this.egcReport);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmExcelMasterInsert";
            this.Text = "ExcelMasterInsert";
            this.Load += new System.EventHandler(this.ExcelMasterInsert_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.TextControl txtFileName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFileType;
        private UserControls.UIL.EntryGridControl egcReport;
    }
}
