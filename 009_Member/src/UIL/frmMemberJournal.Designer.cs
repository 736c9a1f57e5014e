namespace Member.UIL
{
    partial class frmMemberJournal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberJournal));
            this.tspbStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblHead = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBook = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMemCaption = new System.Windows.Forms.Label();
            this.lupDebitLedgers = new UserControls.UIL.LookupDropdown();
            this.lupCreditLedgers = new UserControls.UIL.LookupDropdown();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.txtMemberName = new MasterTools.UIL.CodeSearch();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.txtTransNarration = new UserControls.UIL.TextControl();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspbStatus
            // 
            this.tspbStatus.Name = "tspbStatus";
            this.tspbStatus.Size = new System.Drawing.Size(89, 17);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 194);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 19);
            this.label7.TabIndex = 8;
            this.label7.Text = "Credit Ledger";
            // 
            // tsslHelp
            // 
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(150, 18);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslLabel
            // 
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(300, 18);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblSubTitle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitle.Location = new System.Drawing.Point(12, 35);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(251, 15);
            this.lblSubTitle.TabIndex = 1;
            this.lblSubTitle.Text = "(Accounts Head to Account Head Transaction";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(604, 60);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "MEMBER JOURNAL ENTRY";
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp,
            this.tspbStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 458);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(604, 23);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.Location = new System.Drawing.Point(20, 344);
            this.lblHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(59, 19);
            this.lblHead.TabIndex = 12;
            this.lblHead.Text = "Amount";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 394);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 19);
            this.label6.TabIndex = 14;
            this.label6.Text = "Narration (If any)";
            // 
            // lblBook
            // 
            this.lblBook.AutoSize = true;
            this.lblBook.Location = new System.Drawing.Point(20, 144);
            this.lblBook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(92, 19);
            this.lblBook.TabIndex = 6;
            this.lblBook.Text = "Debit Ledger";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 94);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 94);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Number";
            // 
            // lblMemCaption
            // 
            this.lblMemCaption.AutoSize = true;
            this.lblMemCaption.Location = new System.Drawing.Point(20, 244);
            this.lblMemCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMemCaption.Name = "lblMemCaption";
            this.lblMemCaption.Size = new System.Drawing.Size(105, 19);
            this.lblMemCaption.TabIndex = 10;
            this.lblMemCaption.Text = "Member Name";
            // 
            // lupDebitLedgers
            // 
            this.lupDebitLedgers.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lupDebitLedgers.Location = new System.Drawing.Point(150, 140);
            this.lupDebitLedgers.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.lupDebitLedgers.Name = "lupDebitLedgers";
            this.lupDebitLedgers.NameColumn = "";
            this.lupDebitLedgers.NumberColumn = ((long)(0));
            this.lupDebitLedgers.Size = new System.Drawing.Size(380, 27);
            this.lupDebitLedgers.TabIndex = 7;
            // 
            // lupCreditLedgers
            // 
            this.lupCreditLedgers.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lupCreditLedgers.Location = new System.Drawing.Point(150, 190);
            this.lupCreditLedgers.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.lupCreditLedgers.Name = "lupCreditLedgers";
            this.lupCreditLedgers.NameColumn = "";
            this.lupCreditLedgers.NumberColumn = ((long)(0));
            this.lupCreditLedgers.Size = new System.Drawing.Size(380, 27);
            this.lupCreditLedgers.TabIndex = 9;
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.CalculateFormula = false;
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LabelText = null;
            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNumber.Location = new System.Drawing.Point(150, 90);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.SelectOnFocus = false;
            this.txtTransNumber.Size = new System.Drawing.Size(150, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 3;
            this.txtTransNumber.TextAtFocus = "";
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipDuration = 0;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(380, 90);
            this.mskTransDate.Mask = "##/##/####";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(150, 27);
            this.mskTransDate.TabIndex = 5;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidatingType = typeof(System.DateTime);
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // txtMemberName
            // 
            this.txtMemberName.AddressLookup = false;
            this.txtMemberName.CodeBoxWidth = 120;
            this.txtMemberName.CodeColumn = "";
            this.txtMemberName.CreateButton = false;
            this.txtMemberName.LineLayout = false;
            this.txtMemberName.Location = new System.Drawing.Point(150, 240);
            this.txtMemberName.MasterDetail = null;
            this.txtMemberName.MasterGroup = null;
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.NameColumn = "";
            this.txtMemberName.NameLocked = false;
            this.txtMemberName.NumberColumn = ((long)(0));
            this.txtMemberName.ReadOnly = false;
            this.txtMemberName.SearchButton = true;
            this.txtMemberName.Size = new System.Drawing.Size(380, 77);
            this.txtMemberName.StatusLabel = null;
            this.txtMemberName.TabIndex = 11;
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.CalculateFormula = false;
            this.txtTransAmount.HelpText = null;
            this.txtTransAmount.LabelText = null;
            this.txtTransAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransAmount.Location = new System.Drawing.Point(150, 340);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.RupeeFormat = false;
            this.txtTransAmount.SelectOnFocus = false;
            this.txtTransAmount.Size = new System.Drawing.Size(150, 27);
            this.txtTransAmount.StatusLabel = null;
            this.txtTransAmount.TabIndex = 13;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.TextAtFocus = "";
            this.txtTransAmount.TextEdited = false;
            this.txtTransAmount.ToolTipDuration = 0;
            this.txtTransAmount.ToolTipText = null;
            this.txtTransAmount.ValidationText = null;
            this.txtTransAmount.ValidationTitle = null;
            // 
            // txtTransNarration
            // 
            this.txtTransNarration.CalculateFormula = false;
            this.txtTransNarration.HelpText = null;
            this.txtTransNarration.LabelText = null;
            this.txtTransNarration.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNarration.Location = new System.Drawing.Point(150, 390);
            this.txtTransNarration.Name = "txtTransNarration";
            this.txtTransNarration.RupeeFormat = false;
            this.txtTransNarration.SelectOnFocus = false;
            this.txtTransNarration.Size = new System.Drawing.Size(380, 27);
            this.txtTransNarration.StatusLabel = null;
            this.txtTransNarration.TabIndex = 15;
            this.txtTransNarration.TextAtFocus = "";
            this.txtTransNarration.TextEdited = false;
            this.txtTransNarration.ToolTipDuration = 0;
            this.txtTransNarration.ToolTipText = null;
            this.txtTransNarration.ValidationText = null;
            this.txtTransNarration.ValidationTitle = null;
            this.txtTransNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransNarration_KeyPress);
            // 
            // frmMemberJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 481);
            this.Controls.Add(this.lupDebitLedgers);
            this.Controls.Add(this.lupCreditLedgers);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtTransNumber);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mskTransDate);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblBook);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMemberName);
            this.Controls.Add(this.txtTransAmount);
            this.Controls.Add(this.lblMemCaption);
            this.Controls.Add(this.txtTransNarration);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmMemberJournal";
            this.Text = "MemberJournal";
            this.Load += new System.EventHandler(this.frmMemberJournal_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UserControls.UIL.LookupDropdown lupCreditLedgers;
        private System.Windows.Forms.ToolStripProgressBar tspbStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private UserControls.UIL.TextControl txtTransNumber;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private UserControls.UIL.MaskedControl mskTransDate;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.TextControl txtTransAmount;
        private UserControls.UIL.TextControl txtTransNarration;
        private UserControls.UIL.LookupDropdown lupDebitLedgers;
        private System.Windows.Forms.Label lblMemCaption;
        private MasterTools.UIL.CodeSearch txtMemberName;
    }
}
