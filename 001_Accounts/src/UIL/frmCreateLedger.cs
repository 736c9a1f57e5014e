/*
 * Provides a Windows Forms screen to create, look up, save and delete one ledger record. Values
 * move from the text and combo controls into the shared boMain object, which is passed to the
 * BLMstrLedger layer, and a lookup's result is copied back onto the controls. On Load the combos
 * are filled, then Clear assigns the next key number and loads the privilege string that Find,
 * Search and Edit checks use. The record's key number lives as a string in txtAccName.Tag. When a
 * business call fails, the error details are read from the static MasterTools.BLL.BLMaster.objErr.
 */
namespace Accounts.UIL
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public class frmCreateLedger : WinFormMaster
    {
        private IContainer components;
        private ToolStrip tsMain;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbFind;
        private ToolStripButton tsbDelete;
        private Label label2;
        private UserControls.UIL.TextControl txtAccName;
        private UserControls.UIL.TextControl txtAccOpening;
        private Label label11;
        private UserControls.UIL.ComboControl cboAccGroup;
        private Label label10;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslLabel;
        private ToolStripStatusLabel tsslHelp;
        private ToolStripProgressBar tspbStatus;
        private UserControls.UIL.ComboControl cboAccOpening;
        private UserControls.UIL.TextControl txtAccCode;
        private Label label1;
        /// <summary>
        /// Empty until Clear fills it from the user privileges of boMain.PrivilegeNumber; passed to
        /// PrivilegeValidation by FindDetails and SearchDetails.
        /// </summary>
        private string strPrivilegeValue = "";
        /// <summary>
        /// Reused by Save and Delete, and replaced outright by the object that FindDetails returns.
        /// </summary>
        private BOL.BOMstrLedger boMain = new BOL.BOMstrLedger();
        private BLL.BLMstrLedger blMain = new BLL.BLMstrLedger();
        /// <summary>
        /// Holds a copy of the last error taken from BLMaster.objErr after a failed call.
        /// </summary>
        private BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        private ToolTip tipLedger;
        private Button btnClose;
        /// <summary>
        /// False after Clear, and copied from the loaded record's EditMode by FindDetails; Save and
        /// Delete pass it on to boMain.
        /// </summary>
        private bool blnEditMode;

        public frmCreateLedger()
        {
            this.InitializeComponent();
        }

        private void cboAccOpening_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Pressing Enter in the opening-type combo offers to save, with No as the default
                // button, so a stray Enter does not save.
                if ((e.KeyChar == '\r') && (MessageBox.Show("Do you want to save this ledger", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                {
                    this.SaveDetails();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "CBO KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public override void DeleteDetails()
        {
            bool blnTransact = false;
            try
            {
                // The loop runs while DelConfirmation is below 2; each pass shows the text that
                // DeleteConfirmation returns for boMain, and answering No at any pass abandons the
                // delete.
                boMain.DelConfirmation = 0;
                boMain.EditMode = blnEditMode;
                // The key comes from the Tag string set by Clear or FindDetails, so a cleared form
                // targets the newly assigned number.
                boMain.Number = BasicTools.BLL.BLCommon.UnboxLongInt(this.txtAccName.Tag);
                while (boMain.DelConfirmation < 2)
                {
                    if (DialogResult.No == MessageBox.Show(blMain.DeleteConfirmation(boMain).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        return;
                    }
                }
                // Only a value of exactly 2 goes on to the delete; after success the form is
                // cleared for a new entry.
                if (boMain.DelConfirmation == 2)
                {
                    blnTransact = blMain.DeleteDetails(boMain);
                    if (blnTransact)
                    {
                        NewDetails();
                    }
                    else
                    {
                        objErr = MasterTools.BLL.BLMaster.objErr;
                        MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void FindDetails(long lngHeadNumber)
        {
            bool blnPrivileages = false;
            try
            {
                // A lookup needs the Edit privilege; a refusal shows the error that BLMaster
                // recorded.
                blnPrivileages = blMain.PrivilegeValidation(this.strPrivilegeValue, BasicTools.BOL.ePrivileges.Edit);
                if (!blnPrivileages)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // boMain is replaced, and the error number is checked next: 0 means the record
                    // loaded.
                    boMain = blMain.FindDetails(lngHeadNumber);
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    if (objErr.ErrorNumber == 0)
                    {
                        blnEditMode = boMain.EditMode;
                        boMain.PrivilegeValue = strPrivilegeValue;
                        // The key is kept as a string in the Tag so that Save and Delete can unbox
                        // it later.
                        txtAccName.Tag = boMain.Number.ToString();
                        txtAccCode.Text = boMain.Code;
                        txtAccName.Text = boMain.Name;
                        // Shown with two decimals, for example 1500 becomes "1500.00".
                        txtAccOpening.Text = boMain.OpeningBalance.ToString("0.00");
                        cboAccOpening.Text = boMain.OpeningType;
                        // Matched against the group combo's NumberColumn value member (smallint; Mono matches by type).
                        cboAccGroup.SelectedValue = (short)boMain.LedgerGroupNumber;
                    }
                    else
                    {
                        MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every path, including a refused privilege, so the wait cursor never
                // stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        public void FormInitialize()
        {
            try
            {
                this.cboAccOpening.Items.Add("Credit");
                this.cboAccOpening.Items.Add("Debit");
                // These replace the designer's "Name"/"Number" members and are set before
                // DataSource so that the binding uses the group list's columns.
                this.cboAccGroup.DisplayMember = "NameColumn";
                this.cboAccGroup.ValueMember = "NumberColumn";
                this.cboAccGroup.DataSource = this.blMain.ListLedgerGroups();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Ctrl+S (save), Ctrl+F (search), Ctrl+N (new) and
        /// Ctrl+W (close) even while a child control has focus.
        /// </summary>
        private void frmCreateLedger_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    if (e.KeyValue == (int)Keys.S)
                    {
                        this.SaveDetails();
                    }
                    else if (e.KeyValue == (int)Keys.F)
                    {
                        this.SearchDetails();
                    }
                    else if (e.KeyValue == (int)Keys.N)
                    {
                        this.NewDetails();
                    }
                    else if (e.KeyValue == (int)Keys.W)
                    {
                        Close();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FRM KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void frmCreateLedger_Load(object sender, EventArgs e)
        {
            try
            {
                // The combos are filled before Clear, and Clear then assigns the first key number.
                this.FormInitialize();
                this.Clear();
                // Set after the designer's setting so the configured ledger letter case
                // overrides it.
                this.txtAccName.LetterCasing = (BasicTools.BOL.eLetterCase)Accounts.BOL.BOSettingAccounts.LetterCaseLedger;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Designer layout; btnClose is the CancelButton, so Escape runs btnClose_Click, and
        /// KeyPreview routes keys to frmCreateLedger_KeyDown first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCreateLedger));
            this.tsMain = new ToolStrip();
            this.tsbNew = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsbFind = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.label2 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.tsslLabel = new ToolStripStatusLabel();
            this.tsslHelp = new ToolStripStatusLabel();
            this.tspbStatus = new ToolStripProgressBar();
            this.txtAccName = new UserControls.UIL.TextControl();
            this.txtAccOpening = new UserControls.UIL.TextControl();
            this.cboAccOpening = new UserControls.UIL.ComboControl();
            this.cboAccGroup = new UserControls.UIL.ComboControl();
            this.txtAccCode = new UserControls.UIL.TextControl();
            this.label1 = new Label();
            this.tipLedger = new ToolTip(this.components);
            this.btnClose = new Button();
            this.tsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.tsMain.AutoSize = false;
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsbNew, this.tsbSave, this.tsbFind, this.tsbDelete });
            this.tsMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(524, 50);
            this.tsMain.TabIndex = 0;
            this.tsbNew.AutoSize = false;
            this.tsbNew.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tsbNew.Image = (System.Drawing.Image)resources.GetObject("tsbNew.Image");
            this.tsbNew.ImageAlign = ContentAlignment.MiddleRight;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(80, 40);
            this.tsbNew.Text = "New";
            this.tsbNew.Click += this.tsbNew_Click;
            this.tsbSave.AutoSize = false;
            this.tsbSave.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tsbSave.Image = (System.Drawing.Image)resources.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(80, 40);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += this.tsbSave_Click;
            this.tsbFind.AutoSize = false;
            this.tsbFind.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tsbFind.Image = (System.Drawing.Image)resources.GetObject("tsbFind.Image");
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(80, 40);
            this.tsbFind.Text = "Find";
            this.tsbFind.Click += this.tsbFind_Click;
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tsbDelete.Image = (System.Drawing.Image)resources.GetObject("tsbDelete.Image");
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(80, 40);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += this.tsbDelete_Click;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(12, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ledger Name";
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(12, 225);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 19);
            this.label11.TabIndex = 7;
            this.label11.Text = "Ledger Opening";
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(12, 174);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 19);
            this.label10.TabIndex = 5;
            this.label10.Text = "Ledger Group";
            this.statusStrip1.GripStyle = ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tsslLabel, this.tsslHelp, this.tspbStatus });
            this.statusStrip1.Location = new System.Drawing.Point(0, 279);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(524, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(300, 17);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(150, 17);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = ContentAlignment.MiddleLeft;
            this.tspbStatus.Name = "tspbStatus";
            this.tspbStatus.Size = new System.Drawing.Size(100, 16);
            this.txtAccName.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAccName.HelpText = null;
            this.txtAccName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtAccName.Location = new System.Drawing.Point(145, 120);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.RupeeFormat = false;
            this.txtAccName.Size = new System.Drawing.Size(350, 27);
            this.txtAccName.StatusLabel = null;
            this.txtAccName.TabIndex = 4;
            this.txtAccName.TextEdited = false;
            this.txtAccName.ToolTipDuration = 0;
            this.txtAccName.ToolTipText = null;
            this.txtAccName.ValidationText = null;
            this.txtAccName.ValidationTitle = null;
            this.txtAccName.KeyDown += this.txtAccName_KeyDown;
            this.txtAccOpening.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAccOpening.HelpText = null;
            this.txtAccOpening.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtAccOpening.Location = new System.Drawing.Point(145, 220);
            this.txtAccOpening.Name = "txtAccOpening";
            this.txtAccOpening.RupeeFormat = false;
            this.txtAccOpening.Size = new System.Drawing.Size(204, 27);
            this.txtAccOpening.StatusLabel = null;
            this.txtAccOpening.TabIndex = 8;
            this.txtAccOpening.TextAlign = HorizontalAlignment.Right;
            this.txtAccOpening.TextEdited = false;
            this.txtAccOpening.ToolTipDuration = 0;
            this.txtAccOpening.ToolTipText = null;
            this.txtAccOpening.ValidationText = null;
            this.txtAccOpening.ValidationTitle = null;
            this.cboAccOpening.DisplayMember = "Name";
            this.cboAccOpening.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAccOpening.EscapeDeselect = false;
            this.cboAccOpening.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboAccOpening.FormattingEnabled = true;
            this.cboAccOpening.Location = new System.Drawing.Point(355, 220);
            this.cboAccOpening.Name = "cboAccOpening";
            this.cboAccOpening.Size = new System.Drawing.Size(140, 27);
            this.cboAccOpening.TabIndex = 9;
            this.cboAccOpening.ToolTipText = null;
            this.cboAccOpening.ValueMember = "Number";
            this.cboAccOpening.KeyPress += this.cboAccOpening_KeyPress;
            this.cboAccGroup.DisplayMember = "Name";
            this.cboAccGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAccGroup.EscapeDeselect = false;
            this.cboAccGroup.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboAccGroup.FormattingEnabled = true;
            this.cboAccGroup.Location = new System.Drawing.Point(145, 170);
            this.cboAccGroup.Name = "cboAccGroup";
            this.cboAccGroup.Size = new System.Drawing.Size(350, 27);
            this.cboAccGroup.TabIndex = 6;
            this.cboAccGroup.ToolTipText = null;
            this.cboAccGroup.ValueMember = "Number";
            this.txtAccCode.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAccCode.HelpText = null;
            this.txtAccCode.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtAccCode.Location = new System.Drawing.Point(145, 71);
            this.txtAccCode.Name = "txtAccCode";
            this.txtAccCode.RupeeFormat = false;
            this.txtAccCode.Size = new System.Drawing.Size(204, 27);
            this.txtAccCode.StatusLabel = null;
            this.txtAccCode.TabIndex = 2;
            this.txtAccCode.TextEdited = false;
            this.txtAccCode.ToolTipDuration = 0;
            this.txtAccCode.ToolTipText = null;
            this.txtAccCode.ValidationText = null;
            this.txtAccCode.ValidationTitle = null;
            this.txtAccCode.Validated += this.txtAccCode_Validated;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(12, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ledger Code";
            this.tipLedger.IsBalloon = true;
            this.tipLedger.ToolTipIcon = ToolTipIcon.Info;
            this.tipLedger.ToolTipTitle = "Account Head";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(145, 171);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 17;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += this.btnClose_Click;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.ClientSize = new System.Drawing.Size(524, 301);
            base.Controls.Add(this.cboAccGroup);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtAccCode);
            base.Controls.Add(this.txtAccName);
            base.Controls.Add(this.txtAccOpening);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.cboAccOpening);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.tsMain);
            base.Controls.Add(this.btnClose);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmCreateLedger";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Create Ledger";
            base.Load += this.frmCreateLedger_Load;
            base.KeyDown += this.frmCreateLedger_KeyDown;
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Clears the form and puts the cursor in the name box; Save and Delete call it after
        /// success.
        /// </summary>
        public override void NewDetails()
        {
            try
            {
                this.Clear();
                this.txtAccName.Focus();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Checks only the Print privilege, against boMain.PrivilegeValue, which this form sets in
        /// FindDetails and SaveDetails.
        /// </summary>
        public void PrintDetails()
        {
            bool blnPrivileages = false;
            try
            {
                blnPrivileages = blMain.PrivilegeValidation(boMain.PrivilegeValue, BasicTools.BOL.ePrivileges.Print);
                if (!blnPrivileages)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public override void SaveDetails()
        {
            try
            {
                // Copies every field into boMain; the text values are unboxed with a length of
                // 250.
                boMain.EditMode = blnEditMode;
                boMain.PrivilegeValue = strPrivilegeValue;
                boMain.Code = BasicTools.BLL.BLCommon.UnboxString(txtAccCode.Text, 250);
                boMain.Name = BasicTools.BLL.BLCommon.UnboxString(txtAccName.Text, 250);
                // The group number is the SelectedValue of the group combo, whose value member is
                // NumberColumn.
                boMain.LedgerGroupNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboAccGroup.SelectedValue);
                boMain.OpeningBalance = BasicTools.BLL.BLCommon.UnboxDouble(txtAccOpening.Text);
                boMain.OpeningType = BasicTools.BLL.BLCommon.UnboxString(cboAccOpening.Text, 250);
                // The key comes from the Tag, set either by Clear or by a lookup.
                boMain.Number = BasicTools.BLL.BLCommon.UnboxLongInt(txtAccName.Tag);
                // A blank code falls back to the key number and is shown on screen, for example
                // Tag "10001" gives code "10001".
                if (string.IsNullOrEmpty(boMain.Code))
                {
                    boMain.Code = boMain.Number.ToString();
                    txtAccCode.Text = boMain.Code;
                }
                // On success the form is cleared for the next ledger; on failure the BLMaster
                // error is shown and the entries are kept.
                if (this.blMain.SaveDetails(this.boMain))
                {
                    NewDetails();
                }
                else
                {
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public override void SearchDetails()
        {
            long lngMstrNumber = 0L;
            bool blnPrivileages = false;
            // The search popup returns the chosen master number in lngMstrNumber.
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                // Searching also needs the Edit privilege, because a chosen record is loaded for
                // editing.
                blnPrivileages = blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Edit);
                if (blnPrivileages)
                {
                    frmSearch.dtDataSearch = blMain.SearchDetails();
                    frmSearch.ShowDialog();
                    lngMstrNumber = Convert.ToInt32(frmSearch.lngMstrNumber);
                    frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    // A result of 0 means nothing was chosen, so the form is left as it is.
                    if (lngMstrNumber != 0L)
                    {
                        this.FindDetails(lngMstrNumber);
                    }
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// DeleteDetails catches its own exceptions, so there is no try block here.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            this.DeleteDetails();
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            try
            {
                this.SearchDetails();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does the same work as NewDetails.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.Clear();
                this.txtAccName.Focus();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveDetails();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// When the user has edited the code and left it non-blank, it is looked up, and a matching
        /// ledger replaces the form's contents.
        /// </summary>
        private void txtAccCode_Validated(object sender, EventArgs e)
        {
            long lngMstrNumber = 0L;
            string strAccCode = "";
            try
            {
                if (this.txtAccCode.TextEdited)
                {
                    strAccCode = BasicTools.BLL.BLCommon.UnboxString(txtAccCode.Text, 250);
                    if (!string.IsNullOrEmpty(strAccCode))
                    {
                        // The lookup uses the raw text, although the blank check above uses the
                        // unboxed value.
                        lngMstrNumber = blMain.FindLedgerNumber(txtAccCode.Text);
                        // A result of 0 means no ledger has this code, so the entry stays as
                        // typed.
                        if (lngMstrNumber != 0L)
                        {
                            this.FindDetails(lngMstrNumber);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the form for a new ledger: name and opening amount are blanked, while both combo
        /// selections are left as they were.
        /// </summary>
        private void Clear()
        {
            long lngNewNumber = 0L;
            try
            {
                this.blnEditMode = false;
                this.tipLedger.RemoveAll();
                this.txtAccName.Text = "";
                this.txtAccOpening.Text = "";
                // The next key number is requested with a fresh, empty BOMstrLedger, not with
                // boMain.
                lngNewNumber = this.blMain.NextKeyNumber(new BOL.BOMstrLedger());
                // Any value below 10000 is raised to 10001; for example 5 becomes 10001, while
                // exactly 10000 stays 10000.
                if (lngNewNumber < 10000L)
                {
                    lngNewNumber = 10001L;
                }
                // The same number becomes both the stored key and the default code.
                this.txtAccName.Tag = lngNewNumber.ToString();
                this.txtAccCode.Text = lngNewNumber.ToString();
                this.strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(this.boMain.PrivilegeNumber);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// On Backspace in the name box, a balloon tip points to the setting that controls the
        /// name's letter case; any failure here is ignored.
        /// </summary>
        private void txtAccName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    this.tipLedger.Show("You can set the Ledger Name letter case method in \n(Tools -> Settings -> Other Settings)", this.txtAccName);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes only when the form is not an MDI child; Escape reaches here through CancelButton.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (MdiParent == null)
                {
                    Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
