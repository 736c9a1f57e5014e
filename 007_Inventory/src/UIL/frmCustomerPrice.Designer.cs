namespace Inventory.UIL
{
    partial class frmCustomerPrice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerPrice));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbFind = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.codeSearchDebtor = new MasterTools.UIL.CodeSearch();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.tsMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Debtor Code";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "Debtor Name";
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
            this.tsMain.Location = new System.Drawing.Point(5, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(554, 50);
            this.tsMain.TabIndex = 0;
            // 
            // tsbNew
            // 
            this.tsbNew.AutoSize = false;
            this.tsbNew.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(80, 40);
            this.tsbNew.Text = "New";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(80, 40);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbFind
            // 
            this.tsbFind.AutoSize = false;
            this.tsbFind.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbFind.Image = ((System.Drawing.Image)(resources.GetObject("tsbFind.Image")));
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(80, 40);
            this.tsbFind.Text = "Find";
            this.tsbFind.Click += new System.EventHandler(this.tsbFind_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(80, 40);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.codeSearchDebtor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 100);
            this.panel1.TabIndex = 1;
            // 
            // codeSearchDebtor
            // 
            this.codeSearchDebtor.CodeBoxWidth = 100;
            this.codeSearchDebtor.CodeColumn = "";
            this.codeSearchDebtor.CreateButton = false;
            this.codeSearchDebtor.LineLayout = false;
            this.codeSearchDebtor.Location = new System.Drawing.Point(125, 20);
            this.codeSearchDebtor.MasterDetail = null;
            this.codeSearchDebtor.MasterGroup = null;
            this.codeSearchDebtor.Name = "codeSearchDebtor";
            this.codeSearchDebtor.NameColumn = "";
            this.codeSearchDebtor.NumberColumn = ((long)(0));
            this.codeSearchDebtor.ReadOnly = false;
            this.codeSearchDebtor.SearchButton = false;
            this.codeSearchDebtor.Size = new System.Drawing.Size(300, 64);
            this.codeSearchDebtor.StatusLabel = null;
            this.codeSearchDebtor.TabIndex = 1;
            this.codeSearchDebtor.ItemSelected += new System.EventHandler<MasterTools.BOL.SearchItemEventArgs>(this.codeSearchDebtor_ItemSelected);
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
            this.egcItems.Location = new System.Drawing.Point(5, 150);
            this.egcItems.Name = "egcItems";
            this.egcItems.RowValueState = ((byte)(0));
            this.egcItems.SerialNumber = null;
            this.egcItems.ShowTotalRow = true;
            this.egcItems.Size = new System.Drawing.Size(554, 386);
            this.egcItems.TabIndex = 2;
            this.egcItems.TotalCaption = 0;
            this.egcItems.TotalValidation = 0;
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            this.egcItems.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcItems_CellValidating);
            this.egcItems.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.egcItems_KeyDown);
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            // 
            // frmCustomerPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 541);
            this.Controls.Add(this.egcItems);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsMain);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerPrice";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Wise Price";
            this.Load += new System.EventHandler(this.frmCustomerPrice_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BOL.BOLedgerItemPrice boMain = new BOL.BOLedgerItemPrice();
        private BLL.BLLedgerItemPrice blMain = new BLL.BLLedgerItemPrice();
        private System.Collections.Generic.List<BOL.LedgerItemPrice> lboDetails = new System.Collections.Generic.List<BOL.LedgerItemPrice>();
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.Panel panel1;
        private MasterTools.UIL.CodeSearch codeSearchDebtor;
        private UserControls.UIL.EntryGridControl egcItems;
    }
}
