using UserControls.UIL;
using System.Windows.Forms;



namespace Inventory.UCL
{
    partial class CodeSearch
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeSearch));
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmsCodeSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopyText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSep01 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSep02 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpCodeSearch = new System.Windows.Forms.HelpProvider();
            this.tipMain = new System.Windows.Forms.ToolTip(this.components);
            this.panButtons = new System.Windows.Forms.Panel();

            this.txtName = new UserControls.UIL.TextControl();
            this.txtCode = new UserControls.UIL.TextControl();
            this.cmsCodeSearch.SuspendLayout();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();

            // 
            // btnCreate
            // 
            this.btnCreate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
            this.btnCreate.Location = new System.Drawing.Point(35, 0);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(30, 27);
            this.btnCreate.TabIndex = 6;
            this.btnCreate.TabStop = false;
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(3, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 27);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.cmsCodeSearch.Click += new System.EventHandler(this.tsmCopyText_Click);
            // 
            // tsmCopyText
            // 
            this.tsmCopyText.Name = "tsmCopyText";
            this.tsmCopyText.Size = new System.Drawing.Size(109, 22);
            this.tsmCopyText.Text = "Copy";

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
            // tipMain
            // 
            this.tipMain.AutoPopDelay = 10000;
            this.tipMain.InitialDelay = 500;
            this.tipMain.IsBalloon = true;
            this.tipMain.ReshowDelay = 100;
            this.tipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipMain.ToolTipTitle = "Master Entry";
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnCreate);
            this.panButtons.Controls.Add(this.btnSearch);
            this.panButtons.Dock = DockStyle.Right;
            this.panButtons.Location = new System.Drawing.Point(255, 0);
            this.panButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panButtons.Name = "panButtons";
            this.panButtons.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panButtons.Size = new System.Drawing.Size(65, 27);
            this.panButtons.TabIndex = 8;

            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtName.HelpText = "Press F8 for lookup, F10 to create, Right click for context menu.";
            this.txtName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtName.Location = new System.Drawing.Point(100, 0);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.RupeeFormat = false;
            this.txtName.Size = new System.Drawing.Size(155, 27);
            this.txtName.StatusLabel = null;
            this.txtName.TabIndex = 10;
            this.txtName.TabStop = false;
            this.txtName.TextEdited = false;
            this.txtName.ToolTipText = null;
            this.txtName.ValidationText = null;
            this.txtName.ValidationTitle = null;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
 
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtCode.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.HelpText = "Press F8 for lookup, F10 to create";
            this.txtCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtCode.Location = new System.Drawing.Point(0, 0);
            this.txtCode.Name = "txtCode";
            this.txtCode.RupeeFormat = false;
            this.txtCode.Size = new System.Drawing.Size(100, 27);
            this.txtCode.StatusLabel = null;
            this.txtCode.TabIndex = 4;
            this.txtCode.TextEdited = false;
            this.txtCode.ToolTipText = null;
            this.txtCode.ValidationText = null;
            this.txtCode.ValidationTitle = null;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);

            // 
            // CodeSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.panButtons);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CodeSearch";
            this.Size = new System.Drawing.Size(320, 27);
            this.Load += new System.EventHandler(this.CodeSearch_Load);
            this.Resize += new System.EventHandler(this.CodeSearch_Resize);
            this.cmsCodeSearch.ResumeLayout(false);
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private Button btnCreate;
        private Button btnSearch;
        public TextControl txtCode;
        private ContextMenuStrip cmsCodeSearch;
        private ToolStripMenuItem tsmCopyText;
        private ToolStripSeparator tsmSep01;
        private ToolStripMenuItem tsmSearch;
        private ToolStripMenuItem tsmCreate;
        private ToolStripMenuItem tsmClear;
        private ToolStripSeparator tsmSep02;
        private ToolStripMenuItem tsmHelp;
        private HelpProvider hlpCodeSearch;
        private ToolTip tipMain;
        private Panel panButtons;
        public TextControl txtName;
    }
}
