/*
 * Edits one cost centre record through the same master-entry hooks as the other master screens.
 * Its captions and ledger list are set at load time from boCostName rather than at construction.
 * boCostName therefore has to be filled in by the caller before the form loads. boMain holds the
 * record being edited: NewDetails replaces it, FindDetails swaps in a fetched one, and SaveMaster
 * and DeleteMaster act on it.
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
    /// Cost centre master: code, name, remarks, cost group, parent ledger and priority, saved
    /// through BLMstrCostCentres. boCostName renames the screen for its caller (its empty fields
    /// keep the cost centre wording) and, through LedgerGroup, narrows the parent ledgers.
    /// </summary>
    public class frmCreateCostCentre : frmMasterEntry
    {
        /// <summary>
        /// Public so the caller can set it after constructing the form; only the load handler and
        /// NewDetails read it.
        /// </summary>
        public BOCostCentreName boCostName = new BOCostCentreName();

        private BOMstrCostCentres boMain = new BOMstrCostCentres();
        private BLMstrCostCentres blMain = new BLMstrCostCentres();

        private UserControls.UIL.TextControl txtCostCode;
        private UserControls.UIL.TextControl txtCostName;
        private UserControls.UIL.TextControl txtCostRemarks;
        private UserControls.UIL.ComboControl cboCostGroup;
        private UserControls.UIL.ComboControl cboLedgerParent;
        private UserControls.UIL.TextControl txtPriority;

        public frmCreateCostCentre()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the default for both null and empty text; for example, a Caption of "Projects"
        /// gives the window the title "Projects" and the heading "PROJECTS".
        /// </summary>
        private static string Caption(string strCaption, string strDefault)
        {
            return string.IsNullOrEmpty(strCaption) ? strDefault : strCaption;
        }

        private void frmCreateCostCentre_Load(object sender, EventArgs e)
        {
            try
            {
                lblTitle.Text = Caption(boCostName.Caption, "COST CENTRES").ToUpper();
                Text = Caption(boCostName.Caption, "Cost Centres");
                // These lookups depend on the label names given to AddField in
                // InitializeComponent; a renamed label makes the lookup return null and the load
                // fails.
                Controls["lblCostCode"].Text = Caption(boCostName.CostCode, "Code");
                Controls["lblCostName"].Text = Caption(boCostName.CostName, "Cost Centre");
                Controls["lblCostRemarks"].Text = Caption(boCostName.CostRemarks, "Remarks");
                Controls["lblLedgerParent"].Text = Caption(boCostName.LedgerName, "Ledger");
                Controls["lblPriority"].Text = Caption(boCostName.PriorityName, "Priority");
                cboCostGroup.DataSource = new BLMasterBasic().SearchDetails(new BOMstrCostGroup());
                // A LedgerGroup of zero lists every account ledger; any other value lists only
                // that group's ledgers through ListAccountOthers.
                cboLedgerParent.DataSource = boCostName.LedgerGroup == 0 ? new BLMstrLedger().ListAccountLedgers() : new BLMstrLedger().ListAccountOthers(boCostName.LedgerGroup);
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            boMain = new BOMstrCostCentres();
            txtCostCode.Text = "";
            txtCostName.Text = "";
            txtCostRemarks.Text = "";
            txtPriority.Text = "";
            // A CostGroup of zero leaves the group combo on its current choice; the parent ledger
            // combo is never reset here either.
            if (boCostName.CostGroup != 0) cboCostGroup.SelectedValue = (short)boCostName.CostGroup;    // for Mono, which matches a combo value by type
            txtCostName.Focus();
        }

        protected override bool SaveMaster()
        {
            // Code and name are trimmed; remarks are stored as typed.
            boMain.Code = BLCommon.UnboxString(txtCostCode.Text, 25).Trim();
            boMain.Name = BLCommon.UnboxString(txtCostName.Text, 150).Trim();
            boMain.Remarks = BLCommon.UnboxString(txtCostRemarks.Text, 150);
            // Every save sets Status to 1, including saves of a loaded record.
            boMain.Status = 1;
            boMain.CostGroupNumber = BLCommon.UnboxInteger(cboCostGroup.SelectedValue);
            boMain.LedgerNumberParent = BLCommon.UnboxLongInt(cboLedgerParent.SelectedValue);
            boMain.CostCentrePriority = BLCommon.UnboxInteger(txtPriority.Text);
            return blMain.SaveDetails(boMain);
        }

        protected override MasterTools.BOL.BOMasterBasic DeleteRecord
        {
            get { return boMain; }
        }

        protected override bool DeleteMaster()
        {
            return blMain.DeleteDetails(boMain);
        }

        protected override DataTable SearchTable()
        {
            return blMain.SearchDetails();
        }

        public override void FindDetails(long lngKeyNumber)
        {
            BOMstrCostCentres boFound = blMain.FindDetails(lngKeyNumber);
            // Does nothing unless a record is returned with EditMode set, so boMain keeps its
            // previous record on a miss.
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtCostCode.Text = boMain.Code;
                txtCostName.Text = boMain.Name;
                txtCostRemarks.Text = boMain.Remarks;
                cboCostGroup.SelectedValue = (short)boMain.CostGroupNumber;    // for Mono, which matches a combo value by type
                cboLedgerParent.SelectedValue = (int)boMain.LedgerNumberParent;    // for Mono, which matches a combo value by type
                txtPriority.Text = boMain.CostCentrePriority.ToString();
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AddTitle("", 420);
            SetFieldLayout(140, 260, 1);

            txtCostCode = AddField("", new UserControls.UIL.TextControl(), "lblCostCode");
            txtCostName = AddField("", new UserControls.UIL.TextControl(), "lblCostName");
            txtCostRemarks = AddField("", new UserControls.UIL.TextControl(), "lblCostRemarks");
            cboCostGroup = AddField("Cost Group", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList }, "lblCostGroup");
            cboLedgerParent = AddField("", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList }, "lblLedgerParent");
            txtPriority = AddField("", new UserControls.UIL.TextControl(), "lblPriority");

            AddButtons();

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(420, 320);
            Font = new System.Drawing.Font("Calibri", 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmCreateCostCentre";
            Load += frmCreateCostCentre_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
