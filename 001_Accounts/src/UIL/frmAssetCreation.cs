using System;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Asset item master: the item, its class and location, serial range and depreciation terms,
    /// saved through BLMstrAssetItem.
    /// </summary>
    public class frmAssetCreation : WinFormMaster
    {
        private BOMstrAssetItem boMain = new BOMstrAssetItem();
        private BLMstrAssetItem blMain = new BLMstrAssetItem();
        private int intRow;

        private UserControls.UIL.TextControl txtItemCode;
        private UserControls.UIL.TextControl txtItemName;
        private UserControls.UIL.TextControl txtItemRemarks;
        private UserControls.UIL.ComboControl cboAssetClass;
        private UserControls.UIL.TextControl txtLocation;
        private UserControls.UIL.TextControl txtSerialStart;
        private UserControls.UIL.TextControl txtSerialStop;
        private UserControls.UIL.TextControl txtEstimatedLife;
        private UserControls.UIL.TextControl txtSalvageValue;
        private UserControls.UIL.TextControl txtYearDepreciation;
        private UserControls.UIL.TextControl txtDecliningValue;

        public frmAssetCreation()
        {
            InitializeComponent();
        }

        private void frmAssetCreation_Load(object sender, EventArgs e)
        {
            try
            {
                cboAssetClass.DataSource = new BLMasterBasic().SearchDetails(new BOMstrAssetClass());
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            boMain = new BOMstrAssetItem();
            foreach (Control ctlField in Controls)
            {
                if (ctlField is TextBox) ctlField.Text = "";
            }
            txtItemName.Focus();
        }

        public override void SaveDetails()
        {
            try
            {
                boMain.Code = BLCommon.UnboxString(txtItemCode.Text, 25).Trim();
                boMain.Name = BLCommon.UnboxString(txtItemName.Text, 150).Trim();
                boMain.Remarks = BLCommon.UnboxString(txtItemRemarks.Text, 150);
                boMain.Status = 1;
                boMain.AssetClassNumber = BLCommon.UnboxLongInt(cboAssetClass.SelectedValue);
                boMain.PhysicalLocation = BLCommon.UnboxString(txtLocation.Text, 150);
                boMain.SerialNoStart = BLCommon.UnboxLongInt(txtSerialStart.Text);
                boMain.SerialNoStop = BLCommon.UnboxLongInt(txtSerialStop.Text);
                boMain.EstimatedLife = BLCommon.UnboxLongInt(txtEstimatedLife.Text);
                boMain.SalvageValue = BLCommon.UnboxDouble(txtSalvageValue.Text);
                boMain.YearDepreciation = BLCommon.UnboxLongInt(txtYearDepreciation.Text);
                boMain.DecliningValue = BLCommon.UnboxDouble(txtDecliningValue.Text);
                if (blMain.SaveDetails(boMain))
                {
                    MessageBox.Show("Asset item saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            BOMstrAssetItem boFound = blMain.FindDetails(lngKeyNumber);
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtItemCode.Text = boMain.Code;
                txtItemName.Text = boMain.Name;
                txtItemRemarks.Text = boMain.Remarks;
                cboAssetClass.SelectedValue = boMain.AssetClassNumber;
                txtLocation.Text = boMain.PhysicalLocation;
                txtSerialStart.Text = boMain.SerialNoStart.ToString();
                txtSerialStop.Text = boMain.SerialNoStop.ToString();
                txtEstimatedLife.Text = boMain.EstimatedLife.ToString();
                txtSalvageValue.Text = boMain.SalvageValue.ToString();
                txtYearDepreciation.Text = boMain.YearDepreciation.ToString();
                txtDecliningValue.Text = boMain.DecliningValue.ToString();
            }
        }

        private T AddField<T>(string strLabel, T ctlField) where T : Control
        {
            Controls.Add(new Label { Text = strLabel, AutoSize = true, Location = new System.Drawing.Point(16, 72 + intRow * 34) });
            ctlField.Location = new System.Drawing.Point(160, 69 + intRow * 34);
            ctlField.Size = new System.Drawing.Size(240, 25);
            Controls.Add(ctlField);
            intRow++;
            return ctlField;
        }

        private void InitializeComponent()
        {
            Label lblTitle = new Label();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            SuspendLayout();

            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(420, 50);
            lblTitle.Text = "ASSET ITEMS";
            Controls.Add(lblTitle);

            txtItemCode = AddField("Code", new UserControls.UIL.TextControl());
            txtItemName = AddField("Asset Item", new UserControls.UIL.TextControl());
            txtItemRemarks = AddField("Remarks", new UserControls.UIL.TextControl());
            cboAssetClass = AddField("Asset Class", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            txtLocation = AddField("Location", new UserControls.UIL.TextControl());
            txtSerialStart = AddField("Serial From", new UserControls.UIL.TextControl());
            txtSerialStop = AddField("Serial To", new UserControls.UIL.TextControl());
            txtEstimatedLife = AddField("Life (years)", new UserControls.UIL.TextControl());
            txtSalvageValue = AddField("Salvage Value", new UserControls.UIL.TextControl());
            txtYearDepreciation = AddField("Depreciation %", new UserControls.UIL.TextControl());
            txtDecliningValue = AddField("Declining Value", new UserControls.UIL.TextControl());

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
            ClientSize = new System.Drawing.Size(420, 460);
            Font = new System.Drawing.Font("Calibri", 11F);
            Name = "frmAssetCreation";
            Text = "Asset Items";
            Load += frmAssetCreation_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
