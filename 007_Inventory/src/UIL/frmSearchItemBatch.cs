/*
 * Shows the rows of DataItemBatch in a grid and lets the user pick one batch, copying that row's
 * values into the caller-supplied ItemBasic object. The caller sets DataItemBatch and ItemBasic
 * before showing the form, then reads ItemBasic after it closes. The OK button, a double-click on
 * a data row and the Enter key in the grid all go through SelectItemBatch. That method fills
 * ItemBasic, may ask for a unit through EAL.EAInventory.SearchItemUnits, and closes the form,
 * while Close leaves ItemBasic untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;

using MyLibrary = BasicTools.BLL.BLCommon;

namespace Inventory.UIL
{
    public partial class frmSearchItemBatch : Form
    {
        /// <summary>
        /// Filled by SelectItemBatch and must be set before a selection, or the copy throws and
        /// only an error message appears.
        /// </summary>
        public BOL.BOMstrItemBatch ItemBasic;

        public frmSearchItemBatch()
        {
            InitializeComponent();
        }
        /// <summary>
        ///   * Function    : To Assign Data Rows To Gid
        /// </summary>
        public DataTable DataItemBatch { get; set; }
        /// <summary>
        /// Binds the grid to the caller's table. If DataItemBatch is not set, the Rows access
        /// throws and the error is shown in a message box.
        /// </summary>
        private void frmSearchItemUnits_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before DataSource so binding adds no column per table field, leaving only
                // the designer columns, each bound by its DataPropertyName, with hidden ones still
                // holding values.
                dgvItemBatch.AutoGenerateColumns = false;
                dgvItemBatch.DataSource = DataItemBatch;
                // The title names only the first row's item, and with no rows the designer title
                // stays.
                if (DataItemBatch.Rows.Count > 0)
                {
                    lblTitle.Text = "Select Item Batch (Item: " + DataItemBatch.Rows[0]["ItemName"].ToString() + ")";
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SelectItemBatch();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so Escape reaches this too and closes
            // without changing ItemBasic.
            this.Close();
        }
        private void dgvItemUnits_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index is the column header, which must not count as a selection.
                if (e.RowIndex < 0) return;
                SelectItemBatch();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "DGV: CellDoubleClick", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void SelectItemBatch()
        {
            try
            {
                // MultiSelect is off and whole rows select, so this is 0 or 1, and it is 0 when
                // the grid has no rows or nothing selected.
                if (dgvItemBatch.SelectedRows.Count == 1)
                {
                    // Cells are looked up by column Name, not DataPropertyName, so renaming a
                    // designer column breaks these lookups.
                    ItemBasic.BatchNumber = MyLibrary.UnboxLongInt(dgvItemBatch.SelectedRows[0].Cells["dgvcBatchNumber"].Value);
                    ItemBasic.BatchCode = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcBatchCode"].Value, 250);
                    ItemBasic.ItemNumber = MyLibrary.UnboxLongInt(dgvItemBatch.SelectedRows[0].Cells["dgvcItemNumber"].Value);
                    ItemBasic.ItemCode = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcItemCode"].Value, 250);
                    ItemBasic.ItemName = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcItemName"].Value, 250);
                    ItemBasic.BatchName = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcBatchName"].Value, 250);
                    ItemBasic.BatchStatus = MyLibrary.UnboxByte(dgvItemBatch.SelectedRows[0].Cells["dgvcBatchStatus"].Value);
                    ItemBasic.BatchRemarks = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcBatchRemarks"].Value, 250);
                    ItemBasic.CurrentStock = MyLibrary.UnboxDouble(dgvItemBatch.SelectedRows[0].Cells["dgvcBatchStock"].Value);
                    ItemBasic.ExpiryDateInfo = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcExpiryDate"].Value, 250);
                    ItemBasic.ItemExpiryDate = MyLibrary.UnboxString(dgvItemBatch.SelectedRows[0].Cells["dgvcItemExpiryDate"].Value, 250);
                    ItemBasic.PriceGroupNumber = MyLibrary.UnboxInteger(dgvItemBatch.SelectedRows[0].Cells["dgvcPriceGroup"].Value);
                    ItemBasic.LedgerNumberSupplier = MyLibrary.UnboxInteger(dgvItemBatch.SelectedRows[0].Cells["dgvcLedgerNumber"].Value);
                    // When several units per item are enabled and no unit is set yet, the user
                    // picks one in a further dialog before this form closes.
                    if (BOL.BOGeneralOption.MultipleUnits && ItemBasic.UnitNumber == 0)
                    {
                        ItemBasic.UnitNumber = EAL.EAInventory.SearchItemUnits(ItemBasic);
                    }
                    // A closed dialog stays usable after it returns (a hidden one leaves Mono's
                    // other windows disabled).
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Please select one row", "Accept", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "SelectItemBatch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void dgvItemBatch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter selects the current row just as the OK button does.
                if (e.KeyCode == Keys.Enter)
                {
                    SelectItemBatch();
                    return;
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "DGV KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
