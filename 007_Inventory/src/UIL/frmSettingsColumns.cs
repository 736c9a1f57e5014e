/*
 * Lets the user pick a transaction screen and a column group, lists that screen's column settings
 * in an editable grid, and saves the edited table back through BLConfigSettingsColumn. The three
 * overrides of frmSettingsSheet split the work: LoadDetails fills the two lists, ShowDetails
 * reloads the grid for the current screen and group, and SaveDetails writes the grid back.
 */
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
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
    public class frmSettingsColumns : frmSettingsSheet
    {
        BLConfigSettingsColumn blConfig = new BLConfigSettingsColumn();

        public frmSettingsColumns()
        {
            Name = "frmSettingsColumns";
            Text = "Column Settings";
            ClientSize = new System.Drawing.Size(880, 570);
            lblSeries.Text = "Columns";
            dgvSettings.AllowUserToAddRows = dgvSettings.AllowUserToDeleteRows = dgvSettings.RowHeadersVisible = false;
            UseGrid(GridColumn("ColumnNumber", "No", 50, true), GridColumn("ColumnName", "Column", 160, true), GridColumn("ColumnRemarks", "Remarks", 180, true),
                GridColumn("ValueViewCaption", "Caption", 160), GridColumn("ValueViewWidth", "Width", 70),
                GridColumn("ValueColumnFocus", "Focus (1/0)", 90), GridColumn("ValueColumnLocked", "Locked (1/0)", 90));
        }

        protected override void LoadDetails()
        {
            cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eAppScreen));
            cboSeries.DataSource = BLMaster.EnumToDataTable(typeof(eInvOptColType));
            // No screen is chosen at first, so ShowDetails has nothing to load until the user
            // picks one.
            cboTransType.SelectedIndex = -1;
            // Invoice is selected by its byte value, the same type ShowDetails unboxes.
            cboSeries.SelectedValue = (byte)eInvOptColType.Invoice;
        }

        protected override void ShowDetails()
        {
            int intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            // With no screen (value 0) or no group selected, the grid is cleared instead of
            // loaded.
            if (intTransType == 0 || cboSeries.SelectedIndex < 0)
            {
                dgvSettings.DataSource = null;
                return;
            }
            dgvSettings.DataSource = blConfig.FindDetails(intTransType, (eInvOptColType)BLCommon.UnboxByte(cboSeries.SelectedValue));
        }

        protected override void SaveDetails()
        {
            DataTable dtColumns;
            // EndEdit commits any cell still being edited, so its value reaches the DataTable
            // before the table is saved.
            dgvSettings.EndEdit();
            dtColumns = (DataTable)dgvSettings.DataSource;
            // A cleared grid gives null here and a screen with no columns gives zero rows. Either
            // way nothing is saved and focus returns to the screen list.
            if (dtColumns == null || dtColumns.Rows.Count == 0)
            {
                MessageBox.Show("No columns listed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboTransType.Focus();
                return;
            }
            if (blConfig.SaveDetails(dtColumns, BLCommon.UnboxInteger(cboTransType.SelectedValue), (eInvOptColType)BLCommon.UnboxByte(cboSeries.SelectedValue)))
            {
                MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The failure text comes from the static BLConfigSettingsColumn.objErr, not from
                // the blConfig instance.
                MessageBox.Show(BLConfigSettingsColumn.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
