namespace UserControls.UIL
{
    partial class frmControlTesting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControlTesting));
            UserControls.UIL.DGVColumn dgvColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dgvColumn4 = new UserControls.UIL.DGVColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.entryGridControl1 = new UserControls.UIL.EntryGridControl();
            this.lookupDropdown1 = new UserControls.UIL.LookupDropdown();
            this.textControl1 = new UserControls.UIL.TextControl();
            this.maskedControl1 = new UserControls.UIL.MaskedControl();
            this.comboControl1 = new UserControls.UIL.ComboControl();
            this.dataGridControl1 = new UserControls.UIL.DataGridControl();
            this.comboControl2 = new UserControls.UIL.ComboControl();
            this.checkBoxControl1 = new UserControls.UIL.CheckBoxControl();
            this.dtPickerControl1 = new UserControls.UIL.DTPickerControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textDropDown1 = new UserControls.UIL.TextDropDown();
            this.textControl2 = new UserControls.UIL.TextControl();
            this.radioControl1 = new UserControls.UIL.RadioControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(544, 128);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // entryGridControl1
            // 
            this.entryGridControl1.CellValidate = false;
            this.entryGridControl1.CellValueValid = false;
            this.entryGridControl1.DataPopupSearch = null;
            this.entryGridControl1.GridColumnPopup = null;
            dgvColumn1.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dgvColumn1.Binding = null;
            dgvColumn1.ComboLookup = false;
            dgvColumn1.ComboLookupValue = 0L;
            dgvColumn1.Focus = false;
            dgvColumn1.Format = 0;
            dgvColumn1.HasLookup = false;
            dgvColumn1.Locked = false;
            dgvColumn1.LookupData = null;
            dgvColumn1.LookupString = null;
            dgvColumn1.LookupValue = 0L;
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
            dgvColumn2.ComboLookupValue = 0L;
            dgvColumn2.Focus = false;
            dgvColumn2.Format = 0;
            dgvColumn2.HasLookup = false;
            dgvColumn2.Locked = false;
            dgvColumn2.LookupData = null;
            dgvColumn2.LookupString = null;
            dgvColumn2.LookupValue = 0L;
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
            dgvColumn3.ComboLookupValue = 0L;
            dgvColumn3.Focus = false;
            dgvColumn3.Format = 0;
            dgvColumn3.HasLookup = false;
            dgvColumn3.Locked = false;
            dgvColumn3.LookupData = null;
            dgvColumn3.LookupString = null;
            dgvColumn3.LookupValue = 0L;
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
            dgvColumn4.ComboLookupValue = 0L;
            dgvColumn4.Focus = false;
            dgvColumn4.Format = 0;
            dgvColumn4.HasLookup = false;
            dgvColumn4.Locked = false;
            dgvColumn4.LookupData = null;
            dgvColumn4.LookupString = null;
            dgvColumn4.LookupValue = 0L;
            dgvColumn4.Name = null;
            dgvColumn4.Number = 0;
            dgvColumn4.Order = 0;
            dgvColumn4.ShowLookup = 0;
            dgvColumn4.Title = null;
            dgvColumn4.Visible = false;
            dgvColumn4.Width = 100;
            this.entryGridControl1.GridColumns = new UserControls.UIL.DGVColumn[] {
        dgvColumn1,
        dgvColumn2,
        dgvColumn3,
        dgvColumn4};
            this.entryGridControl1.GridColumnWidth = null;
            this.entryGridControl1.Location = new System.Drawing.Point(12, 12);
            this.entryGridControl1.Name = "entryGridControl1";
            this.entryGridControl1.RowValueState = (byte)UserControls.Enums.eRowState.AllEntry;
            this.entryGridControl1.SerialNumber = null;
            this.entryGridControl1.ShowTotalRow = true;
            this.entryGridControl1.Size = new System.Drawing.Size(364, 171);
            this.entryGridControl1.TabIndex = 2;
            this.entryGridControl1.TotalCaption = (int)UserControls.Enums.eColumnNum.First;
            this.entryGridControl1.TotalValidation = (int)UserControls.Enums.eValidationType.NotAllEntry;
            // 
            // lookupDropdown1
            // 
            this.lookupDropdown1.Location = new System.Drawing.Point(396, 65);
            this.lookupDropdown1.Name = "lookupDropdown1";
            this.lookupDropdown1.NameColumn = "";
            this.lookupDropdown1.NumberColumn = 0;
            this.lookupDropdown1.Size = new System.Drawing.Size(196, 29);
            this.lookupDropdown1.TabIndex = 3;
            // 
            // textControl1
            // 
            this.textControl1.CalculateFormula = false;
            this.textControl1.HelpText = null;
            this.textControl1.LabelText = null;
            this.textControl1.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.textControl1.Location = new System.Drawing.Point(396, 189);
            this.textControl1.Name = "textControl1";
            this.textControl1.RupeeFormat = false;
            this.textControl1.SelectOnFocus = false;
            this.textControl1.Size = new System.Drawing.Size(128, 20);
            this.textControl1.StatusLabel = null;
            this.textControl1.TabIndex = 4;
            this.textControl1.TextEdited = false;
            this.textControl1.ToolTipDuration = 0;
            this.textControl1.ToolTipText = null;
            this.textControl1.ValidationText = null;
            this.textControl1.ValidationTitle = null;
            // 
            // maskedControl1
            // 
            this.maskedControl1.Location = new System.Drawing.Point(396, 39);
            this.maskedControl1.Mask = "00-00-0000";
            this.maskedControl1.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.maskedControl1.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.maskedControl1.Name = "maskedControl1";
            this.maskedControl1.Size = new System.Drawing.Size(128, 20);
            this.maskedControl1.TabIndex = 5;
            this.maskedControl1.TextEdited = false;
            this.maskedControl1.ValidationError = false;
            this.maskedControl1.ValidationText = null;
            // 
            // comboControl1
            // 
            this.comboControl1.DisplayMember = "NameColumn";
            this.comboControl1.EscapeDeselect = false;
            this.comboControl1.FormattingEnabled = true;
            this.comboControl1.Location = new System.Drawing.Point(396, 101);
            this.comboControl1.Name = "comboControl1";
            this.comboControl1.Size = new System.Drawing.Size(196, 21);
            this.comboControl1.TabIndex = 6;
            this.comboControl1.ToolTipText = null;
            this.comboControl1.ValueMember = "NumberColumn";
            // 
            // dataGridControl1
            // 
            this.dataGridControl1.CellNewValue = null;
            this.dataGridControl1.CellOldValue = null;
            this.dataGridControl1.CellValidColumn = 0;
            this.dataGridControl1.CellValidResult = false;
            this.dataGridControl1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridControl1.GridColumns = null;
            this.dataGridControl1.Location = new System.Drawing.Point(324, 347);
            this.dataGridControl1.LookupCancel = false;
            this.dataGridControl1.LookupValidation = (int)UserControls.Enums.eValidationType.NotAllEntry;
            this.dataGridControl1.Name = "dataGridControl1";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridControl1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridControl1.RowValueChanged = false;
            this.dataGridControl1.Size = new System.Drawing.Size(148, 78);
            this.dataGridControl1.TabIndex = 7;
            // 
            // comboControl2
            // 
            this.comboControl2.DisplayMember = "NameColumn";
            this.comboControl2.EscapeDeselect = false;
            this.comboControl2.FormattingEnabled = true;
            this.comboControl2.Location = new System.Drawing.Point(396, 12);
            this.comboControl2.Name = "comboControl2";
            this.comboControl2.Size = new System.Drawing.Size(128, 21);
            this.comboControl2.TabIndex = 8;
            this.comboControl2.ToolTipText = null;
            this.comboControl2.ValueMember = "NumberColumn";
            // 
            // checkBoxControl1
            // 
            this.checkBoxControl1.AutoSize = true;
            this.checkBoxControl1.Location = new System.Drawing.Point(396, 132);
            this.checkBoxControl1.Name = "checkBoxControl1";
            this.checkBoxControl1.Size = new System.Drawing.Size(113, 17);
            this.checkBoxControl1.TabIndex = 10;
            this.checkBoxControl1.Text = "checkBoxControl1";
            this.checkBoxControl1.UseVisualStyleBackColor = true;
            // 
            // dtPickerControl1
            // 
            this.dtPickerControl1.Location = new System.Drawing.Point(396, 163);
            this.dtPickerControl1.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtPickerControl1.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtPickerControl1.Name = "dtPickerControl1";
            this.dtPickerControl1.Size = new System.Drawing.Size(128, 20);
            this.dtPickerControl1.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textDropDown1);
            this.panel1.Location = new System.Drawing.Point(324, 215);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(286, 109);
            this.panel1.TabIndex = 14;
            // 
            // textDropDown1
            // 
            this.textDropDown1.Location = new System.Drawing.Point(55, 41);
            this.textDropDown1.LookupData = null;
            this.textDropDown1.Name = "textDropDown1";
            this.textDropDown1.NameColumn = null;
            this.textDropDown1.NumberColumn = 0;
            this.textDropDown1.Size = new System.Drawing.Size(173, 20);
            this.textDropDown1.TabIndex = 13;
            // 
            // textControl2
            // 
            this.textControl2.CalculateFormula = false;
            this.textControl2.HelpText = null;
            this.textControl2.LabelText = null;
            this.textControl2.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.textControl2.Location = new System.Drawing.Point(87, 259);
            this.textControl2.Name = "textControl2";
            this.textControl2.RupeeFormat = false;
            this.textControl2.SelectOnFocus = false;
            this.textControl2.Size = new System.Drawing.Size(116, 20);
            this.textControl2.StatusLabel = null;
            this.textControl2.TabIndex = 15;
            this.textControl2.TextEdited = false;
            this.textControl2.ToolTipDuration = 0;
            this.textControl2.ToolTipText = null;
            this.textControl2.ValidationText = null;
            this.textControl2.ValidationTitle = null;
            // 
            // radioControl1
            // 
            this.radioControl1.AutoSize = true;
            this.radioControl1.Location = new System.Drawing.Point(140, 329);
            this.radioControl1.Name = "radioControl1";
            this.radioControl1.Size = new System.Drawing.Size(87, 17);
            this.radioControl1.TabIndex = 16;
            this.radioControl1.TabStop = true;
            this.radioControl1.Text = "radioControl1";
            this.radioControl1.UseVisualStyleBackColor = true;
            // 
            // frmControlTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 497);
            this.Controls.Add(this.radioControl1);
            this.Controls.Add(this.textControl2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dtPickerControl1);
            this.Controls.Add(this.checkBoxControl1);
            this.Controls.Add(this.comboControl2);
            this.Controls.Add(this.dataGridControl1);
            this.Controls.Add(this.comboControl1);
            this.Controls.Add(this.maskedControl1);
            this.Controls.Add(this.textControl1);
            this.Controls.Add(this.lookupDropdown1);
            this.Controls.Add(this.entryGridControl1);
            this.Controls.Add(this.button1);
            this.Name = "frmControlTesting";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmControlTesting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Button button1;
        private UserControls.UIL.EntryGridControl entryGridControl1;
        private LookupDropdown lookupDropdown1;
        private TextControl textControl1;
        private MaskedControl maskedControl1;
        private ComboControl comboControl1;
        private DataGridControl dataGridControl1;
        private ComboControl comboControl2;
        private CheckBoxControl checkBoxControl1;
        private DTPickerControl dtPickerControl1;
        public TextDropDown textDropDown1;
        private System.Windows.Forms.Panel panel1;
        private TextControl textControl2;
        private RadioControl radioControl1;
	}
}
