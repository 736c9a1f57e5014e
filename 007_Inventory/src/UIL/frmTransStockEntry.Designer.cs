namespace Inventory.UIL
{
    partial class frmTransStockEntry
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
            this.components = new System.ComponentModel.Container();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.panHeader = new System.Windows.Forms.Panel();
            this.panFooter = new System.Windows.Forms.Panel();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.lblTransRemarks = new System.Windows.Forms.Label();
            this.txtTransRemarks = new UserControls.UIL.TextControl();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblTransAmount = new System.Windows.Forms.Label();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.panHeader.SuspendLayout();
            this.panFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // egcItems
            // 
            this.egcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcItems.Name = "egcItems";
            this.egcItems.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcItems.ShowTotalRow = true;
            this.egcItems.TabIndex = 2;
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcItems_CellValidating);
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.txtTransRemarks);
            this.panHeader.Controls.Add(this.lblTransRemarks);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.lblDate);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.lblNumber);
            this.panHeader.Controls.Add(this.cboSeries);
            this.panHeader.Controls.Add(this.lblSeries);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.TabIndex = 1;
            this.panHeader.Size = new System.Drawing.Size(1000, 72);
            // 
            // panFooter
            // 
            this.panFooter.Controls.Add(this.txtTransAmount);
            this.panFooter.Controls.Add(this.lblTransAmount);
            this.panFooter.Controls.Add(this.lblUser);
            this.panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panFooter.Name = "panFooter";
            this.panFooter.TabIndex = 3;
            this.panFooter.Size = new System.Drawing.Size(1000, 40);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(8, 10);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // cboSeries
            // 
            this.cboSeries.Location = new System.Drawing.Point(71, 6);
            this.cboSeries.Size = new System.Drawing.Size(120, 27);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.ValueMember = "NumberColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.TabIndex = 1;
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(203, 10);
            this.lblNumber.AutoSize = true;
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "Number";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.Location = new System.Drawing.Point(266, 6);
            this.txtTransNumber.Size = new System.Drawing.Size(90, 27);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(368, 10);
            this.lblDate.AutoSize = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(414, 6);
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.TabIndex = 3;
            // 
            // lblTransRemarks
            // 
            this.lblTransRemarks.Location = new System.Drawing.Point(8, 42);
            this.lblTransRemarks.AutoSize = true;
            this.lblTransRemarks.Name = "lblTransRemarks";
            this.lblTransRemarks.Text = "Remarks";
            // 
            // txtTransRemarks
            // 
            this.txtTransRemarks.Location = new System.Drawing.Point(79, 38);
            this.txtTransRemarks.Size = new System.Drawing.Size(300, 27);
            this.txtTransRemarks.Name = "txtTransRemarks";
            this.txtTransRemarks.TabIndex = 4;
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(8, 10);
            this.lblUser.AutoSize = true;
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "";
            // 
            // lblTransAmount
            // 
            this.lblTransAmount.Location = new System.Drawing.Point(700, 10);
            this.lblTransAmount.AutoSize = true;
            this.lblTransAmount.Name = "lblTransAmount";
            this.lblTransAmount.Text = "Total Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.Location = new System.Drawing.Point(810, 6);
            this.txtTransAmount.Size = new System.Drawing.Size(160, 27);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.ReadOnly = true;
            this.txtTransAmount.TabStop = false;
            // 
            // frmTransStockEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.egcItems);
            this.Controls.Add(this.panFooter);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmTransStockEntry";
            this.Text = "Stock Entry";
            this.Load += new System.EventHandler(this.frmTransStockEntry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTransStockEntry_KeyDown);
            this.panFooter.ResumeLayout(false);
            this.panFooter.PerformLayout();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);
        }


        private UserControls.UIL.EntryGridControl egcItems;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Label lblSeries;
        private UserControls.UIL.ComboControl cboSeries;
        private System.Windows.Forms.Label lblNumber;
        private UserControls.UIL.TextControl txtTransNumber;
        private System.Windows.Forms.Label lblDate;
        private UserControls.UIL.MaskedControl mskTransDate;
        private System.Windows.Forms.Label lblTransRemarks;
        private UserControls.UIL.TextControl txtTransRemarks;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblTransAmount;
        private UserControls.UIL.TextControl txtTransAmount;
    }
}
