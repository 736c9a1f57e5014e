namespace Inventory.UIL
{
    partial class frmDamageProcessing
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDamageProcessing));
            this.panHeader = new System.Windows.Forms.Panel();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.lblDocAmount = new System.Windows.Forms.Label();
            this.txtOtherCharges = new UserControls.UIL.TextControl();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtDocNumber = new UserControls.UIL.TextControl();
            this.mskDocDate = new UserControls.UIL.MaskedControl();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.btnSearchDebtor = new System.Windows.Forms.Button();
            this.txtGSTNumber = new UserControls.UIL.TextControl();
            this.txtCustPhone = new UserControls.UIL.TextControl();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.txtDebtor = new UserControls.UIL.TextControl();
            this.txtCustName = new UserControls.UIL.TextControl();
            this.lblDocNumber = new System.Windows.Forms.Label();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.lblDebtor = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblGSTNumber = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.Controls.Add(this.txtTransAmount);
            this.panHeader.Controls.Add(this.lblDocAmount);
            this.panHeader.Controls.Add(this.txtOtherCharges);
            this.panHeader.Controls.Add(this.lblExpenses);
            this.panHeader.Controls.Add(this.txtDocNumber);
            this.panHeader.Controls.Add(this.mskDocDate);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.btnSearchDebtor);
            this.panHeader.Controls.Add(this.txtGSTNumber);
            this.panHeader.Controls.Add(this.txtCustPhone);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.txtDebtor);
            this.panHeader.Controls.Add(this.txtCustName);
            this.panHeader.Controls.Add(this.lblDocNumber);
            this.panHeader.Controls.Add(this.lblDocDate);
            this.panHeader.Controls.Add(this.lblDebtor);
            this.panHeader.Controls.Add(this.lblNumber);
            this.panHeader.Controls.Add(this.lblGSTNumber);
            this.panHeader.Controls.Add(this.lblDate);
            this.panHeader.Controls.Add(this.lblCustName);
            this.panHeader.Controls.Add(this.lblCustPhone);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(1319, 110);
            this.panHeader.TabIndex = 0;
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.HelpText = null;
            this.txtTransAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransAmount.Location = new System.Drawing.Point(1162, 60);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.RupeeFormat = false;
            this.txtTransAmount.Size = new System.Drawing.Size(100, 27);
            this.txtTransAmount.StatusLabel = null;
            this.txtTransAmount.TabIndex = 30;
            this.txtTransAmount.TabStop = false;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.TextEdited = false;
            this.txtTransAmount.ToolTipText = null;
            this.txtTransAmount.ValidationText = null;
            this.txtTransAmount.ValidationTitle = null;
            this.txtTransAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherCharges_KeyPress);
            // 
            // lblDocAmount
            // 
            this.lblDocAmount.AutoSize = true;
            this.lblDocAmount.Location = new System.Drawing.Point(1063, 64);
            this.lblDocAmount.Name = "lblDocAmount";
            this.lblDocAmount.Size = new System.Drawing.Size(81, 19);
            this.lblDocAmount.TabIndex = 29;
            this.lblDocAmount.Text = "Total Value";
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.HelpText = null;
            this.txtOtherCharges.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtOtherCharges.Location = new System.Drawing.Point(1162, 20);
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.RupeeFormat = false;
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 27);
            this.txtOtherCharges.StatusLabel = null;
            this.txtOtherCharges.TabIndex = 26;
            this.txtOtherCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherCharges.TextEdited = false;
            this.txtOtherCharges.ToolTipText = null;
            this.txtOtherCharges.ValidationText = null;
            this.txtOtherCharges.ValidationTitle = null;
            this.txtOtherCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherCharges_KeyPress);
            this.txtOtherCharges.Validated += new System.EventHandler(this.txtOtherCharges_Validated);
            // 
            // lblExpenses
            // 
            this.lblExpenses.AutoSize = true;
            this.lblExpenses.Location = new System.Drawing.Point(1063, 24);
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Size = new System.Drawing.Size(63, 19);
            this.lblExpenses.TabIndex = 25;
            this.lblExpenses.Text = "Expense";
            // 
            // txtDocNumber
            // 
            this.txtDocNumber.HelpText = null;
            this.txtDocNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtDocNumber.Location = new System.Drawing.Point(314, 20);
            this.txtDocNumber.Name = "txtDocNumber";
            this.txtDocNumber.RupeeFormat = false;
            this.txtDocNumber.Size = new System.Drawing.Size(100, 27);
            this.txtDocNumber.StatusLabel = null;
            this.txtDocNumber.TabIndex = 9;
            this.txtDocNumber.TextEdited = false;
            this.txtDocNumber.ToolTipText = null;
            this.txtDocNumber.ValidationText = null;
            this.txtDocNumber.ValidationTitle = null;
            // 
            // mskDocDate
            // 
            this.mskDocDate.Location = new System.Drawing.Point(314, 60);
            this.mskDocDate.Mask = "00-00-0000";
            this.mskDocDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDocDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDocDate.Name = "mskDocDate";
            this.mskDocDate.Size = new System.Drawing.Size(100, 27);
            this.mskDocDate.TabIndex = 11;
            this.mskDocDate.TextEdited = false;
            this.mskDocDate.ValidationError = false;
            this.mskDocDate.ValidationText = null;
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(86, 60);
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.TabIndex = 5;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // btnSearchDebtor
            // 
            this.btnSearchDebtor.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchDebtor.Image")));
            this.btnSearchDebtor.Location = new System.Drawing.Point(620, 20);
            this.btnSearchDebtor.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearchDebtor.Name = "btnSearchDebtor";
            this.btnSearchDebtor.Size = new System.Drawing.Size(30, 27);
            this.btnSearchDebtor.TabIndex = 14;
            this.btnSearchDebtor.TabStop = false;
            this.btnSearchDebtor.UseVisualStyleBackColor = true;
            this.btnSearchDebtor.Click += new System.EventHandler(this.btnSearchDebtor_Click);
            // 
            // txtGSTNumber
            // 
            this.txtGSTNumber.HelpText = null;
            this.txtGSTNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtGSTNumber.Location = new System.Drawing.Point(866, 20);
            this.txtGSTNumber.Name = "txtGSTNumber";
            this.txtGSTNumber.RupeeFormat = false;
            this.txtGSTNumber.Size = new System.Drawing.Size(150, 27);
            this.txtGSTNumber.StatusLabel = null;
            this.txtGSTNumber.TabIndex = 20;
            this.txtGSTNumber.TextEdited = false;
            this.txtGSTNumber.ToolTipText = null;
            this.txtGSTNumber.ValidationText = null;
            this.txtGSTNumber.ValidationTitle = null;
            // 
            // txtCustPhone
            // 
            this.txtCustPhone.HelpText = null;
            this.txtCustPhone.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCustPhone.Location = new System.Drawing.Point(866, 60);
            this.txtCustPhone.Name = "txtCustPhone";
            this.txtCustPhone.RupeeFormat = false;
            this.txtCustPhone.Size = new System.Drawing.Size(150, 27);
            this.txtCustPhone.StatusLabel = null;
            this.txtCustPhone.TabIndex = 22;
            this.txtCustPhone.TextEdited = false;
            this.txtCustPhone.ToolTipText = null;
            this.txtCustPhone.ValidationText = null;
            this.txtCustPhone.ValidationTitle = null;
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNumber.Location = new System.Drawing.Point(86, 20);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.Size = new System.Drawing.Size(100, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 3;
            this.txtTransNumber.TabStop = false;
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // txtDebtor
            // 
            this.txtDebtor.HelpText = null;
            this.txtDebtor.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtDebtor.Location = new System.Drawing.Point(517, 20);
            this.txtDebtor.Name = "txtDebtor";
            this.txtDebtor.RupeeFormat = false;
            this.txtDebtor.Size = new System.Drawing.Size(100, 27);
            this.txtDebtor.StatusLabel = null;
            this.txtDebtor.TabIndex = 13;
            this.txtDebtor.TextEdited = false;
            this.txtDebtor.ToolTipText = null;
            this.txtDebtor.ValidationText = null;
            this.txtDebtor.ValidationTitle = null;
            this.txtDebtor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDebtor_KeyDown);
            this.txtDebtor.Validating += new System.ComponentModel.CancelEventHandler(this.txtDebtor_Validating);
            // 
            // txtCustName
            // 
            this.txtCustName.HelpText = null;
            this.txtCustName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCustName.Location = new System.Drawing.Point(517, 60);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.RupeeFormat = false;
            this.txtCustName.Size = new System.Drawing.Size(250, 27);
            this.txtCustName.StatusLabel = null;
            this.txtCustName.TabIndex = 16;
            this.txtCustName.TextEdited = false;
            this.txtCustName.ToolTipText = null;
            this.txtCustName.ValidationText = null;
            this.txtCustName.ValidationTitle = null;
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.AutoSize = true;
            this.lblDocNumber.Location = new System.Drawing.Point(215, 24);
            this.lblDocNumber.Name = "lblDocNumber";
            this.lblDocNumber.Size = new System.Drawing.Size(77, 19);
            this.lblDocNumber.TabIndex = 8;
            this.lblDocNumber.Text = "Import No.";
            // 
            // lblDocDate
            // 
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Location = new System.Drawing.Point(215, 64);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(73, 19);
            this.lblDocDate.TabIndex = 10;
            this.lblDocDate.Text = "Doc. Date";
            // 
            // lblDebtor
            // 
            this.lblDebtor.AutoSize = true;
            this.lblDebtor.Location = new System.Drawing.Point(449, 24);
            this.lblDebtor.Name = "lblDebtor";
            this.lblDebtor.Size = new System.Drawing.Size(61, 19);
            this.lblDebtor.TabIndex = 12;
            this.lblDebtor.Text = "Creditor";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(20, 24);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(60, 19);
            this.lblNumber.TabIndex = 2;
            this.lblNumber.Text = "Number";
            // 
            // lblGSTNumber
            // 
            this.lblGSTNumber.AutoSize = true;
            this.lblGSTNumber.Location = new System.Drawing.Point(807, 24);
            this.lblGSTNumber.Name = "lblGSTNumber";
            this.lblGSTNumber.Size = new System.Drawing.Size(48, 19);
            this.lblGSTNumber.TabIndex = 19;
            this.lblGSTNumber.Text = "GSTIN";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(20, 64);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(40, 19);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Location = new System.Drawing.Point(449, 64);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(61, 19);
            this.lblCustName.TabIndex = 15;
            this.lblCustName.Text = "Supplier";
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Location = new System.Drawing.Point(807, 64);
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.Size = new System.Drawing.Size(49, 19);
            this.lblCustPhone.TabIndex = 21;
            this.lblCustPhone.Text = "Phone";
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
            this.egcItems.Size = new System.Drawing.Size(1319, 341);
            this.egcItems.TabIndex = 1;
            this.egcItems.TotalCaption = 0;
            this.egcItems.TotalValidation = 0;
            this.egcItems.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.egcItems_KeyDown);
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            this.egcItems.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcItems_CellBeginEdit);
            this.egcItems.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcItems_CellValidating);
            this.egcItems.Enter += new System.EventHandler(this.egcItems_Enter);
            // 
            // frmDamageProcessing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1319, 451);
            this.Controls.Add(this.egcItems);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDamageProcessing";
            this.Text = "Damage Processing";
            this.Activated += new System.EventHandler(this.frmDamageProcessing_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDamageProcessing_FormClosing);
            this.Load += new System.EventHandler(this.frmDamageProcessing_Load);
            this.Shown += new System.EventHandler(this.frmDamageProcessing_Shown);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.TextControl txtDocNumber;
        private UserControls.UIL.MaskedControl mskDocDate;
        private UserControls.UIL.MaskedControl mskTransDate;
        private System.Windows.Forms.Button btnSearchDebtor;
        private UserControls.UIL.TextControl txtGSTNumber;
        private UserControls.UIL.TextControl txtCustPhone;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.TextControl txtDebtor;
        private UserControls.UIL.TextControl txtCustName;
        private System.Windows.Forms.Label lblDocNumber;
        private System.Windows.Forms.Label lblDocDate;
        private System.Windows.Forms.Label lblDebtor;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblGSTNumber;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblCustPhone;
        private UserControls.UIL.TextControl txtOtherCharges;
        private System.Windows.Forms.Label lblExpenses;
        private UserControls.UIL.TextControl txtTransAmount;
        private System.Windows.Forms.Label lblDocAmount;
        private UserControls.UIL.EntryGridControl egcItems;
    }
}
