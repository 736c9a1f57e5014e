/*
 * Lets the user pick an item, lists its codes with one unit per code in a grid, and writes the
 * whole grid back in one call. Load binds the item list, and a committed selection runs
 * ShowItemCodes, which rebuilds the unit column's choices and then the rows. Save gathers every
 * filled row into one BOItemCodeMultiple and, on success, reloads through ShowItemCodes. An item
 * number of 0 from the combo means nothing is chosen and stops both paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmMultipleItemCode
     * Description		: Keeps the extra codes of one item (MstrItemCodes, code type 6), each with the
     *                    unit it sells in; the list is loaded for the chosen item and saved whole.
     */
    public partial class frmMultipleItemCode : Form
    {
        /// <summary>
        /// Shared by the load path through FindDetails and the save path through SaveDetails; a
        /// failed save's message is read from the static BLItemCodeMultiple.objErr rather than from
        /// this instance.
        /// </summary>
        private BLItemCodeMultiple blCodes = new BLItemCodeMultiple();

        public frmMultipleItemCode()
        {
            InitializeComponent();
        }

        private void frmMultipleItemCode_Load(object sender, EventArgs e)
        {
            try
            {
                cboItem.DisplayMember = "NameColumn";
                cboItem.ValueMember = "NumberColumn";
                cboItem.DataSource = new BLMstrItems().SearchDetails();
                // Clearing the selection leaves the grid empty at start, because
                // SelectionChangeCommitted fires only on a user's choice and not on this
                // assignment.
                cboItem.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboItem_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowItemCodes();
        }

        /// <summary>
        /// Fills the unit list and the codes of the chosen item; a code row with no unit keeps 0.
        /// </summary>
        private void ShowItemCodes()
        {
            long lngItemNumber = 0;
            DataTable dtCodes;
            DataTable dtUnits = new DataTable();
            try
            {
                // The rows are cleared before the zero check, so a blank selection still leaves an
                // empty grid.
                dgvCodes.Rows.Clear();
                lngItemNumber = BLCommon.UnboxLongInt(cboItem.SelectedValue);
                if (lngItemNumber == 0)
                {
                    return;
                }
                dgvcUnit.DisplayMember = "NameColumn";
                dgvcUnit.ValueMember = "NumberColumn";
                // The unit numbers are kept as int, the type the code rows are given below.
                dtUnits.Columns.Add("NumberColumn", typeof(int));
                dtUnits.Columns.Add("NameColumn", typeof(string));
                // Each unit row is copied into the typed table so that a cell's value and the
                // column's ValueMember match; a combo cell holding a number missing from this list
                // makes the grid raise DataError.
                foreach (DataRow drUnit in new BLMstrItemCodes().ItemUnitsList(lngItemNumber, true).Rows)
                {
                    dtUnits.Rows.Add(BLCommon.UnboxInteger(drUnit["NumberColumn"]), BLCommon.UnboxString(drUnit["NameColumn"], 250));
                }
                dgvcUnit.DataSource = dtUnits;
                dtCodes = blCodes.FindDetails(lngItemNumber);
                if (dtCodes != null)
                {
                    foreach (DataRow drCode in dtCodes.Rows)
                    {
                        // Values go in column order: code, unit number, then the hidden batch
                        // number, which rides along so that saving writes it back unchanged. A
                        // null table adds no rows.
                        dgvCodes.Rows.Add(BLCommon.UnboxString(drCode["ItemCode"], 250), BLCommon.UnboxInteger(drCode["NumberColumn"]), BLCommon.UnboxLongInt(drCode["BatchNumber"]));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowItemCodes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            long lngItemNumber = 0;
            BOItemCodeMultiple boCodes = new BOItemCodeMultiple();
            try
            {
                lngItemNumber = BLCommon.UnboxLongInt(cboItem.SelectedValue);
                if (lngItemNumber == 0)
                {
                    MessageBox.Show("Please select an item", "Multiple Item Code", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                boCodes.MultipleCode = new List<BOItemCodeMaster>();
                foreach (DataGridViewRow dgvRow in dgvCodes.Rows)
                {
                    // The grid's blank entry row would otherwise be sent as an empty code with
                    // unit 0.
                    if (dgvRow.IsNewRow)
                    {
                        continue;
                    }
                    boCodes.MultipleCode.Add(new BOItemCodeMaster()
                    {
                        ItemNumber = lngItemNumber,
                        ItemCode = BLCommon.UnboxString(dgvRow.Cells["dgvcItemCode"].Value, 250),
                        UnitNumber = BLCommon.UnboxInteger(dgvRow.Cells["dgvcUnit"].Value),
                        BatchNumber = BLCommon.UnboxLongInt(dgvRow.Cells["dgvcBatchNumber"].Value)
                    });
                }
                // With every row deleted, the save stops here, so this form cannot clear all of an
                // item's codes.
                if (boCodes.MultipleCode.Count == 0)
                {
                    MessageBox.Show("Please enter the item codes", "Multiple Item Code", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (blCodes.SaveDetails(boCodes))
                {
                    MessageBox.Show("Item codes saved", "Multiple Item Code", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloading shows the rows as the store now holds them.
                    ShowItemCodes();
                }
                else
                {
                    MessageBox.Show(BLItemCodeMultiple.objErr.ErrorMessage, "Multiple Item Code", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
