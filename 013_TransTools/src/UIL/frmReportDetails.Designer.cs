namespace TransTools.UIL
{
    partial class frmReportDetails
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
            UserControls.UIL.DGVColumn dgvColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn4 = new UserControls.UIL.DGVColumn();
            this.egcReport = new UserControls.UIL.EntryGridControl();
            this.panHeader = new System.Windows.Forms.Panel();
            this.btnRefreshReport = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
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
            dgvColumn4.Title = null;
            dgvColumn4.Visible = false;
            dgvColumn4.Width = 100;
            this.egcReport.GridColumns = new UserControls.UIL.DGVColumn[] {
        dgvColumn1,
        dgvColumn2,
        dgvColumn3,
        dgvColumn4};
            this.egcReport.GridColumnWidth = null;
            this.egcReport.Location = new System.Drawing.Point(5, 50);
            this.egcReport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.egcReport.Name = "egcReport";
            this.egcReport.RowValueState = ((byte)(0));
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowTotalRow = true;
            this.egcReport.Size = new System.Drawing.Size(974, 406);
            this.egcReport.TabIndex = 3;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            // 
            // panHeader
            // 
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.Controls.Add(this.btnRefreshReport);
            this.panHeader.Controls.Add(this.lblCaption);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(5, 0);
            this.panHeader.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(974, 50);
            this.panHeader.TabIndex = 2;
            // 
            // btnRefreshReport
            // 
            this.btnRefreshReport.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshReport.Location = new System.Drawing.Point(736, 13);
            this.btnRefreshReport.Name = "btnRefreshReport";
            this.btnRefreshReport.Size = new System.Drawing.Size(200, 25);
            this.btnRefreshReport.TabIndex = 1;
            this.btnRefreshReport.Text = "Refresh";
            this.btnRefreshReport.UseVisualStyleBackColor = true;
            this.btnRefreshReport.Click += new System.EventHandler(this.btnRefreshReport_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(15, 16);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(56, 19);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Report";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(616, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReportDetails
            // 
            this.AcceptButton = this.btnRefreshReport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.egcReport);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportDetails";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.Text = "ReportDetails";
            this.Load += new System.EventHandler(this.frmReportDetails_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.UIL.EntryGridControl egcReport;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnRefreshReport;
        private System.Windows.Forms.Button btnClose;
    }
}
