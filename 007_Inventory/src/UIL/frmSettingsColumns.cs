using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Column settings: caption, width, focus and lock of the invoice, item and service grid
    /// columns of one transaction screen, read and saved through BLConfigSettingsColumn. The
    /// screens read them again when they open.
    /// </summary>
    public partial class frmSettingsColumns : Form
    {
        BLConfigSettingsColumn blConfig = new BLConfigSettingsColumn();

        public frmSettingsColumns()
        {
            InitializeComponent();
        }

        private void frmSettingsColumns_Load(object sender, EventArgs e)
        {
            try
            {
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eAppScreen));
                cboColumnType.DataSource = BLMaster.EnumToDataTable(typeof(eInvOptColType));
                cboTransType.SelectedIndex = -1;
                cboColumnType.SelectedValue = (byte)eInvOptColType.Invoice;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowDetails()
        {
            int intTransType = 0;
            try
            {
                intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                if (intTransType == 0 || cboColumnType.SelectedIndex < 0)
                {
                    dgvColumns.DataSource = null;
                    return;
                }
                dgvColumns.DataSource = blConfig.FindDetails(intTransType, (eInvOptColType)BLCommon.UnboxByte(cboColumnType.SelectedValue));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable dtColumns;
            try
            {
                dgvColumns.EndEdit();
                dtColumns = (DataTable)dgvColumns.DataSource;
                if (dtColumns == null || dtColumns.Rows.Count == 0)
                {
                    MessageBox.Show("No columns listed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus();
                    return;
                }
                if (blConfig.SaveDetails(dtColumns, BLCommon.UnboxInteger(cboTransType.SelectedValue), (eInvOptColType)BLCommon.UnboxByte(cboColumnType.SelectedValue)))
                {
                    MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(BLConfigSettingsColumn.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void cboTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void cboColumnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetails();
        }
    }
}
