namespace Inventory.UIL
{
    partial class frmItemGrouping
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSearchItem = new UserControls.UIL.TextControl();
            this.label1 = new System.Windows.Forms.Label();
            this.splitListing = new System.Windows.Forms.SplitContainer();
            this.dgvItems = new UserControls.UIL.DataGridControl();
            this.SlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ItemNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkRateUpdate = new UserControls.UIL.CheckBoxControl();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnInverse = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtGroupElement = new MasterTools.UIL.TextMaster();
            this.cboGroupType = new MasterTools.UIL.ComboControl();
            this.cboItemListing = new MasterTools.UIL.ComboControl();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitListing.Panel1.SuspendLayout();
            this.splitListing.Panel2.SuspendLayout();
            this.splitListing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp,
            this.tspbStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 519);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(904, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslLabel
            // 
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(500, 17);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslHelp
            // 
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(150, 17);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspbStatus
            // 
            this.tspbStatus.Name = "tspbStatus";
            this.tspbStatus.Size = new System.Drawing.Size(100, 16);
            this.tspbStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSearchItem);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 7, 7, 0);
            this.panel1.Size = new System.Drawing.Size(398, 65);
            this.panel1.TabIndex = 0;
            // 
            // txtSearchItem
            // 
            this.txtSearchItem.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchItem.HelpText = null;
            this.txtSearchItem.LetterCasing = default(BasicTools.BOL.eLetterCase);
            this.txtSearchItem.Location = new System.Drawing.Point(70, 20);
            this.txtSearchItem.Name = "txtSearchItem";
            this.txtSearchItem.RupeeFormat = false;
            this.txtSearchItem.SelectOnFocus = false;
            this.txtSearchItem.Size = new System.Drawing.Size(300, 27);
            this.txtSearchItem.StatusLabel = null;
            this.txtSearchItem.TabIndex = 1;
            this.txtSearchItem.TextEdited = false;
            this.txtSearchItem.ToolTipDuration = 0;
            this.txtSearchItem.ToolTipText = null;
            this.txtSearchItem.ValidationText = null;
            this.txtSearchItem.ValidationTitle = null;
            this.txtSearchItem.TextChanged += new System.EventHandler(this.txtSearchItem_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search";
            // 
            // splitListing
            // 
            this.splitListing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitListing.Location = new System.Drawing.Point(0, 0);
            this.splitListing.Name = "splitListing";
            // 
            // splitListing.Panel1
            // 
            this.splitListing.Panel1.Controls.Add(this.dgvItems);
            this.splitListing.Panel1.Controls.Add(this.panel1);
            // 
            // splitListing.Panel2
            // 
            this.splitListing.Panel2.Controls.Add(this.chkRateUpdate);
            this.splitListing.Panel2.Controls.Add(this.btnClear);
            this.splitListing.Panel2.Controls.Add(this.btnSave);
            this.splitListing.Panel2.Controls.Add(this.btnShow);
            this.splitListing.Panel2.Controls.Add(this.btnInverse);
            this.splitListing.Panel2.Controls.Add(this.btnSelect);
            this.splitListing.Panel2.Controls.Add(this.txtGroupElement);
            this.splitListing.Panel2.Controls.Add(this.cboGroupType);
            this.splitListing.Panel2.Controls.Add(this.cboItemListing);
            this.splitListing.Panel2.Controls.Add(this.label9);
            this.splitListing.Panel2.Controls.Add(this.label11);
            this.splitListing.Panel2.Controls.Add(this.label10);
            this.splitListing.Size = new System.Drawing.Size(904, 519);
            this.splitListing.SplitterDistance = 400;
            this.splitListing.TabIndex = 1;
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItems.CellNewValue = null;
            this.dgvItems.CellOldValue = null;
            this.dgvItems.CellValidColumn = 0;
            this.dgvItems.CellValidResult = false;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SlNumber,
            this.ItemName,
            this.GroupItem,
            this.ItemNumber});
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.GridColumns = null;
            this.dgvItems.Location = new System.Drawing.Point(0, 65);
            this.dgvItems.LookupCancel = false;
            this.dgvItems.LookupValidation = 0;
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvItems.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItems.RowTemplate.Height = 26;
            this.dgvItems.RowValueChanged = false;
            this.dgvItems.Size = new System.Drawing.Size(398, 452);
            this.dgvItems.TabIndex = 1;
            this.dgvItems.Resize += new System.EventHandler(this.dgvItems_Resize);
            // 
            // SlNumber
            // 
            this.SlNumber.DataPropertyName = "SlNumber";
            this.SlNumber.HeaderText = "SlNo";
            this.SlNumber.Name = "SlNumber";
            this.SlNumber.ReadOnly = true;
            this.SlNumber.Width = 46;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "Item";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 250;
            // 
            // GroupItem
            // 
            this.GroupItem.DataPropertyName = "GroupItem";
            this.GroupItem.FalseValue = "0";
            this.GroupItem.HeaderText = "Group";
            this.GroupItem.Name = "GroupItem";
            this.GroupItem.TrueValue = "1";
            // 
            // ItemNumber
            // 
            this.ItemNumber.DataPropertyName = "ItemNumber";
            this.ItemNumber.HeaderText = "ItemNumber";
            this.ItemNumber.Name = "ItemNumber";
            this.ItemNumber.ReadOnly = true;
            this.ItemNumber.Visible = false;
            // 
            // chkRateUpdate
            // 
            this.chkRateUpdate.AutoSize = true;
            this.chkRateUpdate.Enabled = false;
            this.chkRateUpdate.Location = new System.Drawing.Point(15, 245);
            this.chkRateUpdate.Name = "chkRateUpdate";
            this.chkRateUpdate.Size = new System.Drawing.Size(273, 23);
            this.chkRateUpdate.TabIndex = 6;
            this.chkRateUpdate.Text = "Update group elements rates in items";
            this.chkRateUpdate.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Image = Inventory.Properties.Resources.Magic_wand;
            this.btnClear.Location = new System.Drawing.Point(227, 285);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 50);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = Inventory.Properties.Resources.Save4;
            this.btnSave.Location = new System.Drawing.Point(121, 285);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 50);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShow.Image = Inventory.Properties.Resources.Monitor_04;
            this.btnShow.Location = new System.Drawing.Point(15, 285);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 50);
            this.btnShow.TabIndex = 7;
            this.btnShow.Text = "Show";
            this.btnShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.tsbShow_Click);
            // 
            // btnInverse
            // 
            this.btnInverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInverse.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInverse.Location = new System.Drawing.Point(118, 480);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(100, 25);
            this.btnInverse.TabIndex = 11;
            this.btnInverse.Text = "Select Inverse";
            this.btnInverse.UseVisualStyleBackColor = true;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(15, 480);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 25);
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Text = "Select All";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtGroupElement
            // 
            this.txtGroupElement.CreateButton = true;
            this.txtGroupElement.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGroupElement.Location = new System.Drawing.Point(15, 202);
            this.txtGroupElement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtGroupElement.MasterBasic = null;
            this.txtGroupElement.MasterDetail = null;
            this.txtGroupElement.MasterGroup = null;
            this.txtGroupElement.Name = "txtGroupElement";
            this.txtGroupElement.NameColumn = "";
            this.txtGroupElement.NumberColumn = ((long)(0));
            this.txtGroupElement.SearchButton = true;
            this.txtGroupElement.Size = new System.Drawing.Size(286, 27);
            this.txtGroupElement.StatusLabel = null;
            this.txtGroupElement.TabIndex = 5;
            this.txtGroupElement.Tag = "0";
            // 
            // cboGroupType
            // 
            this.cboGroupType.DisplayMember = "NameColumn";
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.EscapeDeselect = false;
            this.cboGroupType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGroupType.FormattingEnabled = true;
            this.cboGroupType.Location = new System.Drawing.Point(15, 122);
            this.cboGroupType.MasterBasic = null;
            this.cboGroupType.MasterGroup = null;
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(220, 27);
            this.cboGroupType.TabIndex = 3;
            this.cboGroupType.ToolTipText = null;
            this.cboGroupType.ValueMember = "NumberColumn";
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // cboItemListing
            // 
            this.cboItemListing.DisplayMember = "NameColumn";
            this.cboItemListing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemListing.EscapeDeselect = false;
            this.cboItemListing.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboItemListing.FormattingEnabled = true;
            this.cboItemListing.Location = new System.Drawing.Point(15, 42);
            this.cboItemListing.MasterBasic = null;
            this.cboItemListing.MasterGroup = null;
            this.cboItemListing.Name = "cboItemListing";
            this.cboItemListing.Size = new System.Drawing.Size(220, 27);
            this.cboItemListing.TabIndex = 1;
            this.cboItemListing.ToolTipText = null;
            this.cboItemListing.ValueMember = "NumberColumn";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 19);
            this.label9.TabIndex = 0;
            this.label9.Text = "Item Listing";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 180);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 19);
            this.label11.TabIndex = 4;
            this.label11.Text = "Group Element";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 19);
            this.label10.TabIndex = 2;
            this.label10.Text = "Group Type";
            // 
            // frmItemGrouping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 541);
            this.Controls.Add(this.splitListing);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmItemGrouping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Grouping";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmItemGrouping_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitListing.Panel1.ResumeLayout(false);
            this.splitListing.Panel2.ResumeLayout(false);
            this.splitListing.Panel2.PerformLayout();
            this.splitListing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;
        private System.Windows.Forms.ToolStripProgressBar tspbStatus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitListing;
        private UserControls.UIL.DataGridControl dgvItems;
        private MasterTools.UIL.ComboControl cboItemListing;
        private UserControls.UIL.TextControl txtSearchItem;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private MasterTools.UIL.TextMaster txtGroupElement;
        private MasterTools.UIL.ComboControl cboGroupType;
        private System.Windows.Forms.Button btnInverse;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnShow;
        private UserControls.UIL.CheckBoxControl chkRateUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GroupItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNumber;
    }
}
