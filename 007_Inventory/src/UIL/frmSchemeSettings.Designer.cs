namespace Inventory.UIL
{
    partial class frmSchemeSettings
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
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpValidityStop = new UserControls.UIL.DTPickerControl();
            this.dtpValidityStart = new UserControls.UIL.DTPickerControl();
            this.chkTimeBased = new UserControls.UIL.CheckBoxControl();
            this.chkMembeScheme = new UserControls.UIL.CheckBoxControl();
            this.cboOffer = new UserControls.UIL.ComboControl();
            this.cboStatus = new UserControls.UIL.ComboControl();
            this.cboApplicable = new UserControls.UIL.ComboControl();
            this.txtRemarks = new UserControls.UIL.TextControl();
            this.txtSchemeName = new UserControls.UIL.TextControl();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSchemeCode = new UserControls.UIL.TextControl();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(15, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 19);
            this.label7.TabIndex = 2;
            this.label7.Text = "Scheme Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(420, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "Description";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Applicable On";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Scheme Offer By";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(420, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 19);
            this.label4.TabIndex = 4;
            this.label4.Text = "Scheme Status";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(340, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 19);
            this.label10.TabIndex = 4;
            this.label10.Text = "Validity Starts";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(340, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 19);
            this.label11.TabIndex = 6;
            this.label11.Text = "Validity Ends";
            // 
            // dtpValidityStop
            // 
            this.dtpValidityStop.CustomFormat = "dd/MMM/yyyy";
            this.dtpValidityStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValidityStop.Location = new System.Drawing.Point(445, 65);
            this.dtpValidityStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpValidityStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpValidityStop.Name = "dtpValidityStop";
            this.dtpValidityStop.ShowUpDown = true;
            this.dtpValidityStop.Size = new System.Drawing.Size(200, 27);
            this.dtpValidityStop.TabIndex = 7;
            // 
            // dtpValidityStart
            // 
            this.dtpValidityStart.CustomFormat = "dd/MMM/yyyy";
            this.dtpValidityStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValidityStart.Location = new System.Drawing.Point(445, 20);
            this.dtpValidityStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.dtpValidityStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.dtpValidityStart.Name = "dtpValidityStart";
            this.dtpValidityStart.ShowUpDown = true;
            this.dtpValidityStart.Size = new System.Drawing.Size(200, 27);
            this.dtpValidityStart.TabIndex = 5;
            // 
            // chkTimeBased
            // 
            this.chkTimeBased.AutoSize = true;
            this.chkTimeBased.Location = new System.Drawing.Point(700, 67);
            this.chkTimeBased.Name = "chkTimeBased";
            this.chkTimeBased.Size = new System.Drawing.Size(154, 23);
            this.chkTimeBased.TabIndex = 9;
            this.chkTimeBased.Text = "Time based validity";
            this.chkTimeBased.UseVisualStyleBackColor = true;
            this.chkTimeBased.Visible = false;
            this.chkTimeBased.CheckedChanged += new System.EventHandler(this.chkTimeBasedValidity_CheckedChanged);
            // 
            // chkMembeScheme
            // 
            this.chkMembeScheme.AutoSize = true;
            this.chkMembeScheme.Location = new System.Drawing.Point(700, 22);
            this.chkMembeScheme.Name = "chkMembeScheme";
            this.chkMembeScheme.Size = new System.Drawing.Size(213, 23);
            this.chkMembeScheme.TabIndex = 8;
            this.chkMembeScheme.Text = "Applicable for members only";
            this.chkMembeScheme.UseVisualStyleBackColor = true;
            this.chkMembeScheme.Visible = false;
            // 
            // cboOffer
            // 
            this.cboOffer.DisplayMember = "NameColumn";
            this.cboOffer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOffer.EscapeDeselect = false;
            this.cboOffer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOffer.FormattingEnabled = true;
            this.cboOffer.Items.AddRange(new object[] {
            "Price Discount",
            "Free Item"});
            this.cboOffer.Location = new System.Drawing.Point(140, 65);
            this.cboOffer.Name = "cboOffer";
            this.cboOffer.Size = new System.Drawing.Size(150, 27);
            this.cboOffer.TabIndex = 3;
            this.cboOffer.ToolTipText = null;
            this.cboOffer.ValueMember = "NumberColumn";
            // 
            // cboStatus
            // 
            this.cboStatus.DisplayMember = "NameColumn";
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.EscapeDeselect = false;
            this.cboStatus.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(530, 20);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(150, 27);
            this.cboStatus.TabIndex = 5;
            this.cboStatus.ToolTipText = null;
            this.cboStatus.ValueMember = "NumberColumn";
            // 
            // cboApplicable
            // 
            this.cboApplicable.DisplayMember = "NameColumn";
            this.cboApplicable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApplicable.EscapeDeselect = false;
            this.cboApplicable.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboApplicable.FormattingEnabled = true;
            this.cboApplicable.Location = new System.Drawing.Point(140, 20);
            this.cboApplicable.Name = "cboApplicable";
            this.cboApplicable.Size = new System.Drawing.Size(150, 27);
            this.cboApplicable.TabIndex = 1;
            this.cboApplicable.ToolTipText = null;
            this.cboApplicable.ValueMember = "NumberColumn";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.HelpText = null;
            this.txtRemarks.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtRemarks.Location = new System.Drawing.Point(530, 65);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.RupeeFormat = false;
            this.txtRemarks.Size = new System.Drawing.Size(250, 27);
            this.txtRemarks.StatusLabel = null;
            this.txtRemarks.TabIndex = 7;
            this.txtRemarks.TextEdited = false;
            this.txtRemarks.ToolTipDuration = 0;
            this.txtRemarks.ToolTipText = null;
            this.txtRemarks.ValidationText = null;
            this.txtRemarks.ValidationTitle = null;
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeName.HelpText = null;
            this.txtSchemeName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtSchemeName.Location = new System.Drawing.Point(122, 65);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.RupeeFormat = false;
            this.txtSchemeName.Size = new System.Drawing.Size(250, 27);
            this.txtSchemeName.StatusLabel = null;
            this.txtSchemeName.TabIndex = 3;
            this.txtSchemeName.TextEdited = false;
            this.txtSchemeName.ToolTipDuration = 0;
            this.txtSchemeName.ToolTipText = null;
            this.txtSchemeName.ValidationText = null;
            this.txtSchemeName.ValidationTitle = null;
            // 
            // egcItems
            // 
            this.egcItems.CellValidate = false;
            this.egcItems.CellValueValid = false;
            this.egcItems.DataPopupSearch = null;
            this.egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcItems.GridColumnPopup = null;
            this.egcItems.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcItems.GridColumnWidth = null;
            this.egcItems.Location = new System.Drawing.Point(0, 110);
            this.egcItems.Name = "egcItems";
            this.egcItems.RowValueState = ((byte)(0));
            this.egcItems.SerialNumber = null;
            this.egcItems.ShowTotalRow = true;
            this.egcItems.Size = new System.Drawing.Size(999, 250);
            this.egcItems.TabIndex = 1;
            this.egcItems.TotalCaption = 0;
            this.egcItems.TotalValidation = 0;
            this.egcItems.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.egcItems_KeyDown);
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSchemeCode);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtSchemeName);
            this.panel1.Controls.Add(this.txtRemarks);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboStatus);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(999, 110);
            this.panel1.TabIndex = 0;
            // 
            // txtSchemeCode
            // 
            this.txtSchemeCode.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeCode.HelpText = null;
            this.txtSchemeCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtSchemeCode.Location = new System.Drawing.Point(122, 20);
            this.txtSchemeCode.Name = "txtSchemeCode";
            this.txtSchemeCode.ReadOnly = true;
            this.txtSchemeCode.RupeeFormat = false;
            this.txtSchemeCode.Size = new System.Drawing.Size(150, 27);
            this.txtSchemeCode.StatusLabel = null;
            this.txtSchemeCode.TabIndex = 1;
            this.txtSchemeCode.TextEdited = false;
            this.txtSchemeCode.ToolTipDuration = 0;
            this.txtSchemeCode.ToolTipText = null;
            this.txtSchemeCode.ValidationText = null;
            this.txtSchemeCode.ValidationTitle = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(15, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "Scheme Code";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboOffer);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.dtpValidityStop);
            this.panel2.Controls.Add(this.dtpValidityStart);
            this.panel2.Controls.Add(this.cboApplicable);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.chkTimeBased);
            this.panel2.Controls.Add(this.chkMembeScheme);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 360);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(999, 110);
            this.panel2.TabIndex = 2;
            // 
            // frmSchemeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 470);
            this.Controls.Add(this.egcItems);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSchemeSettings";
            this.Text = "Scheme Settings";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSchemeSettings_Load);
            this.Shown += new System.EventHandler(this.frmSchemeSettings_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.UIL.TextControl txtSchemeName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.TextControl txtRemarks;
        private UserControls.UIL.ComboControl cboApplicable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private UserControls.UIL.CheckBoxControl chkMembeScheme;
        private UserControls.UIL.CheckBoxControl chkTimeBased;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.ComboControl cboStatus;
        private UserControls.UIL.ComboControl cboOffer;
        private System.Windows.Forms.Label label10;
        private UserControls.UIL.DTPickerControl dtpValidityStart;
        private UserControls.UIL.DTPickerControl dtpValidityStop;
        private System.Windows.Forms.Label label11;
        private UserControls.UIL.EntryGridControl egcItems;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UIL.TextControl txtSchemeCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
    }
}
