namespace Inventory.UIL
{
    partial class frmExcelUpdateDiscount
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UserControls.UIL.DGVColumn dgvColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn4 = new UserControls.UIL.DGVColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExcelUpdateDiscount));
            this.panHeader = new System.Windows.Forms.Panel();
            this.txtFileName = new UserControls.UIL.TextControl();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsPbrExcel = new System.Windows.Forms.ToolStripProgressBar();
            this.ssExcel = new System.Windows.Forms.StatusStrip();
            this.egcReport = new UserControls.UIL.EntryGridControl();
            this.tipExcel = new System.Windows.Forms.ToolTip(this.components);
            this.panHeader.SuspendLayout();
            this.ssExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.txtFileName);
            this.panHeader.Controls.Add(this.btnSave);
            this.panHeader.Controls.Add(this.btnDelete);
            this.panHeader.Controls.Add(this.btnRead);
            this.panHeader.Controls.Add(this.btnOpen);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(892, 60);
            this.panHeader.TabIndex = 0;
            // 
            // txtFileName
            // 
            this.txtFileName.CalculateFormula = false;
            ((System.Windows.Forms.Control)(this.txtFileName)).Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.HelpText = null;
            this.txtFileName.LabelText = null;
            this.txtFileName.LetterCasing = default(BasicTools.BOL.eLetterCase);
            ((System.Windows.Forms.Control)(this.txtFileName)).Location = new System.Drawing.Point(93, 18);
            ((System.Windows.Forms.Control)(this.txtFileName)).Name = "txtFileName";
            this.txtFileName.RupeeFormat = false;
            this.txtFileName.SelectOnFocus = false;
            ((System.Windows.Forms.Control)(this.txtFileName)).Size = new System.Drawing.Size(300, 27);
            this.txtFileName.StatusLabel = null;
            ((System.Windows.Forms.Control)(this.txtFileName)).TabIndex = 1;
            this.txtFileName.TextAtFocus = "";
            this.txtFileName.TextEdited = false;
            this.txtFileName.ToolTipDuration = 0;
            this.txtFileName.ToolTipText = null;
            this.txtFileName.ValidationText = null;
            this.txtFileName.ValidationTitle = null;
            ((System.Windows.Forms.Control)(this.txtFileName)).KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFileName_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(570, 17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(656, 17);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 28);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.tipExcel.SetToolTip(this.btnDelete, "Remove items having all the prices are zero");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRead
            // 
            this.btnRead.Enabled = false;
            this.btnRead.Location = new System.Drawing.Point(484, 17);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 28);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Validate";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(399, 17);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 28);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Excel File";
            // 
            // tssLabel
            // 
            this.tssLabel.AutoSize = false;
            this.tssLabel.Name = "tssLabel";
            this.tssLabel.Size = new System.Drawing.Size(300, 17);
            this.tssLabel.Text = "Ready";
            this.tssLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsPbrExcel
            // 
            this.tsPbrExcel.Name = "tsPbrExcel";
            this.tsPbrExcel.Size = new System.Drawing.Size(267, 16);
            this.tsPbrExcel.Visible = false;
            // 
            // ssExcel
            // 
            this.ssExcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabel,
            this.tsPbrExcel});
            this.ssExcel.Location = new System.Drawing.Point(0, 434);
            this.ssExcel.Name = "ssExcel";
            this.ssExcel.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.ssExcel.Size = new System.Drawing.Size(892, 22);
            this.ssExcel.TabIndex = 2;
            this.ssExcel.Text = "statusStrip1";
            // 
            // egcReport
            // 
            this.egcReport.CellValidate = false;
            this.egcReport.CellValueValid = false;
            this.egcReport.DataPopupSearch = null;
            ((System.Windows.Forms.Control)(this.egcReport)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.egcReport)).Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            ((System.Windows.Forms.Control)(this.egcReport)).Location = new System.Drawing.Point(0, 60);
            ((System.Windows.Forms.Control)(this.egcReport)).Name = "egcReport";
            this.egcReport.RowValueState = ((byte)(0));
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowTotalRow = true;
            ((System.Windows.Forms.Control)(this.egcReport)).Size = new System.Drawing.Size(892, 374);
            ((System.Windows.Forms.Control)(this.egcReport)).TabIndex = 1;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            this.egcReport.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcReport_CellEndEdit);
            // 
            // frmExcelUpdateDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 456);
            this.Controls.Add(this.egcReport);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.ssExcel);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmExcelUpdateDiscount";
            this.Text = "Price Updation";
            this.Load += new System.EventHandler(this.frmExcelUpdateDiscount_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ssExcel.ResumeLayout(false);
            this.ssExcel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.TextControl txtFileName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.ToolStripProgressBar tsPbrExcel;
        private System.Windows.Forms.StatusStrip ssExcel;
        private UserControls.UIL.EntryGridControl egcReport;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip tipExcel;
    }
}
