/*
 * Runs one-off maintenance updates on inventory data from a tabbed dialog, handing each update to
 * a BLServiceToolsInventory method. On load, both checked lists are filled with transaction types
 * from the eTransInventory enum, the net-rate and price-type combos are filled, and the net-rate
 * date range is set from BOGlobal's report dates. Each tab's Update button runs the operations
 * whose check boxes are ticked, asking Yes/No before each one and then showing either a success
 * text or the service object's objErr message. Operations tied to transaction types call the
 * service once per checked type; the others are called once with no type. The click handlers wrap
 * their work in try/catch, so an exception ends the current click rather than the form.
 */
using System;
using System.Windows.Forms;
using MasterTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using BasicTools.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    public partial class frmItemCostUpdation : Form
    {
        /// <summary>
        /// Builds the controls and wires their events through the designer-generated
        /// InitializeComponent, including Load and the four Update buttons; none of the handlers
        /// below run without those bindings.
        /// </summary>
        public frmItemCostUpdation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads and binds every list and combo before the user can press
        /// Update. A failure at any step skips the remaining bindings, so controls bound later may
        /// stay empty; the error is shown under the caption Load.
        /// </summary>
        private void frmStockRecalculation_Load(object sender, EventArgs e)
        {
            try
            {
                // Tab1 - Cost  
                System.Data.DataTable dt;
                // The enum table supplies NameColumn as the visible text and NumberColumn as the
                // transaction type number that is later passed to the service.
                dt = BLMaster.EnumToDataTable(typeof(eTransInventory));

                chkLstTransType.DataSource = dt;
                chkLstTransType.DisplayMember = "NameColumn";
                // The update loops read dr["NumberColumn"] straight from each checked DataRowView
                // rather than through ValueMember, so this column name must stay in step with
                // them.
                chkLstTransType.ValueMember = "NumberColumn";

                // Tab4 - NetRate
                dt = BLMaster.EnumToDataTable(typeof(eTransInventory));

                // The Net Rate tab gets its own list bound to its own call's result;
                // btnUpdateNetRate_Click reads this list and never chkLstTransType.
                chkLstTransNetRate.DataSource = dt;
                chkLstTransNetRate.DisplayMember = "NameColumn";
                chkLstTransNetRate.ValueMember = "NumberColumn";

                dt = new System.Data.DataTable();
                dt = BLMaster.EnumToDataTable(typeof(eNetRateType));

                // Only DataSource is set here because the designer already gave this combo
                // NameColumn and NumberColumn as display and value members, matching the enum
                // table.
                cboNetRateType.DataSource = dt;

                // Price
                dt = new System.Data.DataTable();
                // The rows supply PriceTypeName and PriceTypeNumber, which the designer set as
                // display and value members; UpdateInwardSalesPrice sends the selected number to
                // the service.
                dt = BLConfigPriceTypes.ListItemPriceTypes(11111);
                cboPriceType.DataSource = dt;

                // Date
                mskDateStart.Text = BOGlobal.DateReportStart.ToString("dd/MM/yyyy");
                // Both dates are written as dd/MM/yyyy to fit the ##/##/#### mask, and
                // btnUpdateNetRate_Click parses this text back into the date range.
                mskDateStop.Text = BOGlobal.DateReportStop.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the Cost tab operations for the transaction types checked in chkLstTransType. Five
        /// independent boxes are tested in a fixed order: stock master cost, stock cost to zero,
        /// stock sales price, stock sales price to zero, then transaction master cost. Each has its
        /// own confirmation, so ticking several runs several updates in turn, and ticking none
        /// shows nothing.
        /// </summary>
        private void btnUpdateCost_Click(object sender, EventArgs e)
        {
            bool tBool = false;
            int pTransTypeNumber = 0;
            // One service instance serves every operation in this click, and the objErr shown on
            // failure is read from it after each loop.
            BLServiceToolsInventory objBLService = new BLServiceToolsInventory();

            try
            {
                // Validate
                if (chkLstTransType.CheckedItems.Count == 0)
                {
                    // At least one transaction type must be checked; otherwise the method returns
                    // before any confirmation or service call.
                    MessageBox.Show("No transactions selected", "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // ----------------------
                // Update ItemStock Cost
                // ----------------------
                if (chkUpdateStockCost.Checked)
                {
                    // Declining a confirmation skips only this operation; the later check boxes
                    // are still tested.
                    if (MessageBox.Show("Are you sure to update master cost in item stock?", "UpdateUnit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;

                        // Run for all checked transactions
                        foreach (System.Data.DataRowView dr in chkLstTransType.CheckedItems)
                        {
                            pTransTypeNumber = dr["NumberColumn"].UnboxInteger();
                            // The service is called once per checked type and tBool is overwritten
                            // each time, so the message below depends only on the last call.
                            // Example: with types A, B and C checked, A failing and C succeeding
                            // gives the success message.
                            tBool = objBLService.Update_ItemStock_MasterCost(pTransTypeNumber);
                        }

                        // Display success
                        if (tBool == true)
                        {
                            MessageBox.Show("Cost updated successfully", "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Display error
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // ----------------------
                // Update ItemStock Cost - Zero
                // ----------------------
                if (chkUpdateStockCostZero.Checked)
                {
                    // Runs after the master-cost block, so with both boxes ticked and confirmed
                    // the order is fixed: master cost is written first, then the zero update.
                    if (MessageBox.Show("Are you sure to update item stock cost to zero?", "Update Cost Zero", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;

                        // Run for all checked transactions
                        foreach (System.Data.DataRowView dr in chkLstTransType.CheckedItems)
                        {
                            pTransTypeNumber = dr["NumberColumn"].UnboxInteger();
                            tBool = objBLService.Update_ItemStock_Cost_Zero(pTransTypeNumber);
                        }

                        // Display success
                        if (tBool == true)
                        {
                            MessageBox.Show("Cost to Zero updated successfully", "UpdateCostZero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Display error
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateCostZero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // ----------------------
                // Update ItemStock Sales Price
                // ----------------------
                if (chkUpdateStockPrice.Checked)
                {
                    if (MessageBox.Show("Are you sure to update master retail sales price in item stock?", "Update Sales Price", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;

                        // Run for all checked transactions
                        foreach (System.Data.DataRowView dr in chkLstTransType.CheckedItems)
                        {
                            pTransTypeNumber = dr["NumberColumn"].UnboxInteger();
                            // Same per-type loop as the cost blocks; the zero variant below runs
                            // after this one when both boxes are ticked.
                            tBool = objBLService.Update_ItemStock_SalesPrice(pTransTypeNumber);
                        }

                        // Display success
                        if (tBool == true)
                        {
                            MessageBox.Show("Retail sales price updated successfully", "UpdateSalesPrice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Display error
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateSalesPrice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // ----------------------
                // Update ItemStock Sales Price to Zero
                // ----------------------
                if (chkUpdateStockPriceZero.Checked)
                {
                    if (MessageBox.Show("Are you sure to update item stock sales price to zero?", "Update Price Zero", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;

                        // Run for all checked transactions
                        foreach (System.Data.DataRowView dr in chkLstTransType.CheckedItems)
                        {
                            pTransTypeNumber = dr["NumberColumn"].UnboxInteger();
                            tBool = objBLService.Update_ItemStock_SalesPrice_Zero(pTransTypeNumber);
                        }

                        // Display success
                        if (tBool == true)
                        {
                            MessageBox.Show("Price to Zero updated successfully", "UpdatePriceZero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Display error
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdatePriceZero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // ----------------------
                // Update Transaction Cost
                // ----------------------
                if (chkUpdateTransCost.Checked)
                {
                    if (MessageBox.Show("Are you sure to update master cost in selected transactions?", "UpdateCost", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;

                        // Run for all checked transactions
                        foreach (System.Data.DataRowView dr in chkLstTransType.CheckedItems)
                        {
                            pTransTypeNumber = dr["NumberColumn"].UnboxInteger();
                            // Unlike the four item stock blocks above, this updates the selected
                            // transactions themselves, as the confirmation text says.
                            tBool = objBLService.Update_Transaction_MasterCost(pTransTypeNumber);
                        }

                        // Display success
                        if (tBool == true)
                        {
                            MessageBox.Show("Cost updated successfully", "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Display error
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any block stops the remaining ticked operations; blocks that
                // already ran have already called the service.
                MessageBox.Show(ex.Message, "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the Others tab operations, each called once with no transaction type, in this
        /// order: item stock unit, item master purchase cost, item master MRP, batch supplier from
        /// GRN, batch supplier from purchase, item master supplier. Each ticked box is confirmed on
        /// its own and reports its own result; nothing checks that any box is ticked.
        /// </summary>
        private void btnUpdateOthers_Click(object sender, EventArgs e)
        {
            bool tBool = false;
            BLServiceToolsInventory objBLService = new BLServiceToolsInventory();

            try
            {
                // Update ItemStock Unit
                if (chkUpdateUnit.Checked)
                {
                    if (MessageBox.Show("Are you sure to update unit in stock?", "UpdateUnit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = objBLService.Update_ItemStock_UnitNumber();

                        if (tBool == true)
                        {
                            MessageBox.Show("Unit updated successfully", "UpdateUnit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateUnit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Update MasterCost
                if (chkUpdateMasterCost.Checked)
                {
                    // Each later block sets tBool to false and then overwrites it with its own
                    // call, so its message never depends on an earlier block.
                    if (MessageBox.Show("Are you sure to update last purchase cost in item master?", "UpdateMasterCost", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;
                        tBool = objBLService.Update_ItemMaster_PurchaseCost();

                        if (tBool == true)
                        {
                            MessageBox.Show("Cost updated successfully", "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Update Max Retail Price
                if (chkUpdateMRPPurchase.Checked)
                {
                    if (MessageBox.Show("Are you sure to update last MRP in item master from purchase?", "UpdateMRPPurchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;
                        tBool = objBLService.Update_ItemMaster_MaxRetailPrice();

                        if (tBool == true)
                        {
                            MessageBox.Show("Max Retail Price updated successfully", "UpdateMRPPurchase", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateMRPPurchase", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Update Supplier in Batch master from GRN
                if (chkUpdateBatchSupplier.Checked)
                {
                    if (MessageBox.Show("Are you sure to update supplier\nfrom GRN in item batch master?", "Update Batch Supplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;
                        tBool = objBLService.Update_GRN_Supplier_ItemBatchMaster();

                        if (tBool == true)
                        {
                            MessageBox.Show("GRN batch supplier updated successfully", "Update Batch Supplier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "Update Batch Supplier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Update Supplier in Batch master from Purchase
                if (chkUpdateBatchSupplierPurchase.Checked)
                {
                    if (MessageBox.Show("Are you sure to update supplier\nfrom Purchase in item batch master?", "Update Batch Supplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;
                        tBool = objBLService.Update_Purchase_Supplier_ItemBatchMaster();

                        if (tBool == true)
                        {
                            MessageBox.Show("Purchase batch supplier updated successfully", "Update Batch Supplier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "Update Batch Supplier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Update Supplier in item master from Purchase
                if (chkUpdateItemSupplier.Checked)
                {
                    if (MessageBox.Show("Are you sure to update supplier in item master form last purchase?", "UpdateSupplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tBool = false;
                        tBool = objBLService.Update_ItemMaster_Purchase_Supplier();

                        if (tBool == true)
                        {
                            MessageBox.Show("Supplier updated successfully", "UpdateSupplier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateSupplier", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateOthers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the form; an exception raised while closing is shown rather than propagated.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Close form
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs at most one Price tab operation: the inward sales price update when its box is
        /// ticked, otherwise the unit-and-batch rate update. With both boxes ticked only the inward
        /// price update runs; with neither, nothing happens and no message is shown.
        /// </summary>
        private void btnUpdatePrice_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkUpdateInwardPrice.Checked == true)
                {
                    UpdateInwardSalesPrice();
                }
                else if (chkUpdateUnitBatchRate.Checked == true)
                {
                    UpdateUnitBatchItemRate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks that a price type is chosen, asks for confirmation, then sends that type's number
        /// to the service and reports the result.
        /// </summary>
        private void UpdateInwardSalesPrice()
        {
            bool tBool = false;
            int tPriceTypeNumber = 0;
            BLServiceToolsInventory objBLService = new BLServiceToolsInventory();

            try
            {
                // Validate
                if (cboPriceType.SelectedIndex < 0)
                {
                    // SelectedIndex is -1 when nothing is chosen; focus moves to the combo so the
                    // user can pick one, and no service call is made.
                    MessageBox.Show("Please select a price type to update", "UpdateSalesPrice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboPriceType.Focus();
                    return;
                }

                if (MessageBox.Show("Are you sure to update last inward sales price in item master?", "UpdateSalesPrice", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tBool = false;
                    // SelectedValue is the PriceTypeNumber of the chosen row, following the
                    // designer's ValueMember.
                    tPriceTypeNumber = cboPriceType.SelectedValue.UnboxInteger();
                    tBool = objBLService.Update_Inward_SalesPrice(tPriceTypeNumber);

                    if (tBool == true)
                    {
                        MessageBox.Show("Inward Sales Price updated successfully", "UpdateSalesPrice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateSalesPrice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdatePrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void chkUpdateInwardPrice_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Updates the sales net rate in item stock for each transaction type checked on the Net
        /// Rate tab, using the date range typed in the two masked boxes and the net-rate type
        /// chosen in the combo. One BOInventoryTools object carries the shared dates and the
        /// current type number into every service call.
        /// </summary>
        private void btnUpdateNetRate_Click(object sender, EventArgs e)
        {
            int tNetRateType = 0;
            bool tBool = false;
            BOInventoryTools InvTools = new BOInventoryTools();
            BLServiceToolsInventory objBLService = new BLServiceToolsInventory();

            try
            {
                // Validate
                if (chkLstTransNetRate.CheckedItems.Count == 0)
                {
                    // Without a checked type the method returns before any confirmation, before
                    // the wait cursor is set.
                    MessageBox.Show("No transactions selected", "UpdateCost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // ----------------------
                // Update ItemStock NetRate
                // ----------------------
                if (MessageBox.Show("Are you sure to update SalesNetRate\nIn ItemStock from selected transactions?", "Update SalesNetRate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Get values
                    tBool = false;
                    // Read once before the loop, so every checked transaction type uses the same
                    // net-rate type.
                    tNetRateType = cboNetRateType.SelectedValue.UnboxInteger();

                    // The dates are parsed once from the dd/MM/yyyy text and stay the same for
                    // every call in the loop.
                    InvTools.TransDateStart = mskDateStart.Text.UnboxDateString();
                    InvTools.TransDateStop = mskDateStop.Text.UnboxDateString();

                    // The wait cursor stays until the finally block restores the default, whether
                    // the loop finishes or throws.
                    Cursor.Current = Cursors.WaitCursor;

                    // Run for all checked transactions
                    foreach (System.Data.DataRowView dr in chkLstTransNetRate.CheckedItems)
                    {
                        // Only TransTypeNumber changes between passes; the same InvTools object,
                        // still holding the dates, is passed each time.
                        InvTools.TransTypeNumber = dr["NumberColumn"].UnboxInteger();

                        // tBool keeps only this call's result, so the message after the loop
                        // reports the last checked type.
                        tBool = objBLService.Update_ItemStock_SalesNetRate(InvTools, tNetRateType);
                    }

                    // Display success
                    if (tBool == true)
                    {
                        MessageBox.Show("SalesNetRate updated successfully", "Update SalesNetRate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Display error
                    else
                    {
                        MessageBox.Show(objBLService.objErr.ErrorMessage, "Update SalesNetRate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateOthers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit path, including the early return and a declined confirmation,
                // where the wait cursor was never set.
                Cursor.Current = Cursors.Default;
            }
        }

        private void chkUpdateUnitBatchRate_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Confirms and runs one unit-and-batch item-rate update that takes no price type or
        /// transaction type; it is reached only from btnUpdatePrice_Click when the inward price box
        /// is not ticked.
        /// </summary>
        private void UpdateUnitBatchItemRate()
        {
            bool tBool = false;
            BLServiceToolsInventory objBLService = new BLServiceToolsInventory();

            try
            {
                if (MessageBox.Show("Are you sure to update Unit and Batch in item rate?", "UpdateItemRates", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A true result shows the success text; false shows the service's objErr
                    // message instead.
                    tBool = objBLService.Update_UnitBatch_ItemRate();

                    if (tBool == true)
                    {
                        MessageBox.Show("Item rate updated successfully", "UpdateItemRates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(objBLService.objErr.ErrorMessage, "UpdateItemRates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateItemRates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
