namespace Inventory.UIL
{
    partial class frmDataValidation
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
            this.components = new System.ComponentModel.Container();
            this.panHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.dgvValidate = new System.Windows.Forms.DataGridView();
            this.Validation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkValidationSummary = new System.Windows.Forms.RadioButton();
            this.chkSaleLedgerZero = new System.Windows.Forms.RadioButton();
            this.chkSalesCalculations = new System.Windows.Forms.RadioButton();
            this.chkVolumeQuantity = new System.Windows.Forms.RadioButton();
            this.chkPostingWithoutLedger = new System.Windows.Forms.RadioButton();
            this.chkSimilarMultiple = new System.Windows.Forms.RadioButton();
            this.chkSameBasicMultiple = new System.Windows.Forms.RadioButton();
            this.chkNoBasicUnit = new System.Windows.Forms.RadioButton();
            this.tipValidation = new System.Windows.Forms.ToolTip(this.components);
            this.chkPriceDuplication = new System.Windows.Forms.RadioButton();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidate)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BackColor = System.Drawing.Color.Snow;
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(4, 4);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(950, 60);
            this.panHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(25, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Validation";
            // 
            // panFooter
            // 
            this.panFooter.BackColor = System.Drawing.Color.Snow;
            this.panFooter.Controls.Add(this.btnCancel);
            this.panFooter.Controls.Add(this.btnUpdate);
            this.panFooter.Controls.Add(this.btnValidate);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Location = new System.Drawing.Point(4, 530);
            this.panFooter.Name = "panFooter";
            this.panFooter.Size = new System.Drawing.Size(950, 60);
            this.panFooter.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(838, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(21, 18);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "&Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidate.Location = new System.Drawing.Point(732, 18);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(100, 30);
            this.btnValidate.TabIndex = 1;
            this.btnValidate.Text = "&Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // dgvValidate
            // 
            this.dgvValidate.AllowUserToAddRows = false;
            this.dgvValidate.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvValidate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvValidate.ColumnHeadersHeight = 30;
            this.dgvValidate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Validation,
            this.Result});
            this.dgvValidate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvValidate.Location = new System.Drawing.Point(0, 0);
            this.dgvValidate.Name = "dgvValidate";
            this.dgvValidate.RowHeadersVisible = false;
            this.dgvValidate.RowTemplate.Height = 30;
            this.dgvValidate.Size = new System.Drawing.Size(629, 464);
            this.dgvValidate.TabIndex = 0;
            // 
            // Validation
            // 
            this.Validation.HeaderText = "Validation";
            this.Validation.Name = "Validation";
            this.Validation.Width = 270;
            // 
            // Result
            // 
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            this.Result.Width = 90;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 64);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chkValidationSummary);
            this.splitContainer1.Panel1.Controls.Add(this.chkSaleLedgerZero);
            this.splitContainer1.Panel1.Controls.Add(this.chkPriceDuplication);
            this.splitContainer1.Panel1.Controls.Add(this.chkSalesCalculations);
            this.splitContainer1.Panel1.Controls.Add(this.chkVolumeQuantity);
            this.splitContainer1.Panel1.Controls.Add(this.chkPostingWithoutLedger);
            this.splitContainer1.Panel1.Controls.Add(this.chkSimilarMultiple);
            this.splitContainer1.Panel1.Controls.Add(this.chkSameBasicMultiple);
            this.splitContainer1.Panel1.Controls.Add(this.chkNoBasicUnit);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvValidate);
            this.splitContainer1.Size = new System.Drawing.Size(950, 466);
            this.splitContainer1.SplitterDistance = 315;
            this.splitContainer1.TabIndex = 1;
            // 
            // chkValidationSummary
            // 
            this.chkValidationSummary.AutoSize = true;
            this.chkValidationSummary.Checked = true;
            this.chkValidationSummary.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkValidationSummary.Location = new System.Drawing.Point(20, 20);
            this.chkValidationSummary.Name = "chkValidationSummary";
            this.chkValidationSummary.Size = new System.Drawing.Size(206, 23);
            this.chkValidationSummary.TabIndex = 0;
            this.chkValidationSummary.TabStop = true;
            this.chkValidationSummary.Tag = "0";
            this.chkValidationSummary.Text = "Show Validation Summary";
            this.tipValidation.SetToolTip(this.chkValidationSummary, "Show a summary of all the above validations (True indicate validation success)");
            this.chkValidationSummary.UseVisualStyleBackColor = true;
            this.chkValidationSummary.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkSaleLedgerZero
            // 
            this.chkSaleLedgerZero.AutoSize = true;
            this.chkSaleLedgerZero.Location = new System.Drawing.Point(20, 170);
            this.chkSaleLedgerZero.Name = "chkSaleLedgerZero";
            this.chkSaleLedgerZero.Size = new System.Drawing.Size(191, 23);
            this.chkSaleLedgerZero.TabIndex = 5;
            this.chkSaleLedgerZero.Tag = "0";
            this.chkSaleLedgerZero.Text = "Sales LedgerNumber zero";
            this.chkSaleLedgerZero.UseVisualStyleBackColor = true;
            this.chkSaleLedgerZero.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkSalesCalculations
            // 
            this.chkSalesCalculations.AutoSize = true;
            this.chkSalesCalculations.Location = new System.Drawing.Point(20, 230);
            this.chkSalesCalculations.Name = "chkSalesCalculations";
            this.chkSalesCalculations.Size = new System.Drawing.Size(176, 23);
            this.chkSalesCalculations.TabIndex = 7;
            this.chkSalesCalculations.Tag = "0";
            this.chkSalesCalculations.Text = "Sales item calculations";
            this.chkSalesCalculations.UseVisualStyleBackColor = true;
            this.chkSalesCalculations.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkVolumeQuantity
            // 
            this.chkVolumeQuantity.AutoSize = true;
            this.chkVolumeQuantity.Location = new System.Drawing.Point(20, 200);
            this.chkVolumeQuantity.Name = "chkVolumeQuantity";
            this.chkVolumeQuantity.Size = new System.Drawing.Size(163, 23);
            this.chkVolumeQuantity.TabIndex = 6;
            this.chkVolumeQuantity.Tag = "1";
            this.chkVolumeQuantity.Text = "Volume quantity zero";
            this.chkVolumeQuantity.UseVisualStyleBackColor = true;
            this.chkVolumeQuantity.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkPostingWithoutLedger
            // 
            this.chkPostingWithoutLedger.AutoSize = true;
            this.chkPostingWithoutLedger.Location = new System.Drawing.Point(20, 140);
            this.chkPostingWithoutLedger.Name = "chkPostingWithoutLedger";
            this.chkPostingWithoutLedger.Size = new System.Drawing.Size(179, 23);
            this.chkPostingWithoutLedger.TabIndex = 4;
            this.chkPostingWithoutLedger.Tag = "0";
            this.chkPostingWithoutLedger.Text = "Posting Without Ledger";
            this.tipValidation.SetToolTip(this.chkPostingWithoutLedger, "Account transaction without account head or account book in ledger master");
            this.chkPostingWithoutLedger.UseVisualStyleBackColor = true;
            this.chkPostingWithoutLedger.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkSimilarMultiple
            // 
            this.chkSimilarMultiple.AutoSize = true;
            this.chkSimilarMultiple.Location = new System.Drawing.Point(20, 110);
            this.chkSimilarMultiple.Name = "chkSimilarMultiple";
            this.chkSimilarMultiple.Size = new System.Drawing.Size(167, 23);
            this.chkSimilarMultiple.TabIndex = 3;
            this.chkSimilarMultiple.Tag = "0";
            this.chkSimilarMultiple.Text = "Similar Multiple Units";
            this.tipValidation.SetToolTip(this.chkSimilarMultiple, "Units in an inventory item should be unique, check same unit is repeated in multiple units");
            this.chkSimilarMultiple.UseVisualStyleBackColor = true;
            this.chkSimilarMultiple.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkSameBasicMultiple
            // 
            this.chkSameBasicMultiple.AutoSize = true;
            this.chkSameBasicMultiple.Location = new System.Drawing.Point(20, 80);
            this.chkSameBasicMultiple.Name = "chkSameBasicMultiple";
            this.chkSameBasicMultiple.Size = new System.Drawing.Size(219, 23);
            this.chkSameBasicMultiple.TabIndex = 2;
            this.chkSameBasicMultiple.Tag = "0";
            this.chkSameBasicMultiple.Text = "Same Basic And Multiple Unit";
            this.tipValidation.SetToolTip(this.chkSameBasicMultiple, "Units in an inventory item should be unique, check same unit is specified as basic unit and in repeated in multiple units");
            this.chkSameBasicMultiple.UseVisualStyleBackColor = true;
            this.chkSameBasicMultiple.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // chkNoBasicUnit
            // 
            this.chkNoBasicUnit.AutoSize = true;
            this.chkNoBasicUnit.Location = new System.Drawing.Point(20, 50);
            this.chkNoBasicUnit.Name = "chkNoBasicUnit";
            this.chkNoBasicUnit.Size = new System.Drawing.Size(149, 23);
            this.chkNoBasicUnit.TabIndex = 1;
            this.chkNoBasicUnit.Tag = "0";
            this.chkNoBasicUnit.Text = "Without Basic Unit";
            this.tipValidation.SetToolTip(this.chkNoBasicUnit, "Every inventory item should hvae basic Units, check is there any item created without basic unit specified");
            this.chkNoBasicUnit.UseVisualStyleBackColor = true;
            this.chkNoBasicUnit.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // tipValidation
            // 
            this.tipValidation.IsBalloon = true;
            this.tipValidation.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipValidation.ToolTipTitle = "Validation";
            // 
            // chkPriceDuplication
            // 
            this.chkPriceDuplication.AutoSize = true;
            this.chkPriceDuplication.Location = new System.Drawing.Point(20, 259);
            this.chkPriceDuplication.Name = "chkPriceDuplication";
            this.chkPriceDuplication.Size = new System.Drawing.Size(209, 23);
            this.chkPriceDuplication.TabIndex = 8;
            this.chkPriceDuplication.Tag = "1";
            this.chkPriceDuplication.Text = "Item Batch price duplication";
            this.chkPriceDuplication.UseVisualStyleBackColor = true;
            this.chkPriceDuplication.CheckedChanged += new System.EventHandler(this.chkValidationSummary_CheckedChanged);
            // 
            // frmDataValidation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 594);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.panFooter);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDataValidation";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataValidation";
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidate)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.DataGridView dgvValidate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Validation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolTip tipValidation;
        private System.Windows.Forms.RadioButton chkNoBasicUnit;
        private System.Windows.Forms.RadioButton chkValidationSummary;
        private System.Windows.Forms.RadioButton chkPostingWithoutLedger;
        private System.Windows.Forms.RadioButton chkSimilarMultiple;
        private System.Windows.Forms.RadioButton chkSameBasicMultiple;
        private System.Windows.Forms.RadioButton chkVolumeQuantity;
        private System.Windows.Forms.RadioButton chkSaleLedgerZero;
        private System.Windows.Forms.RadioButton chkSalesCalculations;
        private System.Windows.Forms.RadioButton chkPriceDuplication;
    }
}
