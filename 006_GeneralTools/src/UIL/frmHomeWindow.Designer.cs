namespace GeneralTools.UIL
{
    partial class frmHomeWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHomeWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Sales Report Invoice Wise", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("General Report", 4);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Account Books", 1);
            this.imgLstHome = new System.Windows.Forms.ImageList(this.components);
            this.cmsHome = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemViewToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemViewStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemViewIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemLedgerBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemLedgerDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemLedgerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItemAccountBook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemReportGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.tabHomeBasic = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.dgvBasicInfo = new System.Windows.Forms.DataGridView();
            this.dgvColKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColInfoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOnline = new System.Windows.Forms.Label();
            this.lstVwMenu = new System.Windows.Forms.ListView();
            this.cmsHome.SuspendLayout();
            this.tabHomeBasic.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // imgLstHome
            // 
            this.imgLstHome.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstHome.ImageStream")));
            this.imgLstHome.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstHome.Images.SetKeyName(0, "Item02.ico");
            this.imgLstHome.Images.SetKeyName(1, "aqua_smooth_folder_documents_14309.ico");
            this.imgLstHome.Images.SetKeyName(2, "Shopping_01.ico");
            this.imgLstHome.Images.SetKeyName(3, "Shopping_08.ico");
            this.imgLstHome.Images.SetKeyName(4, "Ledger.ico");
            this.imgLstHome.Images.SetKeyName(5, "Reports_01.ico");
            // 
            // cmsHome
            // 
            this.cmsHome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.toolStripMenuItem7,
            this.tsmItemLedgerBasic,
            this.tsmItemLedgerDetails,
            this.toolStripMenuItem9,
            this.tsmItemLedgerReport,
            this.tsmItemAccountBook,
            this.toolStripMenuItem11,
            this.tsmItemReportGeneral});
            this.cmsHome.Name = "cmsHome";
            this.cmsHome.Size = new System.Drawing.Size(153, 154);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItemViewToolbar,
            this.tsmItemViewStatusbar,
            this.toolStripMenuItem3,
            this.tsmItemViewIcons});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // tsmItemViewToolbar
            // 
            this.tsmItemViewToolbar.Checked = true;
            this.tsmItemViewToolbar.CheckOnClick = true;
            this.tsmItemViewToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemViewToolbar.Name = "tsmItemViewToolbar";
            this.tsmItemViewToolbar.Size = new System.Drawing.Size(133, 22);
            this.tsmItemViewToolbar.Text = "Toolbar";
            this.tsmItemViewToolbar.Click += new System.EventHandler(this.tsmItemViewToolbar_Click);
            // 
            // tsmItemViewStatusbar
            // 
            this.tsmItemViewStatusbar.Checked = true;
            this.tsmItemViewStatusbar.CheckOnClick = true;
            this.tsmItemViewStatusbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmItemViewStatusbar.Name = "tsmItemViewStatusbar";
            this.tsmItemViewStatusbar.Size = new System.Drawing.Size(133, 22);
            this.tsmItemViewStatusbar.Text = "Statusbar";
            this.tsmItemViewStatusbar.Click += new System.EventHandler(this.tsmItemViewStatusbar_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(130, 6);
            // 
            // tsmItemViewIcons
            // 
            this.tsmItemViewIcons.CheckOnClick = true;
            this.tsmItemViewIcons.Name = "tsmItemViewIcons";
            this.tsmItemViewIcons.Size = new System.Drawing.Size(133, 22);
            this.tsmItemViewIcons.Text = "Home Icon";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmItemLedgerBasic
            // 
            this.tsmItemLedgerBasic.Name = "tsmItemLedgerBasic";
            this.tsmItemLedgerBasic.Size = new System.Drawing.Size(152, 22);
            this.tsmItemLedgerBasic.Text = "Ledger Basic";
            // 
            // tsmItemLedgerDetails
            // 
            this.tsmItemLedgerDetails.Name = "tsmItemLedgerDetails";
            this.tsmItemLedgerDetails.Size = new System.Drawing.Size(152, 22);
            this.tsmItemLedgerDetails.Text = "Ledger Details";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmItemLedgerReport
            // 
            this.tsmItemLedgerReport.Name = "tsmItemLedgerReport";
            this.tsmItemLedgerReport.Size = new System.Drawing.Size(152, 22);
            this.tsmItemLedgerReport.Text = "Ledger Report";
            // 
            // tsmItemAccountBook
            // 
            this.tsmItemAccountBook.Name = "tsmItemAccountBook";
            this.tsmItemAccountBook.Size = new System.Drawing.Size(152, 22);
            this.tsmItemAccountBook.Text = "Account Book";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmItemReportGeneral
            // 
            this.tsmItemReportGeneral.Name = "tsmItemReportGeneral";
            this.tsmItemReportGeneral.Size = new System.Drawing.Size(152, 22);
            this.tsmItemReportGeneral.Text = "General Report";
            // 
            // tabHomeBasic
            // 
            this.tabHomeBasic.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabHomeBasic.Controls.Add(this.tabPageBasic);
            this.tabHomeBasic.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabHomeBasic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabHomeBasic.Location = new System.Drawing.Point(637, 0);
            this.tabHomeBasic.Multiline = true;
            this.tabHomeBasic.Name = "tabHomeBasic";
            this.tabHomeBasic.SelectedIndex = 0;
            this.tabHomeBasic.Size = new System.Drawing.Size(300, 472);
            this.tabHomeBasic.TabIndex = 19;
            this.tabHomeBasic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabHomeBasic_MouseClick);
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBasic.Controls.Add(this.dgvBasicInfo);
            this.tabPageBasic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageBasic.Location = new System.Drawing.Point(24, 4);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(272, 464);
            this.tabPageBasic.TabIndex = 0;
            this.tabPageBasic.Text = "Basic Info";
            // 
            // dgvBasicInfo
            // 
            this.dgvBasicInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBasicInfo.ColumnHeadersVisible = false;
            this.dgvBasicInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColKey,
            this.dgvColInfoValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBasicInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBasicInfo.GridColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvBasicInfo.Name = "dgvBasicInfo";
            this.dgvBasicInfo.RowHeadersVisible = false;
            this.dgvBasicInfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvBasicInfo.RowTemplate.Height = 30;
            this.dgvBasicInfo.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvBasicInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBasicInfo.Size = new System.Drawing.Size(266, 458);
            this.dgvBasicInfo.TabIndex = 0;
            // 
            // dgvColKey
            // 
            this.dgvColKey.DataPropertyName = "KeyColumn";
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvColKey.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvColKey.HeaderText = "InfoKey";
            this.dgvColKey.Name = "dgvColKey";
            this.dgvColKey.ReadOnly = true;
            // 
            // dgvColInfoValue
            // 
            this.dgvColInfoValue.DataPropertyName = "ValueColumn";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvColInfoValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvColInfoValue.HeaderText = "InfoValue";
            this.dgvColInfoValue.Name = "dgvColInfoValue";
            this.dgvColInfoValue.ReadOnly = true;
            this.dgvColInfoValue.Width = 160;
            // 
            // lblOnline
            // 
            this.lblOnline.Image = ((System.Drawing.Image)(resources.GetObject("lblOnline.Image")));
            this.lblOnline.Location = new System.Drawing.Point(146, 131);
            this.lblOnline.Name = "lblOnline";
            this.lblOnline.Size = new System.Drawing.Size(229, 288);
            this.lblOnline.TabIndex = 22;
            this.lblOnline.Visible = false;
            // 
            // lstVwMenu
            // 
            this.lstVwMenu.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstVwMenu.AutoArrange = false;
            this.lstVwMenu.BackColor = System.Drawing.SystemColors.Control;
            this.lstVwMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstVwMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVwMenu.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.Tag = "Sales";
            listViewItem1.ToolTipText = "Sales Report Invoice Wise";
            listViewItem2.Tag = "General";
            listViewItem2.ToolTipText = "General Report";
            listViewItem3.Tag = "Ledger";
            listViewItem3.ToolTipText = "Account Books";
            this.lstVwMenu.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lstVwMenu.LargeImageList = this.imgLstHome;
            this.lstVwMenu.Location = new System.Drawing.Point(0, 0);
            this.lstVwMenu.MultiSelect = false;
            this.lstVwMenu.Name = "lstVwMenu";
            this.lstVwMenu.ShowItemToolTips = true;
            this.lstVwMenu.Size = new System.Drawing.Size(637, 472);
            this.lstVwMenu.SmallImageList = this.imgLstHome;
            this.lstVwMenu.StateImageList = this.imgLstHome;
            this.lstVwMenu.TabIndex = 23;
            this.lstVwMenu.TileSize = new System.Drawing.Size(500, 500);
            this.lstVwMenu.UseCompatibleStateImageBehavior = false;
            this.lstVwMenu.ItemActivate += new System.EventHandler(this.lstVwMenu_ItemActivate);
            // 
            // frmHomeWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 472);
            this.ContextMenuStrip = this.cmsHome;
            this.ControlBox = false;
            this.Controls.Add(this.lblOnline);
            this.Controls.Add(this.lstVwMenu);
            this.Controls.Add(this.tabHomeBasic);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "frmHomeWindow";
            this.Text = "Home";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmHomeWindow_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHomeWindow_FormClosing);
            this.Load += new System.EventHandler(this.frmHomeWindow_Load);
            this.Shown += new System.EventHandler(this.frmHomeWindow_Shown);
            this.cmsHome.ResumeLayout(false);
            this.tabHomeBasic.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ImageList imgLstHome;
        private System.Windows.Forms.ContextMenuStrip cmsHome;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmItemViewToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmItemViewStatusbar;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmItemLedgerBasic;
        private System.Windows.Forms.ToolStripMenuItem tsmItemLedgerDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmItemLedgerReport;
        private System.Windows.Forms.ToolStripMenuItem tsmItemAccountBook;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem tsmItemReportGeneral;
        private System.Windows.Forms.TabControl tabHomeBasic;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.DataGridView dgvBasicInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColInfoValue;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmItemViewIcons;
        private System.Windows.Forms.Label lblOnline;
        private System.Windows.Forms.ListView lstVwMenu;
    }
}
