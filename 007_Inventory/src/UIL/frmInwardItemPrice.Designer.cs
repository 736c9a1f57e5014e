using System;
namespace Inventory.UIL
{
	partial class frmInwardItemPrice
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panHeader;
        UserControls.UIL.CheckBoxControl chkUpdatePrice;
        System.Windows.Forms.Label label2;
        UserControls.UIL.MaskedControl mskTransDate;
        UserControls.UIL.TextControl txtTransNumber;
        System.Windows.Forms.Label label1;
        UserControls.UIL.EntryGridControl egcItems;
        UserControls.UIL.ComboControl cboTransType;
        UserControls.UIL.CheckBoxControl chkUpdateRate;
        private System.Windows.Forms.Button btnOpenDocument;
        private System.Windows.Forms.Button btnCalculate;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInwardItemPrice));
            this.panHeader = new System.Windows.Forms.Panel();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnOpenDocument = new System.Windows.Forms.Button();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkUpdateRate = new UserControls.UIL.CheckBoxControl();
            this.chkUpdatePrice = new UserControls.UIL.CheckBoxControl();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BackColor = System.Drawing.Color.Snow;
            this.panHeader.Controls.Add(this.btnCalculate);
            this.panHeader.Controls.Add(this.btnOpenDocument);
            this.panHeader.Controls.Add(this.cboTransType);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.chkUpdateRate);
            this.panHeader.Controls.Add(this.chkUpdatePrice);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(1246, 65);
            this.panHeader.TabIndex = 0;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalculate.Location = new System.Drawing.Point(1136, 19);
            this.btnCalculate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(100, 29);
            this.btnCalculate.TabIndex = 6;
            this.btnCalculate.TabStop = false;
            this.btnCalculate.Text = "Re-Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnOpenDocument
            // 
            this.btnOpenDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDocument.Image")));
            this.btnOpenDocument.Location = new System.Drawing.Point(1097, 19);
            this.btnOpenDocument.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenDocument.Name = "btnOpenDocument";
            this.btnOpenDocument.Size = new System.Drawing.Size(30, 29);
            this.btnOpenDocument.TabIndex = 6;
            this.btnOpenDocument.TabStop = false;
            this.btnOpenDocument.UseVisualStyleBackColor = true;
            this.btnOpenDocument.Click += new System.EventHandler(this.btnOpenDocument_Click);
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.EscapeDeselect = false;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Items.AddRange(new object[] {
            "Purchase"});
            this.cboTransType.Location = new System.Drawing.Point(100, 20);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(300, 27);
            this.cboTransType.TabIndex = 1;
            this.cboTransType.ToolTipText = null;
            this.cboTransType.ValueMember = "NumberColumn";
            this.cboTransType.SelectionChangeCommitted += new System.EventHandler(this.cboTransType_SelectionChangeCommitted);
            // 
            // mskTransDate
            // 
            this.mskTransDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mskTransDate.Location = new System.Drawing.Point(993, 20);
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.ReadOnly = true;
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.TabIndex = 5;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransNumber.CalculateFormula = false;
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LabelText = null;
            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNumber.Location = new System.Drawing.Point(887, 20);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.SelectOnFocus = false;
            this.txtTransNumber.Size = new System.Drawing.Size(100, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 4;
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipDuration = 0;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(821, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Transaction";
            // 
            // chkUpdateRate
            // 
            this.chkUpdateRate.AutoSize = true;
            this.chkUpdateRate.Checked = true;
            this.chkUpdateRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateRate.Location = new System.Drawing.Point(588, 22);
            this.chkUpdateRate.Name = "chkUpdateRate";
            this.chkUpdateRate.Size = new System.Drawing.Size(146, 23);
            this.chkUpdateRate.TabIndex = 2;
            this.chkUpdateRate.TabStop = false;
            this.chkUpdateRate.Text = "&Update item profit";
            this.chkUpdateRate.UseVisualStyleBackColor = true;
            // 
            // chkUpdatePrice
            // 
            this.chkUpdatePrice.AutoSize = true;
            this.chkUpdatePrice.Checked = true;
            this.chkUpdatePrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdatePrice.Location = new System.Drawing.Point(425, 22);
            this.chkUpdatePrice.Name = "chkUpdatePrice";
            this.chkUpdatePrice.Size = new System.Drawing.Size(144, 23);
            this.chkUpdatePrice.TabIndex = 2;
            this.chkUpdatePrice.TabStop = false;
            this.chkUpdatePrice.Text = "&Update item price";
            this.chkUpdatePrice.UseVisualStyleBackColor = true;
            // 
            // egcItems
            // 
            this.egcItems.CellValidate = false;
            this.egcItems.CellValueValid = false;
            this.egcItems.DataPopupSearch = null;
            this.egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcItems.GridColumnPopup = null;
            this.egcItems.GridColumns = null;
            this.egcItems.GridColumnWidth = null;
            this.egcItems.Location = new System.Drawing.Point(0, 65);
            this.egcItems.Name = "egcItems";
            this.egcItems.RowValueState = ((byte)(0));
            this.egcItems.SerialNumber = null;
            this.egcItems.ShowTotalRow = true;
            this.egcItems.Size = new System.Drawing.Size(1246, 404);
            this.egcItems.TabIndex = 1;
            this.egcItems.TotalCaption = 0;
            this.egcItems.TotalValidation = 0;
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.egcItems_KeyDown);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            this.egcItems.RowEnter += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_RowEnter);
            this.egcItems.MouseUp += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.egcItems_MouseUp);
            this.egcItems.CellEnter += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEnter);
            // 
            // frmInwardItemPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 469);
            this.Controls.Add(this.egcItems);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmInwardItemPrice";
            this.Text = "Inward Item Price";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInwardItemPrice_FormClosing);
            this.Load += new System.EventHandler(this.frmPurchaseItemPrice_Load);
            this.Shown += new System.EventHandler(this.frmInwardItemPrice_Shown);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
	}
}
