/*
 * Builds its layout in code one row at a time, so a subclass can insert rows through AddFields and
 * the form height follows the row count. The same boMain object is kept for the life of the form:
 * Clear resets its fields in place, FindMaster fills it and SaveMaster stores it. The hooks run in
 * a fixed order: AddFields during construction, LoadFields and then ClearFields on Load, and
 * ReadFields before each save, with ShowDetails overridden to show the extra fields. Failed saves
 * and deletes report their reason through BLMaster.objErr.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.EAL;

namespace MasterTools.UIL
{
    /// <summary>
    /// Basic master screen: name and status of any BOMasterBasic table (new, save, find, delete).
    /// boMain is handed in by the caller and holds the last saved or found entry when the dialog
    /// closes (Number 0 when none). frmMasterDetails and frmMasterGroup build on it: they add
    /// their rows between name and status (AddFields) and read, show and save their own fields.
    /// </summary>
    public class frmMasterBasic : Form, IWinChildMaster
    {
        public BOMasterBasic boMain;
        protected BLMasterBasic blMain;
        BOError objErr = new BOError();

        private Label lblTitle;
        private Label lblName;
        private Label lblStatus;
        protected Label lblMessage;
        private TextBox txtName;
        private ComboBox cboStatus;
        private Button btnNew;
        private Button btnSave;
        private Button btnFind;
        private Button btnDelete;
        private Button btnClose;

        // Top and tab index of the next entry row (rows stand 40 apart).
        private int intRowTop = 70;
        private int intRowTab = 0;

        /// <summary>
        /// The public constructor uses the plain BLMasterBasic, while subclasses pass their own
        /// business object through the protected constructor.
        /// </summary>
        public frmMasterBasic(BOMasterBasic boMaster) : this(boMaster, new BLMasterBasic()) { }

        protected frmMasterBasic(BOMasterBasic boMaster, BLMasterBasic blMaster)
        {
            boMain = boMaster;
            blMain = blMaster;
            // Both fields are set before InitializeComponent because it calls the virtual
            // AddFields. A subclass override runs there before the subclass constructor body, so
            // only fields set by initializers or by this constructor are ready at that point.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(464, 50);
            this.Controls.Add(this.lblTitle);
            // 
            // rows: name, the screen's own fields, status
            // 
            this.txtName.MaxLength = 250;
            AddRow(this.lblName, this.txtName, "txtName", "Name", 340);
            AddFields();
            this.cboStatus.DisplayMember = "NameColumn";
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.ValueMember = "NumberColumn";
            AddRow(this.lblStatus, this.cboStatus, "cboStatus", "Status", 160);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, intRowTop);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(435, 40);
            this.Controls.Add(this.lblMessage);
            // 
            // buttons
            // 
            SetButton(this.btnNew, "&New", 10, new System.EventHandler(this.btnNew_Click));
            SetButton(this.btnSave, "&Save", 100, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnFind, "&Find", 190, new System.EventHandler(this.btnFind_Click));
            SetButton(this.btnDelete, "&Delete", 280, new System.EventHandler(this.btnDelete_Click));
            SetButton(this.btnClose, "&Close", 370, new System.EventHandler(this.btnClose_Click));
            // 
            // frmMasterBasic
            // 
            this.ClientSize = new System.Drawing.Size(464, intRowTop + 90);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMasterBasic_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMasterBasic_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The screen's own rows between name and status (none here).
        /// </summary>
        protected virtual void AddFields() { }

        /// <summary>
        /// Puts a caption and its entry control on the next row.
        /// </summary>
        protected void AddRow(Label lblItem, Control ctlItem, string strName, string strText, int intWidth)
        {
            lblItem.AutoSize = true;
            // The label sits 4 lower so its text lines up with the control. With no extra fields,
            // name is at 70, status at 110, lblMessage at 150, the buttons at 198 and the client
            // height is 240, and each added row adds 40 to all but the first.
            lblItem.Location = new System.Drawing.Point(15, intRowTop + 4);
            lblItem.Name = "lbl" + strText;
            lblItem.Text = strText;
            ctlItem.Location = new System.Drawing.Point(110, intRowTop);
            ctlItem.Name = strName;
            ctlItem.Size = new System.Drawing.Size(intWidth, 27);
            // Tab order follows the order rows are added, and the buttons continue the same count.
            ctlItem.TabIndex = intRowTab++;
            this.Controls.Add(lblItem);
            this.Controls.Add(ctlItem);
            intRowTop += 40;
        }

        private void SetButton(Button btnItem, string strText, int intLeft, EventHandler ehClick)
        {
            // Buttons sit 48 below the final intRowTop, where lblMessage is placed, so SetButton
            // must run after the last AddRow.
            btnItem.Location = new System.Drawing.Point(intLeft, intRowTop + 48);
            btnItem.Size = new System.Drawing.Size(84, 30);
            btnItem.TabIndex = intRowTab++;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            this.Controls.Add(btnItem);
        }

        private void frmMasterBasic_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = boMain.MasterCaption;
                // A null caption gives an empty title instead of an exception.
                lblTitle.Text = (boMain.MasterCaption ?? "").ToUpper();
                // Status is bound before Clear so that ShowDetails can select Enabled.
                cboStatus.DataSource = blMain.ListMasterStatus();
                LoadFields();
                // Privileges are read once, and Clear keeps them because it resets only the fields
                // listed below.
                boMain.PrivilegeValue = BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets up the screen's own fields when it opens.
        /// </summary>
        protected virtual void LoadFields() { }

        private void Clear()
        {
            // The reset is done in place, so a caller holding boMain sees Number 0 after New or
            // Delete.
            boMain.EditMode = false;
            boMain.DelConfirmation = 0;
            boMain.Number = 0;
            boMain.Name = "";
            boMain.Status = (byte)eMasterStatus.Enabled;
            ClearFields();
            ShowDetails();
        }

        /// <summary>
        /// Empties the screen's own fields of boMain.
        /// </summary>
        protected virtual void ClearFields() { }

        protected virtual void ShowDetails()
        {
            txtName.Text = boMain.Name;
            cboStatus.SelectedValue = boMain.Status;
        }

        /// <summary>
        /// Reads the screen's own fields into boMain before a save.
        /// </summary>
        protected virtual void ReadFields() { }

        /// <summary>
        /// Saves boMain with the table's own save.
        /// </summary>
        protected virtual bool SaveMaster()
        {
            return blMain.SaveDetails(boMain);
        }

        /// <summary>
        /// Lets the user pick an entry into boMain.
        /// </summary>
        protected virtual bool FindMaster()
        {
            return EAMasterBasic.ListMasterLookup(boMain);
        }

        public void NewDetails()
        {
            try
            {
                Clear();
                lblMessage.Text = "";
                txtName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveDetails()
        {
            try
            {
                boMain.Name = BLCommon.UnboxString(txtName.Text.Trim(), 250);
                ReadFields();
                boMain.Status = BLCommon.UnboxByte(cboStatus.SelectedValue);
                // Subclasses may override SaveMaster, so the table's own save decides what is
                // written.
                if (SaveMaster())
                {
                    // The saved entry stays on screen (and in boMain for the caller) as an edit.
                    boMain.EditMode = true;
                    lblMessage.Text = boMain.MasterCaption + " '" + boMain.Name + "' saved";
                }
                else
                {
                    objErr = BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SearchDetails()
        {
            try
            {
                if (FindMaster())
                {
                    ShowDetails();
                    lblMessage.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void DeleteDetails()
        {
            try
            {
                boMain.DelConfirmation = 0;
                // Only an entry that was saved or found can be deleted.
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please find a " + boMain.MasterCaption + " to delete", "Delete",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The loop exits only once boMain.DelConfirmation reaches DelFlagSecond, so
                // DeleteConfirmation's handling of that flag decides how many prompts appear.
                // Answering No at any prompt returns without deleting.
                while (boMain.DelConfirmation < (byte)eDelConfirmFlag.DelFlagSecond)
                {
                    // No is the default button, so pressing Enter does not confirm.
                    if (MessageBox.Show(blMain.DeleteConfirmation(boMain), "Delete", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (blMain.DeleteDetails(boMain))
                {
                    NewDetails();
                    // This is set after NewDetails, which empties lblMessage.
                    lblMessage.Text = boMain.MasterCaption + " deleted";
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNew_Click(object sender, EventArgs e) { NewDetails(); }
        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnFind_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnDelete_Click(object sender, EventArgs e) { DeleteDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// F8 finds, Escape closes.
        /// </summary>
        private void frmMasterBasic_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the form whichever
            // control has focus.
            if (e.KeyCode == Keys.F8)
            {
                SearchDetails();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
