using UserControls.UIL;
namespace Inventory.UIL
{
    partial class frmImportTransaction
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportTransaction));
            this.txtFilterLedger = new System.Windows.Forms.TextBox();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransHeadNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panFooter = new System.Windows.Forms.Panel();
            this.chkIncludeImported = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.panHeader = new System.Windows.Forms.Panel();
            this.cboDataServers = new UserControls.UIL.ComboControl();
            this.label2 = new System.Windows.Forms.Label();
            this.comboControl2 = new UserControls.UIL.ComboControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTranStop = new System.Windows.Forms.DateTimePicker();
            this.dtpTranStart = new System.Windows.Forms.DateTimePicker();
            this.chkCondition = new System.Windows.Forms.CheckBox();
            this.chkDateCheck = new System.Windows.Forms.CheckBox();
            this.txtTransNumber = new System.Windows.Forms.TextBox();
            this.hlpSearch = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.panFooter.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFilterLedger
            // 
            this.txtFilterLedger.Location = new System.Drawing.Point(441, 85);
            this.txtFilterLedger.Margin = new System.Windows.Forms.Padding(4);
            this.txtFilterLedger.Name = "txtFilterLedger";
            this.txtFilterLedger.Size = new System.Drawing.Size(235, 23);
            this.txtFilterLedger.TabIndex = 13;
            // 
            // dgvSearch
            // 
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AllowUserToDeleteRows = false;
            this.dgvSearch.AllowUserToResizeRows = false;
            this.dgvSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvSearch.ColumnHeadersHeight = 30;
            this.dgvSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SerialNumber,
            this.TransHeadNumber,
            this.SeriesCode,
            this.TransactionNumber,
            this.TransactionDate,
            this.CustomerName,
            this.TransactionRemarks,
            this.TransactionAmount});
            this.dgvSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearch.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearch.Location = new System.Drawing.Point(7, 134);
            this.dgvSearch.Margin = new System.Windows.Forms.Padding(4);
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvSearch.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvSearch.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearch.RowTemplate.Height = 30;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.Size = new System.Drawing.Size(710, 220);
            this.dgvSearch.TabIndex = 1;
            this.dgvSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearch_CellDoubleClick);
            // 
            // SerialNumber
            // 
            this.SerialNumber.DataPropertyName = "SlNumber";
            this.SerialNumber.HeaderText = "SlNo";
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.Width = 40;
            // 
            // TransHeadNumber
            // 
            this.TransHeadNumber.DataPropertyName = "TransHeadNumber";
            this.TransHeadNumber.HeaderText = "HeadNumber";
            this.TransHeadNumber.Name = "TransHeadNumber";
            this.TransHeadNumber.ReadOnly = true;
            this.TransHeadNumber.Visible = false;
            this.TransHeadNumber.Width = 50;
            // 
            // SeriesCode
            // 
            this.SeriesCode.DataPropertyName = "SeriesCode";
            this.SeriesCode.HeaderText = "Series";
            this.SeriesCode.Name = "SeriesCode";
            this.SeriesCode.Width = 60;
            // 
            // TransactionNumber
            // 
            this.TransactionNumber.DataPropertyName = "TransactionNumber";
            this.TransactionNumber.HeaderText = "Number";
            this.TransactionNumber.Name = "TransactionNumber";
            this.TransactionNumber.Width = 60;
            // 
            // TransactionDate
            // 
            this.TransactionDate.DataPropertyName = "TransactionDate";
            this.TransactionDate.HeaderText = "Date";
            this.TransactionDate.Name = "TransactionDate";
            // 
            // CustomerName
            // 
            this.CustomerName.DataPropertyName = "CustomerName";
            this.CustomerName.HeaderText = "Ledger Name";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.Width = 200;
            // 
            // TransactionRemarks
            // 
            this.TransactionRemarks.DataPropertyName = "TransactionRemarks";
            this.TransactionRemarks.HeaderText = "Narration";
            this.TransactionRemarks.Name = "TransactionRemarks";
            this.TransactionRemarks.Width = 120;
            // 
            // TransactionAmount
            // 
            this.TransactionAmount.DataPropertyName = "TransactionAmount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TransactionAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.TransactionAmount.HeaderText = "Amount";
            this.TransactionAmount.Name = "TransactionAmount";
            // 
            // panFooter
            // 
            this.panFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panFooter.Controls.Add(this.chkIncludeImported);
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnShow);
            this.panFooter.Controls.Add(this.btnSubmit);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(7, 354);
            this.panFooter.Margin = new System.Windows.Forms.Padding(4);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(710, 60);
            this.panFooter.TabIndex = 2;
            // 
            // chkIncludeImported
            // 
            this.chkIncludeImported.AutoSize = true;
            this.chkIncludeImported.Location = new System.Drawing.Point(18, 20);
            this.chkIncludeImported.Name = "chkIncludeImported";
            this.chkIncludeImported.Size = new System.Drawing.Size(259, 21);
            this.chkIncludeImported.TabIndex = 0;
            this.chkIncludeImported.Text = "Show all (including already imported)";
            this.chkIncludeImported.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnCancel.Location = new System.Drawing.Point(596, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnShow.Location = new System.Drawing.Point(384, 11);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 36);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnSubmit.Location = new System.Drawing.Point(490, 11);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 36);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "&OK";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // panHeader
            // 
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.Controls.Add(this.cboDataServers);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.comboControl2);
            this.panHeader.Controls.Add(this.label4);
            this.panHeader.Controls.Add(this.cboTransType);
            this.panHeader.Controls.Add(this.label3);
            this.panHeader.Controls.Add(this.cboSeries);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Controls.Add(this.dtpTranStop);
            this.panHeader.Controls.Add(this.txtFilterLedger);
            this.panHeader.Controls.Add(this.dtpTranStart);
            this.panHeader.Controls.Add(this.chkCondition);
            this.panHeader.Controls.Add(this.chkDateCheck);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(7, 7);
            this.panHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(710, 127);
            this.panHeader.TabIndex = 0;
            this.panHeader.TabStop = true;
            // 
            // cboDataServers
            // 
            this.cboDataServers.DisplayMember = "NameColumn";
            this.cboDataServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataServers.EscapeDeselect = true;
            this.cboDataServers.FormattingEnabled = true;
            this.cboDataServers.Location = new System.Drawing.Point(73, 17);
            this.cboDataServers.Name = "cboDataServers";
            this.cboDataServers.Size = new System.Drawing.Size(250, 24);
            this.cboDataServers.TabIndex = 1;
            this.cboDataServers.ToolTipText = null;
            this.cboDataServers.ValueMember = "NumberColumn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Source";
            // 
            // comboControl2
            // 
            this.comboControl2.DisplayMember = "NameColumn";
            this.comboControl2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboControl2.EscapeDeselect = false;
            this.comboControl2.FormattingEnabled = true;
            this.comboControl2.Location = new System.Drawing.Point(441, 51);
            this.comboControl2.Name = "comboControl2";
            this.comboControl2.Size = new System.Drawing.Size(235, 24);
            this.comboControl2.TabIndex = 11;
            this.comboControl2.ToolTipText = null;
            this.comboControl2.ValueMember = "NumberColumn";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(376, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 12;
            this.label4.Text = "Value";
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.EscapeDeselect = false;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Location = new System.Drawing.Point(73, 51);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(250, 24);
            this.cboTransType.TabIndex = 3;
            this.cboTransType.ToolTipText = null;
            this.cboTransType.ValueMember = "NumberColumn";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Import";
            // 
            // cboSeries
            // 
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.EscapeDeselect = true;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.Location = new System.Drawing.Point(73, 84);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new System.Drawing.Size(100, 24);
            this.cboSeries.TabIndex = 5;
            this.cboSeries.ToolTipText = null;
            this.cboSeries.ValueMember = "NumberColumn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Series";
            // 
            // dtpTranStop
            // 
            this.dtpTranStop.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dtpTranStop.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtpTranStop.Font = new System.Drawing.Font("Calibri", 12F);
            this.dtpTranStop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTranStop.Location = new System.Drawing.Point(556, 16);
            this.dtpTranStop.Name = "dtpTranStop";
            this.dtpTranStop.Size = new System.Drawing.Size(120, 27);
            this.dtpTranStop.TabIndex = 9;
            this.dtpTranStop.Value = new System.DateTime(2016, 6, 22, 0, 0, 0, 0);
            this.dtpTranStop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTranStop_KeyDown);
            // 
            // dtpTranStart
            // 
            this.dtpTranStart.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dtpTranStart.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtpTranStart.Font = new System.Drawing.Font("Calibri", 12F);
            this.dtpTranStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTranStart.Location = new System.Drawing.Point(441, 16);
            this.dtpTranStart.Name = "dtpTranStart";
            this.dtpTranStart.Size = new System.Drawing.Size(109, 27);
            this.dtpTranStart.TabIndex = 8;
            this.dtpTranStart.Value = new System.DateTime(2016, 6, 22, 0, 0, 0, 0);
            this.dtpTranStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTranStart_KeyDown);
            // 
            // chkCondition
            // 
            this.chkCondition.AutoSize = true;
            this.chkCondition.Location = new System.Drawing.Point(376, 53);
            this.chkCondition.Name = "chkCondition";
            this.chkCondition.Size = new System.Drawing.Size(57, 21);
            this.chkCondition.TabIndex = 10;
            this.chkCondition.Text = "Field";
            this.chkCondition.UseVisualStyleBackColor = true;
            // 
            // chkDateCheck
            // 
            this.chkDateCheck.AutoSize = true;
            this.chkDateCheck.Checked = true;
            this.chkDateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDateCheck.Location = new System.Drawing.Point(376, 19);
            this.chkDateCheck.Name = "chkDateCheck";
            this.chkDateCheck.Size = new System.Drawing.Size(57, 21);
            this.chkDateCheck.TabIndex = 7;
            this.chkDateCheck.Text = "&Date";
            this.chkDateCheck.UseVisualStyleBackColor = true;
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(180, 85);
            this.txtTransNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.Size = new System.Drawing.Size(143, 23);
            this.txtTransNumber.TabIndex = 6;
            this.txtTransNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransNumber_KeyDown);
            this.txtTransNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransNumber_KeyPress);
            // 
            // frmImportTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(724, 421);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportTransaction";
            this.Opacity = 0.95D;
            this.Padding = new System.Windows.Forms.Padding(7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Transaction";
            this.Activated += new System.EventHandler(this.frmSearchTransaction_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.panFooter.ResumeLayout(false);
            this.panFooter.PerformLayout();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.DateTimePicker dtpTranStop;
        private System.Windows.Forms.DateTimePicker dtpTranStart;
        private System.Windows.Forms.CheckBox chkDateCheck;
        private System.Windows.Forms.TextBox txtTransNumber;
        private System.Windows.Forms.HelpProvider hlpSearch;
        private System.Windows.Forms.TextBox txtFilterLedger;
        private System.Windows.Forms.CheckBox chkCondition;
        private ComboControl cboSeries;
        private System.Windows.Forms.Label label1;
        public System.Data.DataTable dtSeries = new System.Data.DataTable();
        private ComboControl cboTransType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransHeadNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionAmount;
        private ComboControl cboDataServers;
        private System.Windows.Forms.Label label2;
        private ComboControl comboControl2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkIncludeImported;
    }
}
