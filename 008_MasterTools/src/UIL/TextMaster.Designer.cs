namespace MasterTools.UIL
{
    partial class TextMaster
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextMaster));
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.hlpTextMaster = new System.Windows.Forms.HelpProvider();
            this.txtMaster = new UserControls.UIL.TextControl();
            this.cmsCodeSearch = new System.Windows.Forms.ContextMenuStrip();
            this.tsmCopyText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSep01 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSep02 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCodeSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCreate
            // 
            this.hlpTextMaster.SetHelpString(this.btnCreate, "You can create a master entry with basic details now");
            this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
            this.btnCreate.Location = new System.Drawing.Point(286, 0);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreate.Name = "btnCreate";
            this.hlpTextMaster.SetShowHelp(this.btnCreate, true);
            this.btnCreate.Size = new System.Drawing.Size(30, 27);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.TabStop = false;
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSearch
            // 
            this.hlpTextMaster.SetHelpString(this.btnSearch, "Popup a list of available master entries, which are created earlier.");
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(253, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.hlpTextMaster.SetShowHelp(this.btnSearch, true);
            this.btnSearch.Size = new System.Drawing.Size(30, 27);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtMaster
            // 
            this.txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaster.ContextMenuStrip = this.cmsCodeSearch;
            this.txtMaster.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtMaster.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlpTextMaster.SetHelpString(this.txtMaster, "When you select master entry from popup lookup, name will automatically displayed here, you can not type the details here.");
            this.txtMaster.HelpText = "Press F8 for lookup, F10 to create, Right click for context menu.";
            this.txtMaster.Location = new System.Drawing.Point(0, 0);
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.ReadOnly = true;
            this.hlpTextMaster.SetShowHelp(this.txtMaster, true);
            this.txtMaster.Size = new System.Drawing.Size(250, 27);
            this.txtMaster.StatusLabel = null;
            this.txtMaster.TabIndex = 0;
            this.txtMaster.TextEdited = false;
            this.txtMaster.ValidationText = null;
            this.txtMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaster_KeyDown);
            // 
            // cmsCodeSearch
            // 
            this.cmsCodeSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopyText,
            this.tsmSep01,
            this.tsmSearch,
            this.tsmCreate,
            this.tsmClear,
            this.tsmSep02,
            this.tsmHelp});
            this.cmsCodeSearch.Name = "contextMenuStrip1";
            this.cmsCodeSearch.Size = new System.Drawing.Size(110, 126);
            // 
            // tsmCopyText
            // 
            this.tsmCopyText.Name = "tsmCopyText";
            this.tsmCopyText.Size = new System.Drawing.Size(109, 22);
            this.tsmCopyText.Text = "Copy";
            this.tsmCopyText.Click += new System.EventHandler(this.tsmCopyText_Click);
            // 
            // tsmSep01
            // 
            this.tsmSep01.Name = "tsmSep01";
            this.tsmSep01.Size = new System.Drawing.Size(106, 6);
            // 
            // tsmSearch
            // 
            this.tsmSearch.Name = "tsmSearch";
            this.tsmSearch.Size = new System.Drawing.Size(109, 22);
            this.tsmSearch.Text = "Search";
            this.tsmSearch.Click += new System.EventHandler(this.tsmSearch_Click);
            // 
            // tsmCreate
            // 
            this.tsmCreate.Name = "tsmCreate";
            this.tsmCreate.Size = new System.Drawing.Size(109, 22);
            this.tsmCreate.Text = "Create";
            this.tsmCreate.Click += new System.EventHandler(this.tsmCreate_Click);
            // 
            // tsmClear
            // 
            this.tsmClear.Name = "tsmClear";
            this.tsmClear.Size = new System.Drawing.Size(109, 22);
            this.tsmClear.Text = "Clear";
            this.tsmClear.Click += new System.EventHandler(this.tsmClear_Click);
            // 
            // tsmSep02
            // 
            this.tsmSep02.Name = "tsmSep02";
            this.tsmSep02.Size = new System.Drawing.Size(106, 6);
            // 
            // tsmHelp
            // 
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(109, 22);
            this.tsmHelp.Text = "Help";
            // 
            // TextMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtMaster);
            this.Name = "TextMaster";
            this.Size = new System.Drawing.Size(316, 27);
            this.Resize += new System.EventHandler(this.TextMaster_Resize);
            this.cmsCodeSearch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UserControls.UIL.TextControl txtMaster;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.HelpProvider hlpTextMaster;
        private System.Windows.Forms.ContextMenuStrip cmsCodeSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyText;
        private System.Windows.Forms.ToolStripSeparator tsmSep01;
        private System.Windows.Forms.ToolStripMenuItem tsmSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmClear;
        private System.Windows.Forms.ToolStripSeparator tsmSep02;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
    }
}
