namespace Accounts.UIL
{
    partial class frmMarkAttendance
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panHeader = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.dgcAttendance = new UserControls.UIL.DataGridControl();
            this.dgcColSlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcColLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcColLedgerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcColForenoon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcColAfternoon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeeRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnInverse = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcAttendance)).BeginInit();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.btnInverse);
            this.panHeader.Controls.Add(this.btnSelect);
            this.panHeader.Controls.Add(this.label8);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.label4);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(936, 75);
            this.panHeader.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 19);
            this.label8.TabIndex = 0;
            this.label8.Text = "Number";
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(315, 25);
            this.mskTransDate.Mask = "##/##/####";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(120, 27);
            this.mskTransDate.TabIndex = 3;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidatingType = typeof(System.DateTime);
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(265, 29);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "Date";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.CalculateFormula = false;
            this.txtTransNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LabelText = null;
            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNumber.Location = new System.Drawing.Point(90, 25);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.SelectOnFocus = false;
            this.txtTransNumber.Size = new System.Drawing.Size(120, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 1;
            this.txtTransNumber.TextAtFocus = "";
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipDuration = 0;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // dgcAttendance
            // 
            this.dgcAttendance.AllowUserToAddRows = false;
            this.dgcAttendance.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgcAttendance.CellNewValue = null;
            this.dgcAttendance.CellOldValue = null;
            this.dgcAttendance.CellValidColumn = 0;
            this.dgcAttendance.CellValidResult = false;
            this.dgcAttendance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcAttendance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcColSlNumber,
            this.dgcColLedgerName,
            this.dgcColLedgerCode,
            this.dgcColForenoon,
            this.dgcColAfternoon,
            this.EmployeeRemarks});
            this.dgcAttendance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgcAttendance.GridColumns = null;
            this.dgcAttendance.Location = new System.Drawing.Point(0, 75);
            this.dgcAttendance.LookupCancel = false;
            this.dgcAttendance.LookupValidation = 0;
            this.dgcAttendance.Name = "dgcAttendance";
            this.dgcAttendance.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgcAttendance.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgcAttendance.RowTemplate.Height = 26;
            this.dgcAttendance.RowValueChanged = false;
            this.dgcAttendance.Size = new System.Drawing.Size(936, 403);
            this.dgcAttendance.TabIndex = 1;
            // 
            // dgcColSlNumber
            // 
            this.dgcColSlNumber.DataPropertyName = "SlNumber";
            this.dgcColSlNumber.HeaderText = "SlNo";
            this.dgcColSlNumber.Name = "dgcColSlNumber";
            this.dgcColSlNumber.ReadOnly = true;
            this.dgcColSlNumber.Width = 40;
            // 
            // dgcColLedgerName
            // 
            this.dgcColLedgerName.DataPropertyName = "LedgerName";
            this.dgcColLedgerName.HeaderText = "EmployeeName";
            this.dgcColLedgerName.Name = "dgcColLedgerName";
            this.dgcColLedgerName.ReadOnly = true;
            this.dgcColLedgerName.Width = 250;
            // 
            // dgcColLedgerCode
            // 
            this.dgcColLedgerCode.DataPropertyName = "LedgerCode";
            this.dgcColLedgerCode.HeaderText = "Code";
            this.dgcColLedgerCode.Name = "dgcColLedgerCode";
            this.dgcColLedgerCode.ReadOnly = true;
            // 
            // dgcColForenoon
            // 
            this.dgcColForenoon.DataPropertyName = "PresentForeNoon";
            this.dgcColForenoon.FalseValue = "0";
            this.dgcColForenoon.HeaderText = "FN";
            this.dgcColForenoon.Name = "dgcColForenoon";
            this.dgcColForenoon.TrueValue = "1";
            this.dgcColForenoon.Width = 80;
            // 
            // dgcColAfternoon
            // 
            this.dgcColAfternoon.DataPropertyName = "PresentAfterNoon";
            this.dgcColAfternoon.FalseValue = "0";
            this.dgcColAfternoon.HeaderText = "AN";
            this.dgcColAfternoon.Name = "dgcColAfternoon";
            this.dgcColAfternoon.TrueValue = "1";
            this.dgcColAfternoon.Width = 80;
            // 
            // EmployeeRemarks
            // 
            this.EmployeeRemarks.DataPropertyName = "TransactionRemarks";
            this.EmployeeRemarks.HeaderText = "Remarks";
            this.EmployeeRemarks.Name = "EmployeeRemarks";
            this.EmployeeRemarks.Width = 200;
            // 
            // btnInverse
            // 
            this.btnInverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInverse.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInverse.Location = new System.Drawing.Point(649, 25);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(100, 27);
            this.btnInverse.TabIndex = 9;
            this.btnInverse.Text = "Select Inverse";
            this.btnInverse.UseVisualStyleBackColor = true;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(546, 25);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 27);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.Text = "Select All";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // frmMarkAttendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 478);
            this.Controls.Add(this.dgcAttendance);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMarkAttendance";
            this.Text = "Mark Attendance";
            this.Load += new System.EventHandler(this.frmMarkAttendance_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcAttendance)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label label8;
        private UserControls.UIL.MaskedControl mskTransDate;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.DataGridControl dgcAttendance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcColSlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcColLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcColLedgerCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcColForenoon;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcColAfternoon;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeRemarks;
        private System.Windows.Forms.Button btnInverse;
        private System.Windows.Forms.Button btnSelect;
    }
}
