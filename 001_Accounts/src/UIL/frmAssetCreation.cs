/*
 * Edits one asset item record: loading fills the asset class list and starts a blank entry, and
 * the base master-entry screen then calls the overridden hooks to save, delete, search and load
 * that record. boMain is the record these hooks share. NewDetails replaces it with an empty
 * record, FindDetails swaps in a fetched one, and SaveMaster copies every field onto it before
 * handing it to blMain.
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
    /// Asset item master: the item, its class and location, serial range and depreciation terms,
    /// saved through BLMstrAssetItem.
    /// </summary>
    public class frmAssetCreation : frmMasterEntry
    {
        /// <summary>
        /// The record that save and delete act on. A fresh one means a new item; one from
        /// FindDetails means the found item.
        /// </summary>
        private BOMstrAssetItem boMain = new BOMstrAssetItem();
        private BLMstrAssetItem blMain = new BLMstrAssetItem();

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
                // The class list is bound before NewDetails runs, so the combo already has entries
                // when the blank form is shown.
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
            // A new object, not just cleared text boxes, so the next save or delete no longer acts
            // on an item loaded earlier.
            boMain = new BOMstrAssetItem();
            ClearTextFields();
            txtItemName.Focus();
        }

        protected override string SavedMessage
        {
            get { return "Asset item saved"; }
        }

        protected override bool SaveMaster()
        {
            // Code and name are trimmed after unboxing, so leading or trailing spaces are never
            // stored; remarks and location keep theirs.
            boMain.Code = BLCommon.UnboxString(txtItemCode.Text, 25).Trim();
            boMain.Name = BLCommon.UnboxString(txtItemName.Text, 150).Trim();
            boMain.Remarks = BLCommon.UnboxString(txtItemRemarks.Text, 150);
            // Every save sets Status to 1, including saves of a loaded item.
            boMain.Status = 1;
            boMain.AssetClassNumber = BLCommon.UnboxLongInt(cboAssetClass.SelectedValue);
            boMain.PhysicalLocation = BLCommon.UnboxString(txtLocation.Text, 150);
            boMain.SerialNoStart = BLCommon.UnboxLongInt(txtSerialStart.Text);
            boMain.SerialNoStop = BLCommon.UnboxLongInt(txtSerialStop.Text);
            boMain.EstimatedLife = BLCommon.UnboxLongInt(txtEstimatedLife.Text);
            boMain.SalvageValue = BLCommon.UnboxDouble(txtSalvageValue.Text);
            boMain.YearDepreciation = BLCommon.UnboxLongInt(txtYearDepreciation.Text);
            boMain.DecliningValue = BLCommon.UnboxDouble(txtDecliningValue.Text);
            // The result of the save is passed back to the caller of the hook unchanged.
            return blMain.SaveDetails(boMain);
        }

        protected override MasterTools.BOL.BOMasterBasic DeleteRecord
        {
            get { return boMain; }
        }

        protected override bool DeleteMaster()
        {
            // Deletes whatever boMain holds at the moment, which is a blank new record if nothing
            // has been found since the last NewDetails.
            return blMain.DeleteDetails(boMain);
        }

        protected override DataTable SearchTable()
        {
            return blMain.SearchDetails();
        }

        public override void FindDetails(long lngKeyNumber)
        {
            // The form is filled only when a record comes back with EditMode set; otherwise the
            // screen and boMain stay as they were.
            BOMstrAssetItem boFound = blMain.FindDetails(lngKeyNumber);
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtItemCode.Text = boMain.Code;
                txtItemName.Text = boMain.Name;
                txtItemRemarks.Text = boMain.Remarks;
                cboAssetClass.SelectedValue = (int)boMain.AssetClassNumber;    // for Mono, which matches a combo value by type
                txtLocation.Text = boMain.PhysicalLocation;
                // Numbers are shown with ToString, so after a round trip through SaveMaster they
                // are parsed back from this same text.
                txtSerialStart.Text = boMain.SerialNoStart.ToString();
                txtSerialStop.Text = boMain.SerialNoStop.ToString();
                txtEstimatedLife.Text = boMain.EstimatedLife.ToString();
                txtSalvageValue.Text = boMain.SalvageValue.ToString();
                txtYearDepreciation.Text = boMain.YearDepreciation.ToString();
                txtDecliningValue.Text = boMain.DecliningValue.ToString();
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AddTitle("ASSET ITEMS", 420);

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

            AddButtons();

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(420, 480);
            Font = new System.Drawing.Font("Calibri", 11F);
            Name = "frmAssetCreation";
            Text = "Asset Items";
            Load += frmAssetCreation_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
