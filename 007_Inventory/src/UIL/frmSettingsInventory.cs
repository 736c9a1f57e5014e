using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Inventory settings: every option of one transaction screen (the BOInventoryOptions held in
    /// OptionInventory) on a property grid; Save writes all its option rows through
    /// BLConfigOptionInventory.
    /// </summary>
    public class frmSettingsInventory : frmSettingsSheet
    {
        BLConfigOptionInventory blConfig = new BLConfigOptionInventory();

        public frmSettingsInventory()
        {
            Name = "frmSettingsInventory";
            Text = "Inventory Settings";
            HideSeries();
        }

        protected override void LoadDetails()
        {
            cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eAppScreen));
            cboTransType.SelectedIndex = -1;
        }

        protected override void ShowDetails()
        {
            int intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            // The grid edits the options in use, so a change applies to the next window opened.
            pgdSettings.SelectedObject = intTransType == 0 ? null : blConfig.GetOptionObject(intTransType);
        }

        protected override void SaveDetails()
        {
            int intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            if (intTransType == 0)
            {
                MessageBox.Show("Please select the Transaction Type", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboTransType.Focus();
                return;
            }
            if (blConfig.SaveDetails(intTransType, (byte)eInvOptType.All))
            {
                MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(BLConfigOptionInventory.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
