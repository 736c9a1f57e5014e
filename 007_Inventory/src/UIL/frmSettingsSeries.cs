/*
 * Edits one settings row keyed by a transaction type and a series. Choosing a value in either
 * combo reloads the row through FindDetails, and ShowDetails copies boMain into the controls. Save
 * and Delete read both keys again from the combos before calling BLMstrSeriesSettings. boMain is
 * the single object shared by all handlers, so the controls show whatever was last found or
 * cleared. Errors appear in a message box instead of being thrown, and a failed save or delete
 * shows blMain.objErr.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using MasterTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Series wise settings: for one transaction type and series, the price type and which invoice
    /// fields (customer, GSTIN, phone, salesman) are required; saved through BLMstrSeriesSettings.
    /// </summary>
    public partial class frmSettingsSeries : Form
    {
        BOMstrSeriesSettings boMain = new BOMstrSeriesSettings();
        BLMstrSeriesSettings blMain = new BLMstrSeriesSettings();

        public frmSettingsSeries()
        {
            InitializeComponent();
        }

        private void frmSettingsSeries_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding a data source and the -1 resets below both raise SelectedIndexChanged,
                // so FindDetails can already run while the other combos are still being filled.
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
                cboSeries.DataSource = new BLMstrSeries().SearchDetails();
                cboPriceType.DataSource = BLMaster.EnumToDataTable(typeof(ePriceType));
                cboTransType.SelectedIndex = -1;
                cboSeries.SelectedIndex = -1;
                // Shows whatever boMain holds once both combos are left with no choice.
                ShowDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FindDetails()
        {
            try
            {
                // Both keys are read on every change of either combo, so the row shown always
                // belongs to the pair now on screen.
                boMain.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boMain.ClearDetails();
                // Nothing stored yet for the pair leaves the cleared settings on screen.
                if (boMain.TransTypeNumber != 0 && boMain.SeriesNumber != 0)
                {
                    blMain.FindSeriesSettings(boMain);
                }
                ShowDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowDetails()
        {
            cboPriceType.SelectedValue = (byte)boMain.PriceTypeNumber;
            // A price type of 0 is shown as no choice, not left on the item the combo last had.
            if (boMain.PriceTypeNumber == 0)
            {
                cboPriceType.SelectedIndex = -1;
            }
            chkClientRequired.Checked = BLCommon.CheckByteToBool(boMain.ClientRequired);
            chkGSTINRequired.Checked = BLCommon.CheckByteToBool(boMain.GSTINRequired);
            chkPhoneRequired.Checked = BLCommon.CheckByteToBool(boMain.PhoneRequired);
            chkSalesmanRequired.Checked = BLCommon.CheckByteToBool(boMain.SalesmanRequired);
            txtRemarks.Text = boMain.SettingsRemarks;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The keys are read from the combos again instead of reusing the last find, so the
                // save goes to the pair now shown.
                boMain.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boMain.PriceTypeNumber = BLCommon.UnboxInteger(cboPriceType.SelectedValue);
                // Flags are saved as byte 1 or 0, which ShowDetails turns back into ticks through
                // CheckByteToBool.
                boMain.ClientRequired = (byte)(chkClientRequired.Checked ? 1 : 0);
                boMain.GSTINRequired = (byte)(chkGSTINRequired.Checked ? 1 : 0);
                boMain.PhoneRequired = (byte)(chkPhoneRequired.Checked ? 1 : 0);
                boMain.SalesmanRequired = (byte)(chkSalesmanRequired.Checked ? 1 : 0);
                // Remarks are trimmed; the text box already limits input to 250 characters, the
                // same limit passed here.
                boMain.SettingsRemarks = BLCommon.UnboxString(txtRemarks.Text.Trim(), 250);

                if (blMain.SaveSeriesSettings(boMain))
                {
                    MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                boMain.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                // No is the default button, so pressing Enter cancels the delete.
                if (MessageBox.Show("Are you sure to delete the settings of this series?", "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                if (blMain.DeleteSeriesSettings(boMain))
                {
                    // After a delete, the controls are cleared while both combos keep their
                    // choice.
                    boMain.ClearDetails();
                    ShowDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs while Load binds and resets the combos.
            FindDetails();
        }

        private void cboSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindDetails();
        }
    }
}
