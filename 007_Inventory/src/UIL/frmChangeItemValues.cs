/*
 * Lets the user list items, edit four price columns in the grid and save only the rows that
 * changed. The Load handler fills the two combo boxes. Picking a group type sets which master the
 * group-element box looks up. SearchDetails passes the listing mode, group type and chosen element
 * to blMain to fill the grid. Editing a cell flags its row through the hidden UpdateValues column,
 * and SaveDetails sends only the flagged rows, one by one, through the same blMain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Changes the MRP, retail price, cost and sales expense of many items at once: lists the
    /// items (all, of a group, or not of a group) through BLMstrItemDetails.ListChangeItemValues,
    /// and saves the edited rows through SaveChangeItemValues, which keeps the old prices in
    /// RecycleItemPrice. EAInventory.ChangeItemValues opens it as an MDI child.
    /// </summary>
    public partial class frmChangeItemValues : Form, BasicTools.BLL.IWinChildMaster
    {
        /// <summary>
        /// Both the listing and the saving go through this one instance.
        /// </summary>
        private BLMstrItemDetails blMain = new BLMstrItemDetails();

        public frmChangeItemValues()
        {
            InitializeComponent();
        }

        private void frmChangeItemValues_Load(object sender, EventArgs e)
        {
            DataTable dtListing = new DataTable();
            try
            {
                // Listing modes as ListChangeItemValues reads them: 0 all, 1 grouped, 2 not grouped.
                dtListing.Columns.Add("NumberColumn", typeof(byte));
                dtListing.Columns.Add("NameColumn", typeof(string));
                dtListing.Rows.Add((byte)0, "List All Items");
                dtListing.Rows.Add((byte)1, "List Grouped Items");
                dtListing.Rows.Add((byte)2, "List Non Grouped Items");
                cboListing.DataSource = dtListing;
                // The selected group type is used twice: by the switch in
                // cboGroupType_SelectedIndexChanged and as the second argument of
                // ListChangeItemValues.
                cboGroupType.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(eGroupType));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The box is cleared before its master changes, so an element number chosen under the
            // old group type is never sent with the new one.
            txtGroupElement.Clear();
            switch (BLCommon.UnboxInteger(cboGroupType.SelectedValue))
            {
                case (int)eGroupType.ItemGroup:
                    txtGroupElement.MasterBasic = new BOMstrItemGroups();
                    break;
                case (int)eGroupType.Category:
                    txtGroupElement.MasterBasic = new BOMstrCategory();
                    break;
                case (int)eGroupType.Supplier:
                    txtGroupElement.MasterBasic = new Accounts.BOL.BOMstrLedger();
                    break;
                case (int)eGroupType.HSNCode:
                    txtGroupElement.MasterBasic = new GeneralTools.BOL.BOMstrHSNCode();
                    break;
                case (int)eGroupType.Manufacture:
                    txtGroupElement.MasterBasic = new BOMstrManufacture();
                    break;
                case (int)eGroupType.PriceGroup:
                    txtGroupElement.MasterBasic = new BOMstrPriceGroup();
                    break;
                case (int)eGroupType.Series:
                    txtGroupElement.MasterBasic = new GeneralTools.BOL.BOMstrSeries();
                    break;
                default:
                    // For a group type with no case here, the box gets no master.
                    txtGroupElement.MasterBasic = null;
                    break;
            }
        }

        public void NewDetails()
        {
            // Clearing the source also drops any edits not yet saved.
            dgvItems.DataSource = null;
        }

        public void SearchDetails()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dgvItems.DataSource = blMain.ListChangeItemValues(BLCommon.UnboxByte(cboListing.SelectedValue),
                    BLCommon.UnboxInteger(cboGroupType.SelectedValue), txtGroupElement.NumberColumn);
                foreach (DataGridViewColumn dgcColumn in dgvItems.Columns)
                {
                    // Only the four values are edited; the rest identify the item.
                    dgcColumn.ReadOnly = !(dgcColumn.Name == "MaxRetailPrice" || dgcColumn.Name == "RetailSalesPrice"
                        || dgcColumn.Name == "ItemCostPrice" || dgcColumn.Name == "SalesExpense");
                    // The hidden columns stay in the bound table because SaveDetails reads the
                    // item key, the unit and the change flag from them.
                    dgcColumn.Visible = !(dgcColumn.Name == "UpdateValues" || dgcColumn.Name == "ItemNumber" || dgcColumn.Name == "UnitNumberBasic");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void dgvItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row. The name check matters because setting the flag
            // below raises this event again on UpdateValues, and the check ends that second call.
            if (e.RowIndex >= 0 && dgvItems.Columns[e.ColumnIndex].Name != "UpdateValues")
            {
                dgvItems["UpdateValues", e.RowIndex].Value = 1;
            }
        }

        public void SaveDetails()
        {
            BOMstrItemDetails boItem;
            int intSaved = 0;
            try
            {
                if (dgvItems.DataSource == null) return;
                // EndEdit commits the cell still being edited. Without it, that last change would
                // not reach the row or set its flag, and it would be skipped.
                dgvItems.EndEdit();
                Cursor.Current = Cursors.WaitCursor;
                // This assumes ListChangeItemValues returned a DataTable. Rows are read from the
                // table, so the grid's sort order does not matter here.
                foreach (DataRow drItem in ((DataTable)dgvItems.DataSource).Rows)
                {
                    if (BLCommon.UnboxInteger(drItem["UpdateValues"]) != 1) continue;

                    boItem = new BOMstrItemDetails();
                    boItem.ItemNumber = BLCommon.UnboxLongInt(drItem["ItemNumber"]);
                    boItem.UnitNumber = BLCommon.UnboxInteger(drItem["UnitNumberBasic"]);
                    // Prices are saved for batch 0 only.
                    boItem.BatchNumber = 0;
                    boItem.MaxRetailPrice = BLCommon.UnboxDouble(drItem["MaxRetailPrice"]);
                    boItem.RetailSalesPrice = BLCommon.UnboxDouble(drItem["RetailSalesPrice"]);
                    boItem.ItemCostPrice = BLCommon.UnboxDouble(drItem["ItemCostPrice"]);
                    boItem.SalesExpense = BLCommon.UnboxDouble(drItem["SalesExpense"]);
                    if (!blMain.SaveChangeItemValues(boItem))
                    {
                        MessageBox.Show(BLCommon.UnboxString(drItem["ItemName"], 250) + ": " + MasterTools.BLL.BLMaster.objErr.ErrorMessage,
                            "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Saving stops at the first failure, and the count message is not shown.
                        // For example, with three flagged rows where the second fails, the first
                        // row is saved and unflagged, the third is never tried, and pressing Save
                        // again sends only the second and third rows.
                        return;
                    }
                    // The flag is cleared once the row is saved, so a later Save does not send it
                    // again.
                    drItem["UpdateValues"] = 0;
                    intSaved++;
                }
                MessageBox.Show(intSaved + " items changed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void DeleteDetails()
        {
        }

        private void btnShow_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
