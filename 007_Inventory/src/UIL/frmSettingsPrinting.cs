using System;
using System.Data;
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
    /// Print settings of one transaction type and series (printer, copies, header and footer
    /// texts, paper sizes, what the invoice prints), edited on a property grid and saved as the
    /// numbered setting rows of BLConfigSettingsPrint.
    /// </summary>
    public class frmSettingsPrinting : frmSettingsSheet
    {
        BOSettingsPrinting boSetting = new BOSettingsPrinting();
        BLConfigSettingsPrint blSetting = new BLConfigSettingsPrint();

        public frmSettingsPrinting()
        {
            Name = "frmSettingsPrinting";
            Text = "Print Settings";
        }

        protected override void LoadDetails()
        {
            DataTable dtSeries;
            DataRow drSeries;
            cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
            // Series 0 holds the settings of the whole transaction, which the entry screens
            // read; a series of its own overrides them.
            dtSeries = new BLMstrSeries().SearchDetails();
            drSeries = dtSeries.NewRow();
            drSeries["NumberColumn"] = 0;
            drSeries["NameColumn"] = "All series";
            dtSeries.Rows.InsertAt(drSeries, 0);
            cboSeries.DataSource = dtSeries;
            cboTransType.SelectedIndex = -1;
            cboSeries.SelectedIndex = 0;
        }

        protected override void ShowDetails()
        {
            int intTransType = 0;
            int intSeries = 0;
            try
            {
                intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                intSeries = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                pgdSettings.SelectedObject = null;
                if (intTransType != 0)
                {
                    boSetting = blSetting.FindDetails(intTransType, intSeries);
                    if (boSetting == null)
                    {
                        MessageBox.Show(BLConfigSettingsPrint.objErr.ErrorMessage, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    boSetting.TransTypeNumber = intTransType;
                    boSetting.SeriesNumber = intSeries;
                    pgdSettings.SelectedObject = boSetting;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void SaveDetails()
        {
            if (pgdSettings.SelectedObject == null)
            {
                MessageBox.Show("Please select the Transaction Type", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboTransType.Focus();
                return;
            }
            // The settings are kept under the transaction and series chosen above.
            boSetting.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            boSetting.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
            if (blSetting.SaveDetails(boSetting))
            {
                MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(BLConfigSettingsPrint.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
