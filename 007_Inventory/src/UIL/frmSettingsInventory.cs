using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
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
    public partial class frmSettingsInventory : Form
    {
        BLConfigOptionInventory blConfig = new BLConfigOptionInventory();

        public frmSettingsInventory()
        {
            InitializeComponent();
        }

        private void frmSettingsInventory_Load(object sender, EventArgs e)
        {
            try
            {
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eAppScreen));
                cboTransType.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intTransType = 0;
            try
            {
                intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                // The grid edits the options in use, so a change applies to the next window opened.
                pgdOptions.SelectedObject = intTransType == 0 ? null : blConfig.GetOptionObject(intTransType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int intTransType = 0;
            try
            {
                intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
