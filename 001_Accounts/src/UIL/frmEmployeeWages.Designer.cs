using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MasterTools.BLL;

namespace Accounts.UIL
{
    partial class frmEmployeeWages
    {
        #region Component Designer generated

        private System.ComponentModel.IContainer components;

        /// <summary>
        ///Clean up any resources being used.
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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            mskTransStop = new UserControls.UIL.MaskedControl();
            mskTransStart = new UserControls.UIL.MaskedControl();
            mskTransDate = new UserControls.UIL.MaskedControl();
            cboLedgerName = new UserControls.UIL.ComboControl();
            cboAccountType = new UserControls.UIL.ComboControl();
            cboLedgerType = new UserControls.UIL.ComboControl();
            label4 = new System.Windows.Forms.Label();
            txtTransNumber = new UserControls.UIL.TextControl();
            txtTransAmount = new UserControls.UIL.TextControl();
            label1 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            txtTransRemarks = new UserControls.UIL.TextControl();
            panel2 = new System.Windows.Forms.Panel();
            egcItems = new UserControls.UIL.EntryGridControl();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label8);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(mskTransStop);
            panel1.Controls.Add(mskTransStart);
            panel1.Controls.Add(mskTransDate);
            panel1.Controls.Add(cboLedgerName);
            panel1.Controls.Add(cboAccountType);
            panel1.Controls.Add(cboLedgerType);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(txtTransNumber);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1109, 110);
            panel1.TabIndex = 0;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(15, 24);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(60, 19);
            label8.TabIndex = 0;
            label8.Text = "Number";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(245, 66);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(68, 19);
            label6.TabIndex = 6;
            label6.Text = "End Date";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(245, 24);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(74, 19);
            label5.TabIndex = 4;
            label5.Text = "Start Date";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(826, 66);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(95, 19);
            label7.TabIndex = 12;
            label7.Text = "Account Type";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(470, 66);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 19);
            label3.TabIndex = 10;
            label3.Text = "Ledger";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(470, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(48, 19);
            label2.TabIndex = 8;
            label2.Text = "Group";
            // 
            // mskTransStop
            // 
            mskTransStop.Location = new System.Drawing.Point(325, 62);
            mskTransStop.Mask = "##/##/####";
            mskTransStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            mskTransStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            mskTransStop.Name = "mskTransStop";
            mskTransStop.Size = new System.Drawing.Size(100, 27);
            mskTransStop.TabIndex = 7;
            mskTransStop.TextEdited = false;
            mskTransStop.ValidatingType = typeof(DateTime);
            mskTransStop.ValidationError = false;
            mskTransStop.ValidationText = null;
            // 
            // mskTransStart
            // 
            mskTransStart.Location = new System.Drawing.Point(325, 20);
            mskTransStart.Mask = "##/##/####";
            mskTransStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            mskTransStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            mskTransStart.Name = "mskTransStart";
            mskTransStart.Size = new System.Drawing.Size(100, 27);
            mskTransStart.TabIndex = 5;
            mskTransStart.TextEdited = false;
            mskTransStart.ValidatingType = typeof(DateTime);
            mskTransStart.ValidationError = false;
            mskTransStart.ValidationText = null;
            // 
            // mskTransDate
            // 
            mskTransDate.Location = new System.Drawing.Point(81, 62);
            mskTransDate.Mask = "##/##/####";
            mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            mskTransDate.Name = "mskTransDate";
            mskTransDate.Size = new System.Drawing.Size(120, 27);
            mskTransDate.TabIndex = 3;
            mskTransDate.TextEdited = false;
            mskTransDate.ValidatingType = typeof(DateTime);
            mskTransDate.ValidationError = false;
            mskTransDate.ValidationText = null;
            mskTransDate.TextChanged += new EventHandler(mskTransDate_TextChanged);
            mskTransDate.Validated += new EventHandler(mskTransDate_Validated);
            // 
            // cboLedgerName
            // 
            cboLedgerName.DisplayMember = "NameColumn";
            cboLedgerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboLedgerName.EscapeDeselect = false;
            cboLedgerName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboLedgerName.FormattingEnabled = true;
            cboLedgerName.Location = new System.Drawing.Point(530, 62);
            cboLedgerName.Name = "cboLedgerName";
            cboLedgerName.Size = new System.Drawing.Size(250, 27);
            cboLedgerName.TabIndex = 11;
            cboLedgerName.ToolTipText = null;
            cboLedgerName.ValueMember = "NumberColumn";
            cboLedgerName.SelectionChangeCommitted += new EventHandler(cboLedgerName_SelectionChangeCommitted);
            // 
            // cboAccountType
            // 
            cboAccountType.DisplayMember = "NameColumn";
            cboAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboAccountType.EscapeDeselect = false;
            cboAccountType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboAccountType.FormattingEnabled = true;
            cboAccountType.Location = new System.Drawing.Point(927, 62);
            cboAccountType.Name = "cboAccountType";
            cboAccountType.Size = new System.Drawing.Size(150, 27);
            cboAccountType.TabIndex = 13;
            cboAccountType.ToolTipText = null;
            cboAccountType.ValueMember = "NumberColumn";
            cboAccountType.KeyPress += new KeyPressEventHandler(cboAccountType_KeyPress);
            // 
            // cboLedgerType
            // 
            cboLedgerType.DisplayMember = "NameColumn";
            cboLedgerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboLedgerType.EscapeDeselect = false;
            cboLedgerType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboLedgerType.FormattingEnabled = true;
            cboLedgerType.Location = new System.Drawing.Point(530, 20);
            cboLedgerType.Name = "cboLedgerType";
            cboLedgerType.Size = new System.Drawing.Size(250, 27);
            cboLedgerType.TabIndex = 9;
            cboLedgerType.ToolTipText = null;
            cboLedgerType.ValueMember = "NumberColumn";
            cboLedgerType.SelectionChangeCommitted += new EventHandler(cboLedgerType_SelectionChangeCommitted);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(15, 66);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(40, 19);
            label4.TabIndex = 2;
            label4.Text = "Date";
            // 
            // txtTransNumber
            // 
            txtTransNumber.CalculateFormula = false;
            txtTransNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTransNumber.HelpText = null;
            txtTransNumber.LabelText = null;
            txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtTransNumber.Location = new System.Drawing.Point(81, 20);
            txtTransNumber.Name = "txtTransNumber";
            txtTransNumber.ReadOnly = true;
            txtTransNumber.RupeeFormat = false;
            txtTransNumber.SelectOnFocus = false;
            txtTransNumber.Size = new System.Drawing.Size(120, 27);
            txtTransNumber.StatusLabel = null;
            txtTransNumber.TabIndex = 1;
            txtTransNumber.TextAtFocus = "";
            txtTransNumber.TextEdited = false;
            txtTransNumber.ToolTipDuration = 0;
            txtTransNumber.ToolTipText = null;
            txtTransNumber.ValidationText = null;
            txtTransNumber.ValidationTitle = null;
            // 
            // txtTransAmount
            // 
            txtTransAmount.CalculateFormula = false;
            txtTransAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtTransAmount.HelpText = null;
            txtTransAmount.LabelText = null;
            txtTransAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtTransAmount.Location = new System.Drawing.Point(629, 17);
            txtTransAmount.Name = "txtTransAmount";
            txtTransAmount.ReadOnly = true;
            txtTransAmount.RupeeFormat = false;
            txtTransAmount.SelectOnFocus = false;
            txtTransAmount.Size = new System.Drawing.Size(140, 27);
            txtTransAmount.StatusLabel = null;
            txtTransAmount.TabIndex = 3;
            txtTransAmount.TabStop = false;
            txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTransAmount.TextAtFocus = "";
            txtTransAmount.TextEdited = false;
            txtTransAmount.ToolTipDuration = 0;
            txtTransAmount.ToolTipText = null;
            txtTransAmount.ValidationText = null;
            txtTransAmount.ValidationTitle = null;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(520, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(103, 19);
            label1.TabIndex = 2;
            label1.Text = "Total Amount";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(14, 21);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(115, 19);
            label11.TabIndex = 0;
            label11.Text = "Remarks (if any)";
            // 
            // txtTransRemarks
            // 
            txtTransRemarks.CalculateFormula = false;
            txtTransRemarks.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTransRemarks.HelpText = null;
            txtTransRemarks.LabelText = null;
            txtTransRemarks.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtTransRemarks.Location = new System.Drawing.Point(135, 17);
            txtTransRemarks.Name = "txtTransRemarks";
            txtTransRemarks.RupeeFormat = false;
            txtTransRemarks.SelectOnFocus = false;
            txtTransRemarks.Size = new System.Drawing.Size(285, 27);
            txtTransRemarks.StatusLabel = null;
            txtTransRemarks.TabIndex = 1;
            txtTransRemarks.TextAtFocus = "";
            txtTransRemarks.TextEdited = false;
            txtTransRemarks.ToolTipDuration = 0;
            txtTransRemarks.ToolTipText = null;
            txtTransRemarks.ValidationText = null;
            txtTransRemarks.ValidationTitle = null;
            // 
            // panel2
            // 
            panel2.Controls.Add(txtTransAmount);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(txtTransRemarks);
            panel2.Controls.Add(label11);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 483);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1109, 58);
            panel2.TabIndex = 2;
            // 
            // egcItems
            // 
            egcItems.CellValidate = false;
            egcItems.CellValueValid = false;
            egcItems.DataPopupSearch = null;
            egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            egcItems.GridColumnPopup = null;
            egcItems.GridColumns = new UserControls.UIL.DGVColumn[0];
            egcItems.GridColumnWidth = null;
            egcItems.Location = new System.Drawing.Point(0, 110);
            egcItems.Name = "egcItems";
            egcItems.RowValueState = 0;
            egcItems.SerialNumber = null;
            egcItems.ShowTotalRow = true;
            egcItems.Size = new System.Drawing.Size(1109, 373);
            egcItems.TabIndex = 1;
            egcItems.TotalCaption = 0;
            egcItems.TotalValidation = 0;
            egcItems.CellEndEdit += egcItems_CellEndEdit;
            egcItems.RowsAdded += egcItems_RowsAdded;
            egcItems.RowsRemoved += egcItems_RowsRemoved;
            // 
            // frmEmployeeWages
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1109, 541);
            Controls.Add(egcItems);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "frmEmployeeWages";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Employee Wages";
            Load += new System.EventHandler(frmEmployeeWages_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region Component Designer generated

        private System.Windows.Forms.Panel panel1;
        private UserControls.UIL.TextControl txtTransAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.ComboControl cboLedgerType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.TextControl txtTransRemarks;
        private System.Windows.Forms.Label label3;
        private UserControls.UIL.ComboControl cboLedgerName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private UserControls.UIL.MaskedControl mskTransStop;
        private UserControls.UIL.MaskedControl mskTransStart;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UIL.EntryGridControl egcItems;
        private System.Windows.Forms.Label label7;
        private UserControls.UIL.ComboControl cboAccountType;
        #endregion
    }
}
