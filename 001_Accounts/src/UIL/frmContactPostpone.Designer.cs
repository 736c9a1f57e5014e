namespace Accounts.UIL
{
    partial class frmContactPostpone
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContactPostpone));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbFind = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.codeSearchDebtor = new MasterTools.UIL.CodeSearch();
            this.dtpPostpond = new System.Windows.Forms.DateTimePicker();
            this.txtTransRemarks = new UserControls.UIL.TextControl();
            this.lblNarration = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblNumber = new System.Windows.Forms.Label();
            this.tsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbSave,
            this.tsbFind,
            this.tsbDelete});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(544, 50);
            this.tsMain.TabIndex = 0;
            // 
            // tsbNew
            // 
            this.tsbNew.AutoSize = false;
            this.tsbNew.Font = new System.Drawing.Font("Calibri", 12F);
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(80, 40);
            this.tsbNew.Text = "New";
            this.tsbNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Font = new System.Drawing.Font("Calibri", 12F);
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(80, 40);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tsbFind
            // 
            this.tsbFind.AutoSize = false;
            this.tsbFind.Font = new System.Drawing.Font("Calibri", 12F);
            this.tsbFind.Image = ((System.Drawing.Image)(resources.GetObject("tsbFind.Image")));
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(80, 40);
            this.tsbFind.Text = "Find";
            this.tsbFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Font = new System.Drawing.Font("Calibri", 12F);
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(80, 40);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp});
            this.statusStrip1.Location = new System.Drawing.Point(0, 378);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(544, 23);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslLabel
            // 
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(300, 18);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslHelp
            // 
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(150, 18);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // codeSearchDebtor
            // 
            this.codeSearchDebtor.AddressLookup = false;
            this.codeSearchDebtor.CodeBoxWidth = 150;
            this.codeSearchDebtor.CodeColumn = "";
            this.codeSearchDebtor.CreateButton = false;
            this.codeSearchDebtor.LineLayout = false;
            this.codeSearchDebtor.Location = new System.Drawing.Point(100, 115);
            this.codeSearchDebtor.MasterDetail = null;
            this.codeSearchDebtor.MasterGroup = null;
            this.codeSearchDebtor.Name = "codeSearchDebtor";
            this.codeSearchDebtor.NameColumn = "";
            this.codeSearchDebtor.NumberColumn = ((long)(0));
            this.codeSearchDebtor.ReadOnly = false;
            this.codeSearchDebtor.SearchButton = true;
            this.codeSearchDebtor.Size = new System.Drawing.Size(350, 65);
            this.codeSearchDebtor.StatusLabel = null;
            this.codeSearchDebtor.TabIndex = 5;
            // 
            // dtpPostpond
            // 
            this.dtpPostpond.CustomFormat = "ddd dd/MMM/yyyy";
            this.dtpPostpond.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPostpond.Location = new System.Drawing.Point(100, 205);
            this.dtpPostpond.Name = "dtpPostpond";
            this.dtpPostpond.Size = new System.Drawing.Size(190, 27);
            this.dtpPostpond.TabIndex = 7;
            // 
            // txtTransRemarks
            // 
            this.txtTransRemarks.CalculateFormula = false;
            this.txtTransRemarks.HelpText = null;
            this.txtTransRemarks.LabelText = null;
            this.txtTransRemarks.LetterCasing = BasicTools.BOL.eLetterCase.UPPER_CASE;
            this.txtTransRemarks.Location = new System.Drawing.Point(100, 305);
            this.txtTransRemarks.Name = "txtTransRemarks";
            this.txtTransRemarks.RupeeFormat = false;
            this.txtTransRemarks.SelectOnFocus = false;
            this.txtTransRemarks.Size = new System.Drawing.Size(380, 27);
            this.txtTransRemarks.StatusLabel = null;
            this.txtTransRemarks.TabIndex = 11;
            this.txtTransRemarks.TextEdited = false;
            this.txtTransRemarks.ToolTipDuration = 0;
            this.txtTransRemarks.ToolTipText = null;
            this.txtTransRemarks.ValidationText = null;
            this.txtTransRemarks.ValidationTitle = null;
            this.txtTransRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransRemarks_KeyPress);
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(15, 309);
            this.lblNarration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(65, 19);
            this.lblNarration.TabIndex = 10;
            this.lblNarration.Text = "Remarks";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 209);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "Contact";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 119);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Customer";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 259);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.CalculateFormula = false;
            this.txtTransAmount.HelpText = null;
            this.txtTransAmount.LabelText = null;
            this.txtTransAmount.LetterCasing = BasicTools.BOL.eLetterCase.UPPER_CASE;
            this.txtTransAmount.Location = new System.Drawing.Point(100, 255);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.RupeeFormat = false;
            this.txtTransAmount.SelectOnFocus = false;
            this.txtTransAmount.Size = new System.Drawing.Size(150, 27);
            this.txtTransAmount.StatusLabel = null;
            this.txtTransAmount.TabIndex = 9;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.TextEdited = false;
            this.txtTransAmount.ToolTipDuration = 0;
            this.txtTransAmount.ToolTipText = null;
            this.txtTransAmount.ValidationText = null;
            this.txtTransAmount.ValidationTitle = null;
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(186, 65);
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.TabIndex = 3;
            this.mskTransDate.TabStop = false;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.CalculateFormula = false;
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LabelText = null;
            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.UPPER_CASE;
            this.txtTransNumber.Location = new System.Drawing.Point(100, 65);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.SelectOnFocus = false;
            this.txtTransNumber.Size = new System.Drawing.Size(80, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 2;
            this.txtTransNumber.TabStop = false;
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipDuration = 0;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(15, 69);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(60, 19);
            this.lblNumber.TabIndex = 1;
            this.lblNumber.Text = "Number";
            // 
            // frmContactPostpone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 401);
            this.Controls.Add(this.mskTransDate);
            this.Controls.Add(this.txtTransNumber);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtTransAmount);
            this.Controls.Add(this.txtTransRemarks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.dtpPostpond);
            this.Controls.Add(this.codeSearchDebtor);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tsMain);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContactPostpone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contact Postpone";
            this.Load += new System.EventHandler(this.frmContactPostpone_Load);
            this.Shown += new System.EventHandler(this.frmContactPostpone_Shown);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private MasterTools.UIL.CodeSearch codeSearchDebtor;
        private System.Windows.Forms.DateTimePicker dtpPostpond;
        private UserControls.UIL.TextControl txtTransRemarks;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private UserControls.UIL.TextControl txtTransAmount;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.TextControl txtTransNumber;
        private System.Windows.Forms.Label lblNumber;


    }
}
