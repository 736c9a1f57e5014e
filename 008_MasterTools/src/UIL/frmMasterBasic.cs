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
    /// closes (Number 0 when none).
    /// </summary>
    public class frmMasterBasic : Form, IWinChildMaster
    {
        public BOMasterBasic boMain;
        BLMasterBasic blMain = new BLMasterBasic();
        BOError objErr = new BOError();

        private Label lblTitle;
        private Label lblName;
        private Label lblStatus;
        private Label lblMessage;
        private TextBox txtName;
        private ComboBox cboStatus;
        private Button btnNew;
        private Button btnSave;
        private Button btnFind;
        private Button btnDelete;
        private Button btnClose;

        public frmMasterBasic(BOMasterBasic boMaster)
        {
            boMain = boMaster;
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
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 74);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 70);
            this.txtName.MaxLength = 250;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(340, 27);
            this.txtName.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(15, 114);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status";
            // 
            // cboStatus
            // 
            this.cboStatus.DisplayMember = "NameColumn";
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Location = new System.Drawing.Point(110, 110);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(160, 27);
            this.cboStatus.TabIndex = 1;
            this.cboStatus.ValueMember = "NumberColumn";
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, 150);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(435, 40);
            // 
            // buttons
            // 
            SetButton(this.btnNew, "&New", 10, 2, new System.EventHandler(this.btnNew_Click));
            SetButton(this.btnSave, "&Save", 100, 3, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnFind, "&Find", 190, 4, new System.EventHandler(this.btnFind_Click));
            SetButton(this.btnDelete, "&Delete", 280, 5, new System.EventHandler(this.btnDelete_Click));
            SetButton(this.btnClose, "&Close", 370, 6, new System.EventHandler(this.btnClose_Click));
            // 
            // frmMasterBasic
            // 
            this.ClientSize = new System.Drawing.Size(464, 240);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMasterBasic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMasterBasic_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMasterBasic_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetButton(Button btnItem, string strText, int intLeft, int intTab, EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 198);
            btnItem.Size = new System.Drawing.Size(84, 30);
            btnItem.TabIndex = intTab;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
        }

        private void frmMasterBasic_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = boMain.MasterCaption;
                lblTitle.Text = (boMain.MasterCaption ?? "").ToUpper();
                cboStatus.DataSource = blMain.ListMasterStatus();
                boMain.PrivilegeValue = BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            boMain.EditMode = false;
            boMain.DelConfirmation = 0;
            boMain.Number = 0;
            boMain.Name = "";
            boMain.Status = (byte)eMasterStatus.Enabled;
            ShowDetails();
        }

        private void ShowDetails()
        {
            txtName.Text = boMain.Name;
            cboStatus.SelectedValue = boMain.Status;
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
                boMain.Status = BLCommon.UnboxByte(cboStatus.SelectedValue);
                if (blMain.SaveDetails(boMain))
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
                if (EAMasterBasic.ListMasterLookup(boMain))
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
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please find a " + boMain.MasterCaption + " to delete", "Delete",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                while (boMain.DelConfirmation < (byte)eDelConfirmFlag.DelFlagSecond)
                {
                    if (MessageBox.Show(blMain.DeleteConfirmation(boMain), "Delete", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (blMain.DeleteDetails(boMain))
                {
                    NewDetails();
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
