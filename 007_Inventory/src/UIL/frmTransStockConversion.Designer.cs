namespace Inventory.UIL
{
    partial class frmTransStockConversion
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
            this.panHeader = new System.Windows.Forms.Panel();
            this.txtOtherCharges = new UserControls.UIL.TextControl();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.txtExpenses = new UserControls.UIL.TextControl();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtDescription = new UserControls.UIL.TextControl();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtTransRemarks = new UserControls.UIL.TextControl();
            this.lblTransRemarks = new System.Windows.Forms.Label();
            this.txtDocNumber = new UserControls.UIL.TextControl();
            this.lblDocNumber = new System.Windows.Forms.Label();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.mskBatchDate = new UserControls.UIL.MaskedControl();
            this.cboSeries = new UserControls.UIL.ComboControl();
            this.label1 = new System.Windows.Forms.Label();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.cboPriceType = new UserControls.UIL.ComboControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.lblUser = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.egcItems = new UserControls.UIL.EntryGridControl();
            this.label5 = new System.Windows.Forms.Label();
            this.egcService = new UserControls.UIL.EntryGridControl();
            this.label6 = new System.Windows.Forms.Label();
            this.cmsTransaction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportRawMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportFinishedItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyRawMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyFinishedItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.panHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cmsTransaction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.Controls.Add(this.txtOtherCharges);
            this.panHeader.Controls.Add(this.lblOtherCharges);
            this.panHeader.Controls.Add(this.txtExpenses);
            this.panHeader.Controls.Add(this.lblExpenses);
            this.panHeader.Controls.Add(this.txtDescription);
            this.panHeader.Controls.Add(this.lblDescription);
            this.panHeader.Controls.Add(this.txtTransRemarks);
            this.panHeader.Controls.Add(this.lblTransRemarks);
            this.panHeader.Controls.Add(this.txtDocNumber);
            this.panHeader.Controls.Add(this.lblDocNumber);
            this.panHeader.Controls.Add(this.lblDocDate);
            this.panHeader.Controls.Add(this.mskBatchDate);
            this.panHeader.Controls.Add(this.cboSeries);
            this.panHeader.Controls.Add(this.label1);
            this.panHeader.Controls.Add(this.mskTransDate);
            this.panHeader.Controls.Add(this.label2);
            this.panHeader.Controls.Add(this.label4);
            this.panHeader.Controls.Add(this.txtTransNumber);
            this.panHeader.Controls.Add(this.lblPriceType);
            this.panHeader.Controls.Add(this.cboPriceType);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(1362, 107);
            this.panHeader.TabIndex = 0;
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOtherCharges.HelpText = null;
            this.txtOtherCharges.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtOtherCharges.Location = new System.Drawing.Point(1244, 60);
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.RupeeFormat = false;
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 27);
            this.txtOtherCharges.StatusLabel = null;
            this.txtOtherCharges.TabIndex = 19;
            this.txtOtherCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherCharges.TextEdited = false;
            this.txtOtherCharges.ToolTipText = null;
            this.txtOtherCharges.ValidationText = null;
            this.txtOtherCharges.ValidationTitle = null;
            this.txtOtherCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherCharges_KeyPress);
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherCharges.AutoSize = true;
            this.lblOtherCharges.Location = new System.Drawing.Point(1178, 64);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Size = new System.Drawing.Size(53, 19);
            this.lblOtherCharges.TabIndex = 18;
            this.lblOtherCharges.Text = "Others";
            // 
            // txtExpenses
            // 
            this.txtExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpenses.HelpText = null;
            this.txtExpenses.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtExpenses.Location = new System.Drawing.Point(1244, 20);
            this.txtExpenses.Name = "txtExpenses";
            this.txtExpenses.RupeeFormat = false;
            this.txtExpenses.Size = new System.Drawing.Size(100, 27);
            this.txtExpenses.StatusLabel = null;
            this.txtExpenses.TabIndex = 17;
            this.txtExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpenses.TextEdited = false;
            this.txtExpenses.ToolTipText = null;
            this.txtExpenses.ValidationText = null;
            this.txtExpenses.ValidationTitle = null;
            // 
            // lblExpenses
            // 
            this.lblExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExpenses.AutoSize = true;
            this.lblExpenses.Location = new System.Drawing.Point(1178, 24);
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Size = new System.Drawing.Size(63, 19);
            this.lblExpenses.TabIndex = 16;
            this.lblExpenses.Text = "Expense";
            // 
            // txtDescription
            // 
            this.txtDescription.HelpText = null;
            this.txtDescription.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtDescription.Location = new System.Drawing.Point(750, 60);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.RupeeFormat = false;
            this.txtDescription.Size = new System.Drawing.Size(250, 27);
            this.txtDescription.StatusLabel = null;
            this.txtDescription.TabIndex = 15;
            this.txtDescription.TextEdited = false;
            this.txtDescription.ToolTipText = null;
            this.txtDescription.ValidationText = null;
            this.txtDescription.ValidationTitle = null;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(660, 64);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(83, 19);
            this.lblDescription.TabIndex = 14;
            this.lblDescription.Text = "Description";
            // 
            // txtTransRemarks
            // 
            this.txtTransRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransRemarks.HelpText = null;
            this.txtTransRemarks.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtTransRemarks.Location = new System.Drawing.Point(750, 20);
            this.txtTransRemarks.Name = "txtTransRemarks";
            this.txtTransRemarks.RupeeFormat = false;
            this.txtTransRemarks.Size = new System.Drawing.Size(250, 27);
            this.txtTransRemarks.StatusLabel = null;
            this.txtTransRemarks.TabIndex = 13;
            this.txtTransRemarks.TextEdited = false;
            this.txtTransRemarks.ToolTipText = null;
            this.txtTransRemarks.ValidationText = null;
            this.txtTransRemarks.ValidationTitle = null;
            // 
            // lblTransRemarks
            // 
            this.lblTransRemarks.AutoSize = true;
            this.lblTransRemarks.Location = new System.Drawing.Point(660, 24);
            this.lblTransRemarks.Name = "lblTransRemarks";
            this.lblTransRemarks.Size = new System.Drawing.Size(65, 19);
            this.lblTransRemarks.TabIndex = 12;
            this.lblTransRemarks.Text = "Remarks";
            // 
            // txtDocNumber
            // 
            this.txtDocNumber.HelpText = null;
            this.txtDocNumber.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtDocNumber.Location = new System.Drawing.Point(520, 20);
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
            // lblDocNumber
            // 
            this.lblDocNumber.AutoSize = true;
            this.lblDocNumber.Location = new System.Drawing.Point(410, 24);
            this.lblDocNumber.Name = "lblDocNumber";
            this.lblDocNumber.Size = new System.Drawing.Size(101, 19);
            this.lblDocNumber.TabIndex = 8;
            this.lblDocNumber.Text = "Batch Number";
            // 
            // lblDocDate
            // 
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Location = new System.Drawing.Point(410, 64);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(81, 19);
            this.lblDocDate.TabIndex = 10;
            this.lblDocDate.Text = "Batch Date";
            // 
            // mskBatchDate
            // 
            this.mskBatchDate.Location = new System.Drawing.Point(520, 60);
            this.mskBatchDate.Mask = "00-00-0000";
            this.mskBatchDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskBatchDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskBatchDate.Name = "mskBatchDate";
            this.mskBatchDate.Size = new System.Drawing.Size(100, 27);
            this.mskBatchDate.TabIndex = 11;
            this.mskBatchDate.TextEdited = false;
            this.mskBatchDate.ValidationError = false;
            this.mskBatchDate.ValidationText = null;
            // 
            // cboSeries
            // 
            this.cboSeries.DisplayMember = "NameColumn";
            this.cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeries.EscapeDeselect = false;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.Location = new System.Drawing.Point(80, 20);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new System.Drawing.Size(100, 27);
            this.cboSeries.TabIndex = 1;
            this.cboSeries.ToolTipText = null;
            this.cboSeries.ValueMember = "NumberColumn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Series";
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(281, 60);
            this.mskTransDate.Mask = "00-00-0000";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(100, 27);
            this.mskTransDate.TabIndex = 7;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Number";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(210, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Date";
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtTransNumber.Location = new System.Drawing.Point(281, 20);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.Size = new System.Drawing.Size(100, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 5;
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // lblPriceType
            // 
            this.lblPriceType.AutoSize = true;
            this.lblPriceType.Location = new System.Drawing.Point(15, 64);
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.Size = new System.Drawing.Size(41, 19);
            this.lblPriceType.TabIndex = 2;
            this.lblPriceType.Text = "Price";
            // 
            // cboPriceType
            // 
            this.cboPriceType.DisplayMember = "NameColumn";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.EscapeDeselect = false;
            this.cboPriceType.FormattingEnabled = true;
            this.cboPriceType.Location = new System.Drawing.Point(80, 60);
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.Size = new System.Drawing.Size(100, 27);
            this.cboPriceType.TabIndex = 3;
            this.cboPriceType.ToolTipText = null;
            this.cboPriceType.ValueMember = "NumberColumn";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.txtTransAmount);
            this.panel1.Controls.Add(this.lblUser);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1362, 50);
            this.panel1.TabIndex = 2;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(1041, 15);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(103, 19);
            this.label29.TabIndex = 1;
            this.label29.Text = "Total Amount";
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransAmount.HelpText = null;
            this.txtTransAmount.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtTransAmount.Location = new System.Drawing.Point(1150, 11);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.ReadOnly = true;
            this.txtTransAmount.RupeeFormat = false;
            this.txtTransAmount.Size = new System.Drawing.Size(200, 27);
            this.txtTransAmount.StatusLabel = null;
            this.txtTransAmount.TabIndex = 2;
            this.txtTransAmount.TabStop = false;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTransAmount.TextEdited = false;
            this.txtTransAmount.ToolTipText = null;
            this.txtTransAmount.ValidationText = null;
            this.txtTransAmount.ValidationTitle = null;
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUser.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(0, 0);
            this.lblUser.Margin = new System.Windows.Forms.Padding(0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblUser.Size = new System.Drawing.Size(250, 48);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "Counter:\r\nUser:";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 107);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.egcItems);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.egcService);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Size = new System.Drawing.Size(1362, 300);
            this.splitContainer1.SplitterDistance = 682;
            this.splitContainer1.TabIndex = 1;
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
            this.egcItems.Location = new System.Drawing.Point(0, 26);
            this.egcItems.Name = "egcItems";
            this.egcItems.RowValueState = ((byte)(0));
            this.egcItems.SerialNumber = null;
            this.egcItems.ShowTotalRow = true;
            this.egcItems.Size = new System.Drawing.Size(682, 274);
            this.egcItems.TabIndex = 0;
            this.egcItems.TotalCaption = 0;
            this.egcItems.TotalValidation = 0;
            this.egcItems.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcItems_CellEndEdit);
            this.egcItems.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcItems_RowsAdded);
            this.egcItems.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcItems_RowsRemoved);
            this.egcItems.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcItems_CellBeginEdit);
            this.egcItems.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcItems_CellValidating);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(682, 26);
            this.label5.TabIndex = 20;
            this.label5.Text = "Raw Material";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // egcService
            // 
            this.egcService.CellValidate = false;
            this.egcService.CellValueValid = false;
            this.egcService.DataPopupSearch = null;
            this.egcService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcService.GridColumnPopup = null;
            this.egcService.GridColumns = new UserControls.UIL.DGVColumn[0];
            this.egcService.GridColumnWidth = null;
            this.egcService.Location = new System.Drawing.Point(0, 26);
            this.egcService.Name = "egcService";
            this.egcService.RowValueState = ((byte)(0));
            this.egcService.SerialNumber = null;
            this.egcService.ShowTotalRow = true;
            this.egcService.Size = new System.Drawing.Size(676, 274);
            this.egcService.TabIndex = 0;
            this.egcService.TotalCaption = 0;
            this.egcService.TotalValidation = 0;
            this.egcService.CellEndEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.egcService_CellEndEdit);
            this.egcService.RowsAdded += new System.EventHandler<System.Windows.Forms.DataGridViewRowsAddedEventArgs>(this.egcService_RowsAdded);
            this.egcService.RowsRemoved += new System.EventHandler<System.Windows.Forms.DataGridViewRowsRemovedEventArgs>(this.egcService_RowsRemoved);
            this.egcService.CellBeginEdit += new System.EventHandler<System.Windows.Forms.DataGridViewCellCancelEventArgs>(this.egcService_CellBeginEdit);
            this.egcService.CellValidating += new System.EventHandler<System.Windows.Forms.DataGridViewCellValidatingEventArgs>(this.egcService_CellValidating);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(676, 26);
            this.label6.TabIndex = 21;
            this.label6.Text = "Production Items";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsTransaction
            // 
            this.cmsTransaction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemNew,
            this.tsmItemSave,
            this.tsmItemSearch,
            this.toolStripMenuItem2,
            this.tsmItemPrint,
            this.tsmItemPreview,
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.tsmItemCopy,
            this.toolStripMenuItem3,
            this.tsmItemSettings});
            this.cmsTransaction.Name = "cmsReport";
            this.cmsTransaction.Size = new System.Drawing.Size(163, 198);
            // 
            // tsmItemNew
            // 
            this.tsmItemNew.Name = "tsmItemNew";
            this.tsmItemNew.Size = new System.Drawing.Size(162, 22);
            this.tsmItemNew.Text = "New Details";
            this.tsmItemNew.Click += new System.EventHandler(this.tsmItemNew_Click);
            // 
            // tsmItemSave
            // 
            this.tsmItemSave.Name = "tsmItemSave";
            this.tsmItemSave.Size = new System.Drawing.Size(162, 22);
            this.tsmItemSave.Text = "Save Details";
            this.tsmItemSave.Click += new System.EventHandler(this.tsmItemSave_Click);
            // 
            // tsmItemSearch
            // 
            this.tsmItemSearch.Name = "tsmItemSearch";
            this.tsmItemSearch.Size = new System.Drawing.Size(162, 22);
            this.tsmItemSearch.Text = "Search Details";
            this.tsmItemSearch.Click += new System.EventHandler(this.tsmItemSearch_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);
            // 
            // tsmItemPrint
            // 
            this.tsmItemPrint.Name = "tsmItemPrint";
            this.tsmItemPrint.Size = new System.Drawing.Size(162, 22);
            this.tsmItemPrint.Text = "Print Report";
            // 
            // tsmItemPreview
            // 
            this.tsmItemPreview.Name = "tsmItemPreview";
            this.tsmItemPreview.Size = new System.Drawing.Size(162, 22);
            this.tsmItemPreview.Text = "Print Preview";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExportRawMaterial,
            this.tsmExportFinishedItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem1.Text = "Export Data";
            // 
            // tsmExportRawMaterial
            // 
            this.tsmExportRawMaterial.Name = "tsmExportRawMaterial";
            this.tsmExportRawMaterial.Size = new System.Drawing.Size(150, 22);
            this.tsmExportRawMaterial.Text = "Raw Material";
            this.tsmExportRawMaterial.Click += new System.EventHandler(this.tsmExportRawMaterial_Click);
            // 
            // tsmExportFinishedItem
            // 
            this.tsmExportFinishedItem.Name = "tsmExportFinishedItem";
            this.tsmExportFinishedItem.Size = new System.Drawing.Size(150, 22);
            this.tsmExportFinishedItem.Text = "Finished Items";
            this.tsmExportFinishedItem.Click += new System.EventHandler(this.tsmExportFinishedItem_Click);
            // 
            // tsmItemCopy
            // 
            this.tsmItemCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopyRawMaterial,
            this.tsmCopyFinishedItem});
            this.tsmItemCopy.Name = "tsmItemCopy";
            this.tsmItemCopy.Size = new System.Drawing.Size(162, 22);
            this.tsmItemCopy.Text = "Copy Data";
            // 
            // tsmCopyRawMaterial
            // 
            this.tsmCopyRawMaterial.Name = "tsmCopyRawMaterial";
            this.tsmCopyRawMaterial.Size = new System.Drawing.Size(150, 22);
            this.tsmCopyRawMaterial.Text = "Raw Material";
            this.tsmCopyRawMaterial.Click += new System.EventHandler(this.tsmCopyRawMaterial_Click);
            // 
            // tsmCopyFinishedItem
            // 
            this.tsmCopyFinishedItem.Name = "tsmCopyFinishedItem";
            this.tsmCopyFinishedItem.Size = new System.Drawing.Size(150, 22);
            this.tsmCopyFinishedItem.Text = "Finished Items";
            this.tsmCopyFinishedItem.Click += new System.EventHandler(this.tsmCopyFinishedItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(159, 6);
            // 
            // tsmItemSettings
            // 
            this.tsmItemSettings.Name = "tsmItemSettings";
            this.tsmItemSettings.Size = new System.Drawing.Size(162, 22);
            this.tsmItemSettings.Text = "Column Settings";
            // 
            // frmTransStockConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1362, 457);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmTransStockConversion";
            this.Text = "Stock Conversion";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmStockConversion_Load);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cmsTransaction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.TextControl txtDocNumber;
        private System.Windows.Forms.Label lblDocNumber;
        private System.Windows.Forms.Label lblDocDate;
        private UserControls.UIL.MaskedControl mskBatchDate;
        private UserControls.UIL.ComboControl cboSeries;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.MaskedControl mskTransDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.TextControl txtTransNumber;
        private System.Windows.Forms.Label lblPriceType;
        private UserControls.UIL.ComboControl cboPriceType;
        private UserControls.UIL.TextControl txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private UserControls.UIL.TextControl txtTransRemarks;
        private System.Windows.Forms.Label lblTransRemarks;
        private UserControls.UIL.TextControl txtOtherCharges;
        private System.Windows.Forms.Label lblOtherCharges;
        private UserControls.UIL.TextControl txtExpenses;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UIL.EntryGridControl egcItems;
        private UserControls.UIL.EntryGridControl egcService;
        private System.Windows.Forms.Label lblUser;
        private UserControls.UIL.TextControl txtTransAmount;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ContextMenuStrip cmsTransaction;
        private System.Windows.Forms.ToolStripMenuItem tsmItemNew;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSave;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmItemPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmExportRawMaterial;
        private System.Windows.Forms.ToolStripMenuItem tsmExportFinishedItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyRawMaterial;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyFinishedItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmItemSettings;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
