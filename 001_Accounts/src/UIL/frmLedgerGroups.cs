/*
 * Edits one ledger group: its name, the group it sits under and a flag that lets its ledgers share
 * a name. Load fills the parent list, FindDetails loads a saved group into boMain, and SaveMaster
 * writes the fields back and saves them through BLMstrLedgerGroup.
 */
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
    public class frmLedgerGroups : frmMasterEntry
    {
        private BOMstrLedgerGroup boMain = new BOMstrLedgerGroup();
        private BLMstrLedgerGroup blMain = new BLMstrLedgerGroup();

        private UserControls.UIL.TextControl txtGroupName;
        private UserControls.UIL.ComboControl cboGroupParent;
        private CheckBox chkDuplication;

        public frmLedgerGroups()
        {
            InitializeComponent();
        }

        private void frmLedgerGroups_Load(object sender, EventArgs e)
        {
            try
            {
                // The parents are the basic groups with the ledger groups merged in, so a group
                // can sit under either kind.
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
            // Selects the first parent when the list has rows, and none when it is empty.
            cboGroupParent.SelectedIndex = cboGroupParent.Items.Count > 0 ? 0 : -1;
            txtGroupName.Focus();
        }

        protected override string SavedMessage
        {
            get { return "Ledger group saved"; }
        }

        protected override bool SaveMaster()
        {
            boMain.Name = BLCommon.UnboxString(txtGroupName.Text, 50).Trim();
            // The data layer stores a new group's number as its code; the validation only asks that one is given.
            if (!boMain.EditMode) boMain.Code = boMain.Name;
            boMain.Status = 1;
            boMain.Group.Number = BLCommon.UnboxLongInt(cboGroupParent.SelectedValue);
            // Stored as 1 or 0, while FindDetails treats any nonzero value as ticked.
            boMain.LedgerDuplication = (byte)(chkDuplication.Checked ? 1 : 0);
            return blMain.SaveDetails(boMain);
        }

        protected override DataTable SearchTable()
        {
            return blMain.ListLedgerGroups();
        }

        public override void FindDetails(long lngKeyNumber)
        {
            BOMstrLedgerGroup boFound = blMain.FindDetails(lngKeyNumber);
            // Only a group found in edit mode is loaded; otherwise the current entry stays.
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtGroupName.Text = boMain.Name;
                // For Mono, which matches a combo value by type: group numbers are smallint.
                cboGroupParent.SelectedValue = (short)boMain.Group.Number;
                chkDuplication.Checked = boMain.LedgerDuplication != 0;
            }
        }

        /// <summary>
        /// The check box does not go through AddField. It is placed by hand at a fixed point and
        /// added to Controls directly.
        /// </summary>
        private void InitializeComponent()
        {
            chkDuplication = new CheckBox();
            SuspendLayout();
            AddTitle("LEDGER GROUPS", 420);
            SetFieldLayout(140, 260, 1);

            txtGroupName = AddField("Group Name", new UserControls.UIL.TextControl());
            cboGroupParent = AddField("Under Group", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            chkDuplication.Text = "Ledgers may share a name";
            chkDuplication.AutoSize = true;
            chkDuplication.Location = new System.Drawing.Point(140, 137);
            Controls.Add(chkDuplication);

            AddButtons();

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
