using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Ledger group master: a group's name, the group it sits under and whether its ledgers may
    /// share a name; saved through BLMstrLedgerGroup.
    /// </summary>
    public class frmLedgerGroups : WinFormMaster
    {
        private BOMstrLedgerGroup boMain = new BOMstrLedgerGroup();
        private BLMstrLedgerGroup blMain = new BLMstrLedgerGroup();

        private Label lblTitle;
        private UserControls.UIL.TextControl txtGroupName;
        private UserControls.UIL.ComboControl cboGroupParent;
        private CheckBox chkDuplication;
        private FlowLayoutPanel pnlButtons;

        public frmLedgerGroups()
        {
            InitializeComponent();
        }

        private void frmLedgerGroups_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtGroups = blMain.ListBasicGroups();
                dtGroups.Merge(blMain.ListLedgerGroups());
                cboGroupParent.DataSource = dtGroups;
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            boMain = new BOMstrLedgerGroup();
            txtGroupName.Text = "";
            chkDuplication.Checked = false;
            cboGroupParent.SelectedIndex = cboGroupParent.Items.Count > 0 ? 0 : -1;
            txtGroupName.Focus();
        }

        public override void SaveDetails()
        {
            try
            {
                boMain.Name = BLCommon.UnboxString(txtGroupName.Text, 50).Trim();
                boMain.Status = 1;
                boMain.Group.Number = BLCommon.UnboxLongInt(cboGroupParent.SelectedValue);
                boMain.LedgerDuplication = (byte)(chkDuplication.Checked ? 1 : 0);
                if (blMain.SaveDetails(boMain))
                {
                    MessageBox.Show("Ledger group saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                frmSearch.dtDataSearch = blMain.ListLedgerGroups();
                frmSearch.ShowDialog();
                if (frmSearch.lngMstrNumber != 0)
                {
                    FindDetails(frmSearch.lngMstrNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void FindDetails(long lngKeyNumber)
        {
            BOMstrLedgerGroup boFound = blMain.FindDetails(lngKeyNumber);
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtGroupName.Text = boMain.Name;
                cboGroupParent.SelectedValue = boMain.Group.Number;
                chkDuplication.Checked = boMain.LedgerDuplication != 0;
            }
        }

        private void AddButton(string strText, EventHandler evtClick)
        {
            Button btnAction = new Button();
            btnAction.Text = strText;
            btnAction.Size = new System.Drawing.Size(90, 30);
            btnAction.Click += evtClick;
            pnlButtons.Controls.Add(btnAction);
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            txtGroupName = new UserControls.UIL.TextControl();
            cboGroupParent = new UserControls.UIL.ComboControl();
            chkDuplication = new CheckBox();
            pnlButtons = new FlowLayoutPanel();
            SuspendLayout();

            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(420, 50);
            lblTitle.Text = "LEDGER GROUPS";
            Controls.Add(lblTitle);

            Controls.Add(new Label { Text = "Group Name", AutoSize = true, Location = new System.Drawing.Point(16, 72) });
            txtGroupName.Location = new System.Drawing.Point(140, 69);
            txtGroupName.Size = new System.Drawing.Size(260, 25);
            Controls.Add(txtGroupName);
            Controls.Add(new Label { Text = "Under Group", AutoSize = true, Location = new System.Drawing.Point(16, 106) });
            cboGroupParent.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroupParent.Location = new System.Drawing.Point(140, 103);
            cboGroupParent.Size = new System.Drawing.Size(260, 25);
            Controls.Add(cboGroupParent);
            chkDuplication.Text = "Ledgers may share a name";
            chkDuplication.AutoSize = true;
            chkDuplication.Location = new System.Drawing.Point(140, 137);
            Controls.Add(chkDuplication);

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            AddButton("&New", (s, e) => NewDetails());
            AddButton("&Save", (s, e) => SaveDetails());
            AddButton("&Find", (s, e) => SearchDetails());
            AddButton("&Close", (s, e) => Close());
            Controls.Add(pnlButtons);

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(420, 220);
            Font = new System.Drawing.Font("Calibri", 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmLedgerGroups";
            Text = "Ledger Groups";
            Load += frmLedgerGroups_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
