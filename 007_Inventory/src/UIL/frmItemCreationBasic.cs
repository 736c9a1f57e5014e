/*
 * Provides a Windows Forms screen for creating, finding, editing and deleting inventory item
 * records, including prices, tax rates, HSN code, unit and category. The constructor fills the
 * lookup combos, and Load calls Clear, which resets the single shared business object boMain and
 * proposes the next item code. FindDetails and the item-code Validating handler load an existing
 * item into boMain, which switches the form to edit mode and locks the code and unit. SaveDetails
 * copies every control back into boMain and hands it to blMain. After a business-layer call fails,
 * the form reads error details from the static MasterTools.BLL.BLMaster.objErr. An online lookup
 * by EAN code can prefill a new item and add a missing HSN code.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Inventory.BOL;
using Inventory.BLL;
using System.Collections.Generic;
using BasicTools.BLL;

#endregion

namespace Inventory.UIL
{
    /// <summary>
    /// Description for frmItemCreation.
    /// </summary>
    public class frmItemCreationBasic : System.Windows.Forms.Form, BasicTools.BLL.IWinChildMaster
    {
        // Private & Public variable declaration
        private string strPrivilegeValue = "";
        /// <summary>
        /// Holds the item currently on screen. Clear resets it in place, FindDetails replaces it
        /// with the loaded record, and SaveDetails and DeleteDetails send it to blMain. The
        /// Validating handlers also write to it between those calls.
        /// </summary>
        private BOMstrItems boMain = new BOMstrItems();
        /// <summary>
        /// Business-layer object used for all item operations: next code, save, find, delete,
        /// privilege checks, barcode generation and duplicate-name checks.
        /// </summary>
        private BLMstrItems blMain = new BLMstrItems();
        /// <summary>
        /// Holds the latest error details. Most paths copy them from the static
        /// MasterTools.BLL.BLMaster.objErr right after a failed call. The online search copies them
        /// from its own business object instead.
        /// </summary>
        private BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslLabel;
        private ToolStripStatusLabel tsslHelp;
        private ToolStripProgressBar tspbStatus;
        private UserControls.UIL.TextControl txtItemCode;
        private Label label1;
        private Label label2;
        private UserControls.UIL.TextControl txtItemName;
        private UserControls.UIL.TextControl txtRetailPrice;
        private Label lblSPRetail;
        private Label label5;
        private Label lblTaxRate;
        private Label lblCostPrice;
        private UserControls.UIL.TextControl txtCostPrice;
        private Label label12;
        private Label label22;
        private UserControls.UIL.TextControl txtDiscRate;
        private Panel panel1;
        private UserControls.UIL.TextControl txtItemRemarks;
        private Label label4;
        private ToolStrip tsMain;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbFind;
        private ToolStripButton tsbDelete;
        private MasterTools.UIL.ComboControl cboUnits;
        private MasterTools.UIL.ComboControl cboCategory;
        private MasterTools.UIL.ComboControl cboGSTRate;
        private Button btnClose;
        private Button btnSearchOnline;
        private Label label7;
        private UserControls.UIL.TextControl txtCessRate;
        private Label lblMRPrice;
        private UserControls.UIL.TextControl txtMaxPrice;
        private Label label3;
        private MasterTools.UIL.ComboControl cboHSNCode;
        private ToolTip tipMain;
        /// <summary>
        /// Form-level edit flag. Clear sets it to false, and FindDetails sets it from
        /// boMain.EditMode. SaveDetails copies it back into boMain, and the online search refuses
        /// to run while it is true.
        /// </summary>
        private bool blnEditMode;
        /// <summary>
        /// Container that owns the ToolTip component, so the Dispose override releases it with the
        /// form.
        /// </summary>
        private IContainer components = null;

        #region Constructor  
        //Default Constructor
        public frmItemCreationBasic()
        {
            //Required for Windows Form Designer support
            // This call is required by the Windows.Forms Designer.

            InitializeComponent();

            // Runs after InitializeComponent because it assigns data sources to controls created
            // there. It must also run before the Load event, because Clear checks
            // cboUnits.Items.Count to decide whether any units exist.
            FormInitialize();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container only when called through Dispose, not from the
        /// finalizer. Base disposal then releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmItemCreationBasic));
            statusStrip1 = new StatusStrip();
            tsslLabel = new ToolStripStatusLabel();
            tsslHelp = new ToolStripStatusLabel();
            tspbStatus = new ToolStripProgressBar();
            label1 = new Label();
            label2 = new Label();
            lblSPRetail = new Label();
            label5 = new Label();
            lblTaxRate = new Label();
            lblCostPrice = new Label();
            label12 = new Label();
            label22 = new Label();
            panel1 = new Panel();
            txtMaxPrice = new UserControls.UIL.TextControl();
            cboGSTRate = new MasterTools.UIL.ComboControl();
            label7 = new Label();
            txtCessRate = new UserControls.UIL.TextControl();
            txtDiscRate = new UserControls.UIL.TextControl();
            txtRetailPrice = new UserControls.UIL.TextControl();
            txtCostPrice = new UserControls.UIL.TextControl();
            lblMRPrice = new Label();
            label4 = new Label();
            tsMain = new ToolStrip();
            tsbNew = new ToolStripButton();
            tsbSave = new ToolStripButton();
            tsbFind = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            btnClose = new Button();
            label3 = new Label();
            tipMain = new ToolTip(components);
            btnSearchOnline = new Button();
            txtItemCode = new UserControls.UIL.TextControl();
            cboHSNCode = new MasterTools.UIL.ComboControl();
            cboUnits = new MasterTools.UIL.ComboControl();
            txtItemRemarks = new UserControls.UIL.TextControl();
            txtItemName = new UserControls.UIL.TextControl();
            cboCategory = new MasterTools.UIL.ComboControl();
            statusStrip1.SuspendLayout();
            panel1.SuspendLayout();
            tsMain.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.GripStyle = ToolStripGripStyle.Visible;
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            tsslLabel,
            tsslHelp,
            tspbStatus});
            statusStrip1.Location = new Point(0, 479);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.RenderMode = ToolStripRenderMode.Professional;
            statusStrip1.Size = new Size(484, 22);
            statusStrip1.TabIndex = 15;
            statusStrip1.Text = "statusStrip1";
            // 
            // tsslLabel
            // 
            tsslLabel.AutoSize = false;
            tsslLabel.Name = "tsslLabel";
            tsslLabel.Size = new Size(500, 17);
            tsslLabel.Text = "Ready";
            tsslLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tsslHelp
            // 
            tsslHelp.AutoSize = false;
            tsslHelp.Name = "tsslHelp";
            tsslHelp.Size = new Size(150, 17);
            tsslHelp.Text = "Press F1 for help";
            tsslHelp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tspbStatus
            // 
            tspbStatus.Name = "tspbStatus";
            tspbStatus.Size = new Size(100, 16);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = SystemColors.Control;
            label1.Font = new Font("Calibri", 12F);
            label1.Location = new Point(20, 74);
            label1.Name = "label1";
            label1.Size = new Size(75, 19);
            label1.TabIndex = 1;
            label1.Text = "Item Code";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Calibri", 12F);
            label2.Location = new Point(20, 120);
            label2.Name = "label2";
            label2.Size = new Size(80, 19);
            label2.TabIndex = 4;
            label2.Text = "Item Name";
            // 
            // lblSPRetail
            // 
            lblSPRetail.AutoSize = true;
            lblSPRetail.Font = new Font("Calibri", 12F);
            lblSPRetail.Location = new Point(15, 24);
            lblSPRetail.Name = "lblSPRetail";
            lblSPRetail.Size = new Size(79, 19);
            lblSPRetail.TabIndex = 0;
            lblSPRetail.Text = "Sales Price";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Calibri", 12F);
            label5.Location = new Point(20, 164);
            label5.Name = "label5";
            label5.Size = new Size(73, 19);
            label5.TabIndex = 6;
            label5.Text = "HSN Code";
            // 
            // lblTaxRate
            // 
            lblTaxRate.AutoSize = true;
            lblTaxRate.Font = new Font("Calibri", 12F);
            lblTaxRate.Location = new Point(275, 24);
            lblTaxRate.Name = "lblTaxRate";
            lblTaxRate.Size = new Size(49, 19);
            lblTaxRate.TabIndex = 6;
            lblTaxRate.Text = "GST %";
            // 
            // lblCostPrice
            // 
            lblCostPrice.AutoSize = true;
            lblCostPrice.Font = new Font("Calibri", 12F);
            lblCostPrice.Location = new Point(15, 64);
            lblCostPrice.Name = "lblCostPrice";
            lblCostPrice.Size = new Size(101, 19);
            lblCostPrice.TabIndex = 2;
            lblCostPrice.Text = "Purchase Cost";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Calibri", 12F);
            label12.Location = new Point(20, 386);
            label12.Name = "label12";
            label12.Size = new Size(67, 19);
            label12.TabIndex = 11;
            label12.Text = "Category";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = SystemColors.Control;
            label22.Font = new Font("Calibri", 12F);
            label22.Location = new Point(275, 104);
            label22.Name = "label22";
            label22.Size = new Size(52, 19);
            label22.TabIndex = 10;
            label22.Text = "Disc %";
            label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(txtMaxPrice);
            panel1.Controls.Add(cboGSTRate);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label22);
            panel1.Controls.Add(txtCessRate);
            panel1.Controls.Add(txtDiscRate);
            panel1.Controls.Add(lblSPRetail);
            panel1.Controls.Add(txtRetailPrice);
            panel1.Controls.Add(lblCostPrice);
            panel1.Controls.Add(txtCostPrice);
            panel1.Controls.Add(lblTaxRate);
            panel1.Controls.Add(lblMRPrice);
            panel1.Location = new Point(20, 210);
            panel1.Name = "panel1";
            panel1.Size = new Size(440, 150);
            panel1.TabIndex = 10;
            // 
            // txtMaxPrice
            // 
            txtMaxPrice.CalculateFormula = true;
            txtMaxPrice.Font = new Font("Calibri", 12F);
            txtMaxPrice.HelpText = null;
            txtMaxPrice.LabelText = null;
            txtMaxPrice.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtMaxPrice.Location = new Point(140, 100);
            txtMaxPrice.Name = "txtMaxPrice";
            txtMaxPrice.RupeeFormat = false;
            txtMaxPrice.SelectOnFocus = false;
            txtMaxPrice.Size = new Size(100, 27);
            txtMaxPrice.StatusLabel = null;
            txtMaxPrice.TabIndex = 5;
            txtMaxPrice.TextAlign = HorizontalAlignment.Right;
            txtMaxPrice.TextAtFocus = "";
            txtMaxPrice.TextEdited = false;
            txtMaxPrice.ToolTipDuration = 0;
            txtMaxPrice.ToolTipText = null;
            txtMaxPrice.ValidationText = null;
            txtMaxPrice.ValidationTitle = null;
            txtMaxPrice.Validating += new System.ComponentModel.CancelEventHandler(txtMaxPrice_Validating);
            // 
            // cboGSTRate
            // 
            cboGSTRate.DisplayMember = "NameColumn";
            cboGSTRate.EscapeDeselect = false;
            cboGSTRate.FormattingEnabled = true;
            cboGSTRate.Items.AddRange(new object[] {
            "0",
            "1",
            "5",
            "12",
            "18",
            "28"});
            cboGSTRate.Location = new Point(340, 20);
            cboGSTRate.MasterBasic = null;
            cboGSTRate.MasterGroup = null;
            cboGSTRate.Name = "cboGSTRate";
            cboGSTRate.Size = new Size(70, 27);
            cboGSTRate.TabIndex = 7;
            cboGSTRate.ToolTipText = null;
            cboGSTRate.ValueMember = "NumberColumn";
            cboGSTRate.KeyDown += new KeyEventHandler(cboGSTRate_KeyDown);
            cboGSTRate.Validating += new CancelEventHandler(cboGSTRate_Validating);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = SystemColors.Control;
            label7.Font = new Font("Calibri", 12F);
            label7.Location = new Point(275, 64);
            label7.Name = "label7";
            label7.Size = new Size(55, 19);
            label7.TabIndex = 8;
            label7.Text = "Cess %";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtCessRate
            // 
            txtCessRate.CalculateFormula = false;
            txtCessRate.Font = new Font("Calibri", 12F);
            txtCessRate.HelpText = null;
            txtCessRate.LabelText = null;
            txtCessRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtCessRate.Location = new Point(340, 60);
            txtCessRate.Name = "txtCessRate";
            txtCessRate.RupeeFormat = false;
            txtCessRate.SelectOnFocus = false;
            txtCessRate.Size = new Size(70, 27);
            txtCessRate.StatusLabel = null;
            txtCessRate.TabIndex = 9;
            txtCessRate.TextAlign = HorizontalAlignment.Right;
            txtCessRate.TextAtFocus = "";
            txtCessRate.TextEdited = false;
            txtCessRate.ToolTipDuration = 0;
            txtCessRate.ToolTipText = null;
            txtCessRate.ValidationText = null;
            txtCessRate.ValidationTitle = null;
            // 
            // txtDiscRate
            // 
            txtDiscRate.CalculateFormula = false;
            txtDiscRate.Font = new Font("Calibri", 12F);
            txtDiscRate.HelpText = null;
            txtDiscRate.LabelText = null;
            txtDiscRate.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtDiscRate.Location = new Point(340, 100);
            txtDiscRate.Name = "txtDiscRate";
            txtDiscRate.RupeeFormat = false;
            txtDiscRate.SelectOnFocus = false;
            txtDiscRate.Size = new Size(70, 27);
            txtDiscRate.StatusLabel = null;
            txtDiscRate.TabIndex = 11;
            txtDiscRate.TextAlign = HorizontalAlignment.Right;
            txtDiscRate.TextAtFocus = "";
            txtDiscRate.TextEdited = false;
            txtDiscRate.ToolTipDuration = 0;
            txtDiscRate.ToolTipText = null;
            txtDiscRate.ValidationText = null;
            txtDiscRate.ValidationTitle = null;
            // 
            // txtRetailPrice
            // 
            txtRetailPrice.CalculateFormula = true;
            txtRetailPrice.Font = new Font("Calibri", 12F);
            txtRetailPrice.HelpText = null;
            txtRetailPrice.LabelText = null;
            txtRetailPrice.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtRetailPrice.Location = new Point(140, 20);
            txtRetailPrice.Name = "txtRetailPrice";
            txtRetailPrice.RupeeFormat = false;
            txtRetailPrice.SelectOnFocus = false;
            txtRetailPrice.Size = new Size(100, 27);
            txtRetailPrice.StatusLabel = null;
            txtRetailPrice.TabIndex = 1;
            txtRetailPrice.TextAlign = HorizontalAlignment.Right;
            txtRetailPrice.TextAtFocus = "";
            txtRetailPrice.TextEdited = false;
            txtRetailPrice.ToolTipDuration = 0;
            txtRetailPrice.ToolTipText = null;
            txtRetailPrice.ValidationText = null;
            txtRetailPrice.ValidationTitle = null;
            txtRetailPrice.Validating += new System.ComponentModel.CancelEventHandler(txtRetailPrice_Validating);
            // 
            // txtCostPrice
            // 
            txtCostPrice.CalculateFormula = true;
            txtCostPrice.Font = new Font("Calibri", 12F);
            txtCostPrice.HelpText = null;
            txtCostPrice.LabelText = null;
            txtCostPrice.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtCostPrice.Location = new Point(140, 60);
            txtCostPrice.Name = "txtCostPrice";
            txtCostPrice.RupeeFormat = false;
            txtCostPrice.SelectOnFocus = false;
            txtCostPrice.Size = new Size(100, 27);
            txtCostPrice.StatusLabel = null;
            txtCostPrice.TabIndex = 3;
            txtCostPrice.TextAlign = HorizontalAlignment.Right;
            txtCostPrice.TextAtFocus = "";
            txtCostPrice.TextEdited = false;
            txtCostPrice.ToolTipDuration = 0;
            txtCostPrice.ToolTipText = null;
            txtCostPrice.ValidationText = null;
            txtCostPrice.ValidationTitle = null;
            txtCostPrice.Validating += new System.ComponentModel.CancelEventHandler(txtCostPrice_Validating);
            // 
            // lblMRPrice
            // 
            lblMRPrice.AutoSize = true;
            lblMRPrice.Font = new Font("Calibri", 12F);
            lblMRPrice.Location = new Point(15, 104);
            lblMRPrice.Name = "lblMRPrice";
            lblMRPrice.Size = new Size(115, 19);
            lblMRPrice.TabIndex = 4;
            lblMRPrice.Text = "Max Retail Price";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Calibri", 12F);
            label4.Location = new Point(20, 431);
            label4.Name = "label4";
            label4.Size = new Size(65, 19);
            label4.TabIndex = 13;
            label4.Text = "Remarks";
            // 
            // tsMain
            // 
            tsMain.AutoSize = false;
            tsMain.Items.AddRange(new ToolStripItem[] {
            tsbNew,
            tsbSave,
            tsbFind,
            tsbDelete});
            tsMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsMain.Location = new Point(0, 0);
            tsMain.Name = "tsMain";
            tsMain.Size = new Size(484, 50);
            tsMain.TabIndex = 0;
            // 
            // tsbNew
            // 
            tsbNew.AutoSize = false;
            tsbNew.Font = new Font("Calibri", 12F);
            tsbNew.Image = (Image)resources.GetObject("tsbNew.Image");
            tsbNew.ImageAlign = ContentAlignment.MiddleRight;
            tsbNew.ImageTransparentColor = Color.Magenta;
            tsbNew.Name = "tsbNew";
            tsbNew.Size = new Size(80, 40);
            tsbNew.Text = "&New";
            tsbNew.Click += new EventHandler(tsbNew_Click);
            // 
            // tsbSave
            // 
            tsbSave.AutoSize = false;
            tsbSave.Font = new Font("Calibri", 12F);
            tsbSave.Image = (Image)resources.GetObject("tsbSave.Image");
            tsbSave.ImageTransparentColor = Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new Size(80, 40);
            tsbSave.Text = "&Save";
            tsbSave.Click += new EventHandler(tsbSave_Click);
            // 
            // tsbFind
            // 
            tsbFind.AutoSize = false;
            tsbFind.Font = new Font("Calibri", 12F);
            tsbFind.Image = (Image)resources.GetObject("tsbFind.Image");
            tsbFind.ImageTransparentColor = Color.Magenta;
            tsbFind.Name = "tsbFind";
            tsbFind.Size = new Size(80, 40);
            tsbFind.Text = "&Find";
            tsbFind.Click += new EventHandler(tsbFind_Click);
            // 
            // tsbDelete
            // 
            tsbDelete.AutoSize = false;
            tsbDelete.Font = new Font("Calibri", 12F);
            tsbDelete.Image = (Image)resources.GetObject("tsbDelete.Image");
            tsbDelete.ImageTransparentColor = Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new Size(80, 40);
            tsbDelete.Text = "Delete";
            tsbDelete.Click += new EventHandler(tsbDelete_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(110, 161);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 25);
            btnClose.TabIndex = 16;
            btnClose.TabStop = false;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Calibri", 12F);
            label3.Location = new Point(299, 164);
            label3.Name = "label3";
            label3.Size = new Size(36, 19);
            label3.TabIndex = 8;
            label3.Text = "Unit";
            // 
            // tipMain
            // 
            tipMain.AutoPopDelay = 25000;
            tipMain.InitialDelay = 500;
            tipMain.IsBalloon = true;
            tipMain.ReshowDelay = 100;
            tipMain.ToolTipIcon = ToolTipIcon.Info;
            tipMain.ToolTipTitle = "Item Master";
            // 
            // btnSearchOnline
            // 
            btnSearchOnline.BackgroundImageLayout = ImageLayout.Zoom;
            btnSearchOnline.Location = new Point(266, 69);
            btnSearchOnline.Name = "btnSearchOnline";
            btnSearchOnline.Size = new Size(40, 29);
            btnSearchOnline.TabIndex = 3;
            btnSearchOnline.TabStop = false;
            btnSearchOnline.UseVisualStyleBackColor = true;
            btnSearchOnline.Click += new EventHandler(btnSearchOnline_Click);
            // 
            // txtItemCode
            // 
            txtItemCode.CalculateFormula = false;
            txtItemCode.Font = new Font("Calibri", 12F);
            txtItemCode.HelpText = null;
            txtItemCode.LabelText = null;
            txtItemCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemCode.Location = new Point(110, 70);
            txtItemCode.Name = "txtItemCode";
            txtItemCode.RupeeFormat = false;
            txtItemCode.SelectOnFocus = false;
            txtItemCode.Size = new Size(150, 27);
            txtItemCode.StatusLabel = null;
            txtItemCode.TabIndex = 2;
            txtItemCode.TextAtFocus = "";
            txtItemCode.TextEdited = false;
            txtItemCode.ToolTipDuration = 0;
            txtItemCode.ToolTipText = null;
            txtItemCode.ValidationText = null;
            txtItemCode.ValidationTitle = null;
            txtItemCode.KeyDown += new KeyEventHandler(txtItemCode_KeyDown);
            txtItemCode.Validating += new CancelEventHandler(txtItemCode_Validating);
            // 
            // cboHSNCode
            // 
            cboHSNCode.DisplayMember = "NameColumn";
            cboHSNCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cboHSNCode.EscapeDeselect = false;
            cboHSNCode.Font = new Font("Calibri", 12F);
            cboHSNCode.FormattingEnabled = true;
            cboHSNCode.Location = new Point(110, 160);
            cboHSNCode.MasterBasic = null;
            cboHSNCode.MasterGroup = null;
            cboHSNCode.Name = "cboHSNCode";
            cboHSNCode.Size = new Size(150, 27);
            cboHSNCode.TabIndex = 9;
            cboHSNCode.ToolTipText = null;
            cboHSNCode.ValueMember = "NumberColumn";
            cboHSNCode.SelectedIndexChanged += new EventHandler(cboHSNCode_SelectedIndexChanged);
            // 
            // cboUnits
            // 
            cboUnits.DisplayMember = "NameColumn";
            cboUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            cboUnits.EscapeDeselect = false;
            cboUnits.Font = new Font("Calibri", 12F);
            cboUnits.FormattingEnabled = true;
            cboUnits.Location = new Point(340, 160);
            cboUnits.MasterBasic = null;
            cboUnits.MasterGroup = null;
            cboUnits.Name = "cboUnits";
            cboUnits.Size = new Size(120, 27);
            cboUnits.TabIndex = 7;
            cboUnits.ToolTipText = null;
            cboUnits.ValueMember = "NumberColumn";
            // 
            // txtItemRemarks
            // 
            txtItemRemarks.CalculateFormula = false;
            txtItemRemarks.Font = new Font("Calibri", 12F);
            txtItemRemarks.HelpText = null;
            txtItemRemarks.LabelText = null;
            txtItemRemarks.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemRemarks.Location = new Point(110, 427);
            txtItemRemarks.Name = "txtItemRemarks";
            txtItemRemarks.RupeeFormat = false;
            txtItemRemarks.SelectOnFocus = false;
            txtItemRemarks.Size = new Size(350, 27);
            txtItemRemarks.StatusLabel = null;
            txtItemRemarks.TabIndex = 14;
            txtItemRemarks.TextAtFocus = "";
            txtItemRemarks.TextEdited = false;
            txtItemRemarks.ToolTipDuration = 0;
            txtItemRemarks.ToolTipText = null;
            txtItemRemarks.ValidationText = null;
            txtItemRemarks.ValidationTitle = null;
            txtItemRemarks.KeyPress += new KeyPressEventHandler(txtItemRemarks_KeyPress);
            // 
            // txtItemName
            // 
            txtItemName.CalculateFormula = false;
            txtItemName.Font = new Font("Calibri", 12F);
            txtItemName.HelpText = null;
            txtItemName.LabelText = null;
            txtItemName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtItemName.Location = new Point(110, 116);
            txtItemName.Name = "txtItemName";
            txtItemName.RupeeFormat = false;
            txtItemName.SelectOnFocus = false;
            txtItemName.Size = new Size(350, 27);
            txtItemName.StatusLabel = null;
            txtItemName.TabIndex = 5;
            txtItemName.TextAtFocus = "";
            txtItemName.TextEdited = false;
            txtItemName.ToolTipDuration = 0;
            txtItemName.ToolTipText = tipMain;
            txtItemName.ValidationText = null;
            txtItemName.ValidationTitle = null;
            txtItemName.Validating += new CancelEventHandler(txtItemName_Validating);
            // 
            // cboCategory
            // 
            cboCategory.DisplayMember = "NameColumn";
            cboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCategory.EscapeDeselect = true;
            cboCategory.Font = new Font("Calibri", 12F);
            cboCategory.FormattingEnabled = true;
            cboCategory.Location = new Point(110, 382);
            cboCategory.MasterBasic = null;
            cboCategory.MasterGroup = null;
            cboCategory.Name = "cboCategory";
            cboCategory.Size = new Size(350, 27);
            cboCategory.TabIndex = 12;
            cboCategory.ToolTipText = null;
            cboCategory.ValueMember = "NumberColumn";
            // 
            // frmItemCreationBasic
            // 
            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(484, 501);
            Controls.Add(btnSearchOnline);
            Controls.Add(tsMain);
            Controls.Add(panel1);
            Controls.Add(txtItemCode);
            Controls.Add(cboHSNCode);
            Controls.Add(cboUnits);
            Controls.Add(label1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label5);
            Controls.Add(txtItemRemarks);
            Controls.Add(txtItemName);
            Controls.Add(cboCategory);
            Controls.Add(label12);
            Controls.Add(statusStrip1);
            Controls.Add(btnClose);
            Font = new Font("Calibri", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmItemCreationBasic";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Item Creation Basic";
            Activated += new EventHandler(frmItemCreation_Activated);
            Load += new EventHandler(frmItemCreation_Load);
            KeyDown += new KeyEventHandler(frmItemCreationBasic_KeyDown);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        #region Windows Form Events
        /// <summary>
        /// Clear resets the form and proposes a new code first. The default unit is then set as a
        /// byte value, matching the tinyint unit numbers noted in FindDetails.
        /// </summary>
        private void frmItemCreation_Load(object sender, System.EventArgs e)
        {
            try
            {
                Clear();
                // When price-type captions are configured, the three price labels take those
                // captions in place of the designer text.
                cboUnits.SelectedValue = (byte)1; this.WindowState = FormWindowState.Normal; if (BOGeneralOption.PriceTypes != null) { lblMRPrice.Text = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption; lblSPRetail.Text = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption; lblCostPrice.Text = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves focus to the item code every time the form is activated, not only on first show.
        /// </summary>
        private void frmItemCreation_Activated(object sender, System.EventArgs e)
        {
            try
            {
                txtItemCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Activated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Form Initialize
        /// <summary>
        /// Binds the lookup combos. Units and GST rates come from their own business objects, while
        /// category and HSN lists come through BLMasterBasic with an empty master object as the
        /// query template.
        /// </summary>
        public void FormInitialize()
        {
            try
            {
                cboUnits.DataSource = new BLMstrUnits().SearchDetails();
                cboGSTRate.DataSource = new GeneralTools.BLL.BLMstrHSNCode().ListGSTRates();
                // These delegates let each combo open a master-entry screen. The GST rate combo is
                // wired to HSN master creation, because its rate list comes from the HSN master.
                cboUnits.dlgMstrCreate = new MasterTools.BLL.CreateMasterEntry(Inventory.EAL.EAInventory.CreateItemUnit);
                cboGSTRate.dlgMstrCreate = new MasterTools.BLL.CreateMasterEntry(Inventory.EAL.EAInventory.CreateHSNMaster);
                cboCategory.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails((new BOMstrCategory()));
                cboHSNCode.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails((new GeneralTools.BOL.BOMstrHSNCode()));
                cboUnits.MasterBasic = new BOMstrUnits();
                cboCategory.MasterBasic = new BOMstrCategory();
                lblTaxRate.Text = BOGeneralOption.TaxCaption + " %";
                // GST rates display through the GSTRate column until F5 or F10 in the combo
                // switches the display to NameColumn.
                cboGSTRate.DisplayMember = "GSTRate";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Clear
        /// <summary>
        /// Resets boMain to a new active item with number 0 and blanks all inputs. Combo selections
        /// are cleared to index -1 except units, which keeps its selection. The code field is
        /// unlocked and filled with the next key number.
        /// </summary>
        private void Clear()
        {
            try
            {
                blnEditMode = false; boMain.EditMode = false; boMain.ItemNumber = 0; boMain.ItemStatus = 1; txtItemName.Text = ""; txtItemCode.Text = "";
                txtDiscRate.Text = ""; txtCessRate.Text = ""; txtCostPrice.Text = ""; txtRetailPrice.Text = ""; txtMaxPrice.Text = ""; txtItemRemarks.Text = "";
                txtItemCode.ClearValue(); txtItemCode.ReadOnly = false; cboGSTRate.SelectedIndex = -1;
                cboHSNCode.SelectedIndex = -1;
                cboCategory.SelectedIndex = -1;
                // NextKeyNumber is called only after boMain.ItemNumber and EditMode are reset, so
                // the proposed code reflects a new record rather than the previously loaded one.
                txtItemCode.Text = blMain.NextKeyNumber(boMain).ToString();
                txtItemName.LetterCasing = (BasicTools.BOL.eLetterCase)BOGeneralOption.LetterCaseItem;
                // The privilege string is refreshed on every clear. Search, Find, Print and Save
                // all pass this cached value on.
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
                cboUnits.Enabled = true;
                // With an empty unit list, an item cannot get a unit. The user is sent to unit
                // creation and the list is reloaded once, without checking whether a unit was
                // actually added.
                if (cboUnits.Items.Count == 0)
                {
                    MessageBox.Show("Please create item unit before creating items", "Item Units", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Inventory.EAL.EAInventory.CreateItemUnit();
                    cboUnits.DataSource = new BLMstrUnits().SearchDetails();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region IParentMaster Members
        /// <summary>
        /// Shared entry point for the New button, Ctrl+N and a successful save or delete.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                Clear();
                txtItemCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every control into boMain. New items get a generated barcode, and the business
        /// layer then saves the record. Success resets the form for the next entry; failure shows
        /// the shared error and leaves the entered values in place.
        /// </summary>
        public void SaveDetails()
        {
            try
            {
                boMain.EditMode = blnEditMode; boMain.ItemName = BasicTools.BLL.BLCommon.UnboxString(txtItemName.Text, 250); boMain.ItemStatus = 1; boMain.PrivilegeValue = strPrivilegeValue;
                boMain.ItemCode = BasicTools.BLL.BLCommon.UnboxString(txtItemCode.Text, 250);
                boMain.ItemRemarks = BasicTools.BLL.BLCommon.UnboxString(txtItemRemarks.Text, 250);
                boMain.UnitNumberBasic = BasicTools.BLL.BLCommon.UnboxInteger(cboUnits.SelectedValue);
                boMain.HSNNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboHSNCode.SelectedValue);
                boMain.ItemCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(txtCostPrice.Text);
                boMain.RetailSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(txtRetailPrice.Text);
                boMain.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(txtMaxPrice.Text);
                // The GST rate is read from the combo text rather than SelectedValue, so a typed
                // rate is saved even if it is not in the list. Validating only warns about such a
                // rate.
                boMain.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(cboGSTRate.Text);
                boMain.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(txtCessRate.Text);
                boMain.DiscRateRetail = BasicTools.BLL.BLCommon.UnboxDouble(txtDiscRate.Text);
                boMain.CategoryNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboCategory.SelectedValue);
                boMain.PriceSource = "Item Creation Basic";
                Cursor.Current = Cursors.WaitCursor;
                if (!boMain.EditMode)
                {
                    // Barcodes are generated only for new items, so editing never changes an
                    // existing barcode.
                    boMain.BARCode = blMain.GenerateBarCode();
                }
                if (blMain.SaveDetails(boMain))
                {
                    if (!boMain.EditMode)
                    {
                        // Runs only for a newly created item and reads boMain.ItemNumber after
                        // SaveDetails has returned true.
                        blMain.EnableItemBatchByDefault(boMain.ItemNumber);
                    }
                    NewDetails();
                }
                else
                {
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Requires View privilege, then opens the search popup with the item listing plus a
        /// delegate for refreshing it. A returned number of 0 means nothing was chosen and nothing
        /// is loaded.
        /// </summary>
        public void SearchDetails()
        {
            int intItemNumber = 0;
            bool blnPrevilege;
            BasicTools.UIL.frmSearchPopup dlgSearch;
            try
            {
                blnPrevilege = blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.View);
                if (blnPrevilege == true)
                {
                    dlgSearch = new BasicTools.UIL.frmSearchPopup();
                    dlgSearch.dlgListMstr = new BasicTools.BLL.ShowMasterListing(blMain.SearchDetails);
                    dlgSearch.dtDataSearch = blMain.SearchDetails();
                    dlgSearch.ShowDialog();
                    intItemNumber = Convert.ToInt32(dlgSearch.lngMstrNumber);
                    dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    if (intItemNumber != 0)
                    {
                        FindDetails(intItemNumber);
                    }
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// After the View privilege check, loads the record and treats ErrorNumber 0 on the shared
        /// error as success. Unit and code are then locked, because an existing item keeps both.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            bool blnPrevilege;
            try
            {
                blnPrevilege = blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.View);
                if (blnPrevilege == false)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                this.boMain = this.blMain.FindDetails(lngHeadNumber);
                this.objErr = MasterTools.BLL.BLMaster.objErr;
                if (this.objErr.ErrorNumber == 0)
                {
                    cboUnits.Enabled = false;
                    txtItemCode.ReadOnly = true;
                    blnEditMode = boMain.EditMode;
                    // PriceChanged is cleared after loading, so only a later edit in a price
                    // field, caught by the price Validating handlers, sets it again. No other code
                    // in this form sets it back to false.
                    boMain.PriceChanged = false;
                    boMain.PrivilegeValue = strPrivilegeValue;
                    this.txtItemName.Text = this.boMain.ItemName.ToString();
                    this.txtItemCode.Text = this.boMain.ItemCode.ToString();
                    this.txtItemRemarks.Text = this.boMain.ItemRemarks;
                    this.cboUnits.SelectedValue = (byte)boMain.UnitNumberBasic;      // for Mono, which matches a combo value by type: unit numbers are tinyint
                    this.cboHSNCode.SelectedValue = (int)boMain.HSNNumber;      // for Mono, which matches a combo value by type: HSN numbers are int
                    this.cboGSTRate.Text = this.boMain.GSTRate.ToString();
                    // Rates and prices are shown with two decimals; for example, a stored cost of
                    // 12.5 appears as "12.50".
                    this.txtCessRate.Text = boMain.CessRate.ToString("0.00");
                    this.txtDiscRate.Text = this.boMain.DiscRateRetail.ToString("0.00");
                    this.txtCostPrice.Text = this.boMain.ItemCostPrice.ToString("0.00");
                    this.txtMaxPrice.Text = this.boMain.MaxRetailPrice.ToString("0.00");
                    this.txtRetailPrice.Text = this.boMain.RetailSalesPrice.ToString("0.00");
                    this.cboCategory.SelectedValue = boMain.CategoryNumber;
                    txtItemName.Focus();
                }
                else
                {
                    MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only checks Print privilege and reports a refusal with the shared error. Nothing else
        /// happens after the check passes.
        /// </summary>
        public void PrintDetails(bool blnPView)
        {
            bool blnPrevilege;
            try
            {
                blnPrevilege = blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Print);
                if (blnPrevilege == false)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletion needs a loaded item, indicated by boMain.EditMode. DelConfirmation is reset to
        /// 0 first so that no earlier confirmation count carries over.
        /// </summary>
        public void DeleteDetails()
        {
            bool blnDeleted = false;
            try
            {
                boMain.DelConfirmation = 0;
                if (!boMain.EditMode)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Each pass shows the message returned by DeleteConfirmation, with No as the
                // default button, and any No answer returns. The loop ends only when
                // DelConfirmation reaches 2, and this method never raises it, so the
                // DeleteConfirmation call must move it.
                while (boMain.DelConfirmation < 2)
                {
                    if (MessageBox.Show(this.blMain.DeleteConfirmation(this.boMain).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                }
                if (boMain.DelConfirmation == 2)
                {
                    // On success the form resets through NewDetails. On failure the shared error
                    // is shown and the item stays loaded.
                    blnDeleted = this.blMain.DeleteDetails(this.boMain);
                    if (blnDeleted) { NewDetails(); }
                    else
                    {
                        objErr = MasterTools.BLL.BLMaster.objErr;
                        MessageBox.Show(this.objErr.ErrorMessage, this.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ToolStrip & ContextMenustrip Events
        /// <summary>
        /// The toolbar handlers discard exceptions, but the methods they call already catch their
        /// own and show them.
        /// </summary>
        private void tsbNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                NewDetails();
            }
            catch (Exception)
            {
            }
        }

        private void tsbSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ToolStrip buttons do not take focus, so focus is moved explicitly. This makes
                // the Validating handler of the field being left run, for example the price-change
                // flag or the name-duplication check, before SaveDetails reads the controls.
                txtItemCode.Focus();
                SaveDetails();
            }
            catch (Exception)
            {
            }
        }

        private void tsbFind_Click(object sender, System.EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception)
            {
            }
        }

        private void tsbDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                DeleteDetails();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region txt Events
        /// <summary>
        /// Runs only when the code was edited. If the typed code belongs to an existing item,
        /// FindDetails loads it and the form switches to edit mode; an unknown code leaves the form
        /// in new-item mode.
        /// </summary>
        private void txtItemCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            long lngItemNumber = 0;
            try
            {
                if (txtItemCode.TextEdited == true)
                {
                    lngItemNumber = blMain.FindItemNumber(txtItemCode.Text);
                    if (lngItemNumber != 0) FindDetails(lngItemNumber);
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region BTN Events
        /// <summary>
        /// Closes the form only when it is not an MDI child. Because this button is the
        /// CancelButton, Escape takes the same path.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MdiParent == null)
                    Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Treats the item code as a numeric EAN and fills the name, cess, MRP, GST rate, HSN code
        /// and unit from the looked-up record. It works only for new items; an item number of 0 in
        /// the result means the EAN was not found.
        /// </summary>
        private void btnSearchOnline_Click(object sender, EventArgs e)
        {
            long lngEANCode = 0;
            Inventory.EAL.BOMasterListItems objItem = new Inventory.EAL.BOMasterListItems();
            Inventory.EAL.BLMasterListItems objItemBL = new Inventory.EAL.BLMasterListItems();
            try
            {
                if (blnEditMode == true) { MessageBox.Show("Online search can only be used to create new items", "SearchOnline", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                Cursor.Current = Cursors.WaitCursor;
                lngEANCode = BasicTools.BLL.BLCommon.UnboxLongInt(txtItemCode.Text);
                objItem = objItemBL.FindDetails(lngEANCode);
                objErr = objItemBL.objErr;
                if (objErr.ErrorNumber == 0)
                {
                    if (objItem.ItemNumber != 0)
                    {
                        txtItemName.Text = objItem.ItemName;
                        txtCessRate.Text = objItem.CessRate.ToString();
                        txtMaxPrice.Text = BasicTools.BLL.BLCommon.AmountFormat(objItem.MaxRetailPrice);
                        // The GST rate is set before the HSN code on purpose. Setting
                        // cboHSNCode.Text fires SelectedIndexChanged, which can then overwrite the
                        // GST and cess values with those stored in the HSN master.
                        cboGSTRate.Text = objItem.GSTRate.ToString();
                        cboHSNCode.Text = objItem.ItemHSNCode.ToString();
                        cboUnits.Text = objItem.ItemUnitCode;
                        // cboHSNCode is a drop-down list, so assigning text that matches no entry
                        // leaves different text. That mismatch is taken to mean the HSN code is
                        // missing and should be created.
                        if (cboHSNCode.Text != objItem.ItemHSNCode)
                        {
                            CreateHSNCode(objItem.ItemHSNCode, objItem.GSTRate);
                        }
                    }
                    else
                        MessageBox.Show("Specified EAN code not found", "SearchOnline", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(objErr.ErrorMessage, "SearchOnline", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtItemCode.Focus();
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// When an HSN entry is selected, copies its GST and cess rates into the form. A number of
        /// 0, meaning no selection, does nothing, and EditMode on the result is taken to mean the
        /// record was found.
        /// </summary>
        private void cboHSNCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            long lngHSNNumber = 0;
            GeneralTools.BOL.BOMstrHSNCode objHSN = new GeneralTools.BOL.BOMstrHSNCode();
            GeneralTools.BLL.BLMstrHSNCode objHSNBL = new GeneralTools.BLL.BLMstrHSNCode();
            try
            {
                lngHSNNumber = BasicTools.BLL.BLCommon.UnboxLongInt(cboHSNCode.SelectedValue);
                if (lngHSNNumber != 0)
                {
                    objHSN = objHSNBL.FindDetails(lngHSNNumber);
                    if (objHSN.EditMode == true)
                    {
                        cboGSTRate.Text = objHSN.GSTRate.ToString();
                        txtCessRate.Text = BasicTools.BLL.BLCommon.AmountFormat(objHSN.CessRate);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves a new HSN record, using the code as its name and taking the cess rate from the
        /// form. It then reloads the combo and selects the new code, which fires
        /// SelectedIndexChanged and refills the GST and cess values from the saved record.
        /// </summary>
        private void CreateHSNCode(string strHSNCode, double dblGSTRate)
        {
            GeneralTools.BOL.BOMstrHSNCode objHSNCode = new GeneralTools.BOL.BOMstrHSNCode();
            GeneralTools.BLL.BLMstrHSNCode objHSNCodeBL = new GeneralTools.BLL.BLMstrHSNCode();
            try
            {
                objHSNCode.Name = strHSNCode;
                objHSNCode.Code = strHSNCode;
                objHSNCode.GSTRate = dblGSTRate;
                objHSNCode.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(txtCessRate.Text);
                objHSNCodeBL.SaveDetails(objHSNCode);
                cboHSNCode.DataSource = objHSNCodeBL.SearchDetails();
                cboHSNCode.Text = strHSNCode;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Remarks is the last input in the tab order, so pressing Enter there offers to save.
        /// </summary>
        private void txtItemRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The confirmation defaults to No, so an accidental Enter does not save.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (MessageBox.Show("Do you want to save this item", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        SaveDetails();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// F5 in the item code runs the online EAN search with the same sender and arguments.
        /// </summary>
        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F5)
                {
                    btnSearchOnline_Click(sender, e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks a trimmed, non-empty name for duplicates only when it was edited, and puts the
        /// resulting shared error message into the control's ValidationText. SaveDetails later
        /// overwrites boMain.ItemName anyway.
        /// </summary>
        private void txtItemName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtItemName.TextEdited)
                {
                    boMain.ItemName = txtItemName.Text.Trim();
                    if (!string.IsNullOrEmpty(boMain.ItemName))
                    {
                        blMain.CheckNameDuplication(boMain);
                        txtItemName.ValidationText = MasterTools.BLL.BLMaster.objErr.ErrorMessage;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region Key Down Events
        /// <summary>
        /// F5 reloads the rate list from the HSN master, and F10 only switches the displayed column
        /// to NameColumn.
        /// </summary>
        private void cboGSTRate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F5)
                {
                    cboGSTRate.DataSource = new GeneralTools.BLL.BLMstrHSNCode().ListGSTRates();
                    cboGSTRate.DisplayMember = "NameColumn";
                }
                else if (e.KeyCode == Keys.F10)
                {
                    cboGSTRate.DisplayMember = "NameColumn";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ctrl+W closes the form even when it is an MDI child, unlike the Close button.
        /// </summary>
        private void frmItemCreationBasic_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control == true)
                {
                    // With KeyPreview on, Ctrl+S, Ctrl+F, Ctrl+N and Ctrl+W work from any control.
                    if (e.KeyValue == (int)Keys.S) SaveDetails();
                    else if (e.KeyValue == (int)Keys.F) SearchDetails();
                    else if (e.KeyValue == (int)Keys.N) NewDetails();
                    else if (e.KeyValue == (int)Keys.W) Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Clears any earlier balloon, then checks the rate against the combo's DataTable. An
        /// unknown rate only shows a tip above the combo; e.Cancel is never set, so focus still
        /// leaves and the typed rate can be saved.
        /// </summary>
        private void cboGSTRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double dblTaxRate = 0;
            bool blnFound = false;
            try
            {
                tipMain.RemoveAll();
                dblTaxRate = BasicTools.BLL.BLCommon.UnboxDouble(cboGSTRate.Text);
                blnFound = blMain.TaxRateValidation(dblTaxRate, (System.Data.DataTable)cboGSTRate.DataSource);
                if (blnFound == false)
                {
                    tipMain.Show("Invalid tax rate", cboGSTRate, 10, -60);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The three price handlers set PriceChanged only when the user actually edited the field,
        /// so tabbing through without changes leaves the flag as it was.
        /// </summary>
        private void txtMaxPrice_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (txtMaxPrice.TextEdited == true)
                {
                    boMain.PriceChanged = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtCostPrice_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (txtCostPrice.TextEdited == true)
                {
                    boMain.PriceChanged = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtRetailPrice_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (txtRetailPrice.TextEdited == true)
                {
                    boMain.PriceChanged = true;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
