using System;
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
    public class frmCreateCostCentre : WinFormMaster
    {
        public BOCostCentreName boCostName = new BOCostCentreName();

        private BOMstrCostCentres boMain = new BOMstrCostCentres();
        private BLMstrCostCentres blMain = new BLMstrCostCentres();
        private int intRow;

        private Label lblTitle;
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
                Controls["lblCostCode"].Text = Caption(boCostName.CostCode, "Code");
                Controls["lblCostName"].Text = Caption(boCostName.CostName, "Cost Centre");
                Controls["lblCostRemarks"].Text = Caption(boCostName.CostRemarks, "Remarks");
                Controls["lblLedgerParent"].Text = Caption(boCostName.LedgerName, "Ledger");
                Controls["lblPriority"].Text = Caption(boCostName.PriorityName, "Priority");
                cboCostGroup.DataSource = new BLMasterBasic().SearchDetails(new BOMstrCostGroup());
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
            if (boCostName.CostGroup != 0) cboCostGroup.SelectedValue = boCostName.CostGroup;
            txtCostName.Focus();
        }

        public override void SaveDetails()
        {
            try
            {
                boMain.Code = BLCommon.UnboxString(txtCostCode.Text, 25).Trim();
                boMain.Name = BLCommon.UnboxString(txtCostName.Text, 150).Trim();
                boMain.Remarks = BLCommon.UnboxString(txtCostRemarks.Text, 150);
                boMain.Status = 1;
                boMain.CostGroupNumber = BLCommon.UnboxInteger(cboCostGroup.SelectedValue);
                boMain.LedgerNumberParent = BLCommon.UnboxLongInt(cboLedgerParent.SelectedValue);
                boMain.CostCentrePriority = BLCommon.UnboxInteger(txtPriority.Text);
                if (blMain.SaveDetails(boMain))
                {
                    MessageBox.Show(Text + " saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                frmSearch.dtDataSearch = blMain.SearchDetails();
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
            BOMstrCostCentres boFound = blMain.FindDetails(lngKeyNumber);
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtCostCode.Text = boMain.Code;
                txtCostName.Text = boMain.Name;
                txtCostRemarks.Text = boMain.Remarks;
                cboCostGroup.SelectedValue = boMain.CostGroupNumber;
                cboLedgerParent.SelectedValue = boMain.LedgerNumberParent;
                txtPriority.Text = boMain.CostCentrePriority.ToString();
            }
        }

        private T AddField<T>(string strName, T ctlField) where T : Control
        {
            Controls.Add(new Label { Name = strName, AutoSize = true, Location = new System.Drawing.Point(16, 72 + intRow * 34) });
            ctlField.Location = new System.Drawing.Point(140, 69 + intRow * 34);
            ctlField.Size = new System.Drawing.Size(260, 25);
            Controls.Add(ctlField);
            intRow++;
            return ctlField;
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            SuspendLayout();

            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(420, 50);
            Controls.Add(lblTitle);

            txtCostCode = AddField("lblCostCode", new UserControls.UIL.TextControl());
            txtCostName = AddField("lblCostName", new UserControls.UIL.TextControl());
            txtCostRemarks = AddField("lblCostRemarks", new UserControls.UIL.TextControl());
            cboCostGroup = AddField("lblCostGroup", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            Controls["lblCostGroup"].Text = "Cost Group";
            cboLedgerParent = AddField("lblLedgerParent", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            txtPriority = AddField("lblPriority", new UserControls.UIL.TextControl());

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            foreach (var btnItem in new[] { Tuple.Create("&New", (Action)NewDetails), Tuple.Create("&Save", (Action)SaveDetails), Tuple.Create("&Find", (Action)SearchDetails), Tuple.Create("&Close", (Action)Close) })
            {
                Button btnAction = new Button { Text = btnItem.Item1, Size = new System.Drawing.Size(90, 30) };
                Action actClick = btnItem.Item2;
                btnAction.Click += (s, e) => actClick();
                pnlButtons.Controls.Add(btnAction);
            }
            Controls.Add(pnlButtons);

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
