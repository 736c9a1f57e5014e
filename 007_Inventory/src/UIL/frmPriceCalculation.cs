/*
 * Lets a user load the items of a chosen group, see each sales price beside its markup percentage
 * on cost, edit either side and save the changed rows. ShowDetails fills the shared dtItemList
 * from BLMstrItemPrice and derives the percentage columns; the grid binds to that table, so later
 * steps read grid row i and table row i as the same item. Each cell edit, or an F9 fill over a
 * selected range, flags the row for update, recomputes the paired price or rate through
 * BLMstrPriceGroup and checks the row through BLMstrItems. SaveDetails then writes only the
 * flagged rows, one call per row, and marks failed rows with error text. The Load handler must run
 * first, since it sets the calculation mode, the group list and the column captions, visibility
 * and colours.
 */
using BasicTools.BLL;
using GeneralTools.BLL;
using System;
using Inventory.BOL;
using Inventory.BLL;
using BLGeneral = Inventory.BLL.BLGeneral;
using MasterTools.BLL;
using System.Data;
using System.Windows.Forms;

namespace Inventory.UIL
{
    public partial class frmPriceCalculation : Form, BasicTools.BLL.IWinChildReportTransaction
    {
        /// <summary>
        /// Only builds the designer controls; no data is loaded until the Load event and
        /// ShowDetails, so the grid starts with no rows.
        /// </summary>
        public frmPriceCalculation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the rows from the last ShowDetails and is the grid's data source. PriceCalculation
        /// reads cost and MRP from it by grid row index, so it must stay the same table the grid
        /// shows. Before the first ShowDetails it is an empty table with no columns.
        /// </summary>
        DataTable dtItemList = new DataTable();

        /// <summary>
        /// Wired in the designer as the form's Load handler. It fills both combos, then fits the
        /// price columns to the configured price types. An exception skips the rest of the setup
        /// and is only shown in a message box.
        /// </summary>
        private void frmPriceModification_Load(object sender, EventArgs e)
        {
            try
            {
                cboCalculation.DataSource = BLGeneral.ListPriceCalculation();
                // Mode 1 is preselected here, and PriceCalculation also falls back to mode 1 when
                // the combo yields 0.
                cboCalculation.SelectedValue = 1;

                // The enum is turned into a table that must supply the NameColumn and NumberColumn
                // the designer sets as this combo's display and value members.
                cboGroupType.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(Inventory.BOL.eGroupType));

                // Captions come from the configured price types and replace the designer texts;
                // the MRP and MRP% columns keep their designer captions.
                dgvItemPrice.Columns["RetailSalesPrice"].HeaderText = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption;
                dgvItemPrice.Columns["MemberSalesPrice"].HeaderText = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption;
                dgvItemPrice.Columns["DealerSalesPrice"].HeaderText = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption;
                dgvItemPrice.Columns["BranchSalesPrice"].HeaderText = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption;
                dgvItemPrice.Columns["MinOperatingPrice"].HeaderText = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption;

                // Rate headers use the price type's short code followed by "%".
                dgvItemPrice.Columns["ProfitRateRetail"].HeaderText = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode + "%";
                dgvItemPrice.Columns["ProfitRateMember"].HeaderText = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode + "%";
                dgvItemPrice.Columns["ProfitRateDealer"].HeaderText = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode + "%";
                dgvItemPrice.Columns["ProfitRateBranch"].HeaderText = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode + "%";
                dgvItemPrice.Columns["ProfitRateMinimum"].HeaderText = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCode + "%";

                // Each price column and its rate column read the same status flag, so a disabled
                // price type hides both together.
                dgvItemPrice.Columns["RetailSalesPrice"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus);
                dgvItemPrice.Columns["MemberSalesPrice"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus);
                dgvItemPrice.Columns["DealerSalesPrice"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus);
                dgvItemPrice.Columns["BranchSalesPrice"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus);
                dgvItemPrice.Columns["MinOperatingPrice"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus);

                dgvItemPrice.Columns["ProfitRateRetail"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus);
                dgvItemPrice.Columns["ProfitRateMember"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus);
                dgvItemPrice.Columns["ProfitRateDealer"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus);
                dgvItemPrice.Columns["ProfitRateBranch"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus);
                dgvItemPrice.Columns["ProfitRateMinimum"].Visible = BLCommon.CheckByteToBool(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus);

                // Colours are applied before Clear, which only resets the group selection.
                ChangeColumeColour();
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            try
            {
                // With this off, DataTable columns that have no designer column, such as
                // ItemNumber and UnitNumber, are not added to the grid. Columns bind only by
                // DataPropertyName.
                dgvItemPrice.AutoGenerateColumns = false;
                // Setting -1 clears the group and raises SelectedIndexChanged, which reassigns the
                // element box's master for the empty selection. Loaded grid rows and the chosen
                // element number are not cleared.
                cboGroupType.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region IWinChildReportTransaction

        #region Transaction new
        /// <summary>
        /// Resets the group filter and puts focus on it; rows already in the grid stay until the
        /// next ShowDetails.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                Clear();
                cboGroupType.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NewDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Transaction new

        #region Transaction save
        /// <summary>
        /// Writes every row whose Update box is set, using one BLMstrItemPrice.SaveDetails call per
        /// row. A failed row gets its error text and the loop goes on to the next row.
        /// </summary>
        public void SaveDetails()
        {
            bool IsSaveSuccess = false;
            bool IsErrorSaving = false;
            BOMstrItemPrice objBOMstrItemPrice;
            DataTable dtGridItems = new DataTable();

            BLMstrItemPrice objBLMstrItemPrice = new BLMstrItemPrice();
            try
            {
                // EndEdit commits an open cell so its CellEndEdit runs first, which sets the row
                // flag and recomputes values before anything is read. Focusing the combo moves
                // focus out of the grid.
                dgvItemPrice.EndEdit();
                cboGroupType.Focus();
                // There are no rows before ShowDetails, or when the chosen group has no items.
                if (dgvItemPrice.Rows.Count == 0)
                {
                    MessageBox.Show("No items listed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboGroupType.Focus();
                    return;
                }

                if (MessageBox.Show("Are you sure to save the price changes?", "Save", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    cboGroupType.Focus();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // Values are read from the bound DataTable, not the cells, because it also holds
                // ItemNumber and UnitNumber, which have no grid column. Table row iLoop must be
                // the same item as grid row iLoop.
                dtGridItems = (DataTable)dgvItemPrice.DataSource;

                for (int iLoop = 0; iLoop < dgvItemPrice.Rows.Count; iLoop++)
                {
                    // Only rows flagged by an edit or an F9 fill are saved; the checkbox value
                    // true is expected to unbox to 1.
                    if (BLCommon.UnboxByte(dgvItemPrice["UpdatePrice", iLoop].Value) == 1)
                    {
                        objBOMstrItemPrice = new BOMstrItemPrice();

                        // EditMode true, BatchNumber 0 and the source text are handed to
                        // BLMstrItemPrice.SaveDetails; how it uses them is decided there.
                        objBOMstrItemPrice.EditMode = true;
                        objBOMstrItemPrice.PriceSource = "Price Calculation";
                        objBOMstrItemPrice.ItemNumber = BLCommon.UnboxInteger(dtGridItems.Rows[iLoop]["ItemNumber"]);
                        objBOMstrItemPrice.UnitNumber = BLCommon.UnboxInteger(dtGridItems.Rows[iLoop]["UnitNumber"]);
                        objBOMstrItemPrice.BatchNumber = 0;
                        objBOMstrItemPrice.PurchasePrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["PurchasePrice"]);
                        objBOMstrItemPrice.ItemCostPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["ItemCostPrice"]);
                        objBOMstrItemPrice.MaxRetailPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["MaxRetailPrice"]);
                        objBOMstrItemPrice.RetailSalesPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["RetailSalesPrice"]);
                        objBOMstrItemPrice.MemberSalesPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["MemberSalesPrice"]);
                        objBOMstrItemPrice.DealerSalesPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["DealerSalesPrice"]);
                        objBOMstrItemPrice.BranchSalesPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["BranchSalesPrice"]);
                        objBOMstrItemPrice.MinOperatingPrice = BLCommon.UnboxDouble(dtGridItems.Rows[iLoop]["MinOperatingPrice"]);

                        IsSaveSuccess = objBLMstrItemPrice.SaveDetails(objBOMstrItemPrice);

                        if (IsSaveSuccess)
                        {
                            // Success clears any error text left on the row by an earlier save or
                            // a validation; UpdateRowErrorText repaints that row.
                            dgvItemPrice.Rows[iLoop].ErrorText = "";
                            dgvItemPrice.UpdateRowErrorText(iLoop);
                        }
                        else
                        {
                            // The failure message comes from the shared BLMaster.objErr; the row
                            // is marked and the loop continues so every flagged row is tried.
                            dgvItemPrice.Rows[iLoop].ErrorText = BLMaster.objErr.ErrorMessage;
                            dgvItemPrice.UpdateRowErrorText(iLoop);
                            dgvItemPrice.ShowRowErrors = true;
                            IsErrorSaving = true;
                        }
                    }
                }

                // The success message also appears when no row was flagged, because only a failed
                // row sets IsErrorSaving.
                if (IsErrorSaving)
                {
                    MessageBox.Show("Price modifications saved with validation errors", "Save",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Price modifications saved successfully", "Save",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the cursor on every path, including exceptions thrown during the save
                // loop.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion Transaction save

        #region Transaction show and print
        /// <summary>
        /// Loads the items for the chosen group and element, then derives each markup percentage as
        /// (price - cost) / cost * 100 before binding. Example: cost 80 and MRP 100 give (100 - 80)
        /// / 80 * 100 = 25.
        /// </summary>
        public void ShowDetails()
        {
            Byte bytUseHierarchy = 0;
            int intGroupingType = 0;
            long lngElementNumber = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The hierarchy flag is 1 only when a group type is selected; with none selected
                // it stays 0, and the group type and element number are still passed as read.
                if (cboGroupType.SelectedIndex >= 0)
                {
                    bytUseHierarchy = 1;
                }

                intGroupingType = BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                // NumberColumn is the element picked in txtGroupElement; the designer starts it at
                // 0.
                lngElementNumber = txtGroupElement.NumberColumn;

                // Each call replaces the field with a new table; once DataSource is set below, the
                // grid shows only this one.
                dtItemList = new BLMstrItemPrice().ListGroupedItems(bytUseHierarchy, intGroupingType, 
                                lngElementNumber);

                for (int iLoop = 0; iLoop < dtItemList.Rows.Count; iLoop++)
                {
                    // Zero-cost rows are skipped, so no division by zero takes place; their rate
                    // columns keep whatever the query returned.
                    if (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) != 0)
                    {
                        // Prices for the rates are read from MaxRetailPrice, RetailPrice,
                        // MemberPrice, DealerPrice, BranchPrice and MinPrice. The grid and
                        // SaveDetails use the RetailSalesPrice-style columns, so the table must
                        // carry both sets.
                        dtItemList.Rows[iLoop]["ProfitRateMaxPrice"] = (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["MaxRetailPrice"]) -
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"])) /
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) * 100;

                        dtItemList.Rows[iLoop]["ProfitRateRetail"] = (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["RetailPrice"]) -
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"])) /
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) * 100;

                        dtItemList.Rows[iLoop]["ProfitRateMember"] = (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["MemberPrice"]) -
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"])) /
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) * 100;

                        dtItemList.Rows[iLoop]["ProfitRateDealer"] = (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["DealerPrice"]) -
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"])) /
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) * 100;

                        dtItemList.Rows[iLoop]["ProfitRateBranch"] = (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["BranchPrice"]) -
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"])) /
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) * 100;

                        dtItemList.Rows[iLoop]["ProfitRateMinPrice"] = (BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["MinPrice"]) -
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"])) /
                            BLCommon.UnboxDouble(dtItemList.Rows[iLoop]["ItemCostPrice"]) * 100;
                    }
                }

                // Binding after the loop shows the derived rates at once. ProfitRateMaxPrice and
                // ProfitRateMinPrice reach the MRP% and MOP% columns through their
                // DataPropertyName.
                dgvItemPrice.DataSource = dtItemList;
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

        public void PrintDetails(bool blnPView)
        {
           
        }
        #endregion Transaction show and print

        #region Transaction delete
        public void DeleteDetails()
        {
            
        }
        #endregion Transaction delete

        #endregion IWinChildReportTransaction

        #region Events

        /// <summary>
        /// Wired to both the group and the calculation combo. In either case it reads the group
        /// combo's value and gives the element box the master object for that group type, so
        /// element search follows the chosen group.
        /// </summary>
        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intGroupType = 0;
            try
            {
                intGroupType = BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                txtGroupElement.MasterBasic = new BLInventoryOthers().AssignMasterObject(intGroupType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any committed edit flags the row, then recomputes the paired value, then validates.
        /// Validation must come last because it reads the cells the calculation has just written.
        /// </summary>
        private void dgvItemPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = 0;
            int intColumnIndex = 0;

            try
            {
                intRowIndex = e.RowIndex;
                intColumnIndex = e.ColumnIndex;

                // This runs for every editable column, including columns PriceCalculation has no
                // case for, so any edit marks the row for saving.
                dgvItemPrice["UpdatePrice", intRowIndex].Value = true;

                PriceCalculation(intRowIndex, intColumnIndex);
                PriceValidation(intRowIndex);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Events

        #region Function

        /// <summary>
        /// Finds the partner of the edited column by fixed indices from the designer's column
        /// order: 5 is cost, even 6 to 16 are rates and odd 7 to 17 are the matching prices. A rate
        /// edit gives its price through PriceCalculation, and a price edit gives its rate through
        /// PriceReverseCalculation. Results are written only when the call returns true. These
        /// indices must change if the columns are reordered.
        /// </summary>
        private void PriceCalculation(int intRowIndex, int intColumnIndex)
        {
            bool blnCalc = false;
            BOPriceCalculation objBOPriceCalculation = new BOPriceCalculation();
            BLMstrPriceGroup objBLMstrPriceGroups = new BLMstrPriceGroup();

            try
            {
                // The mode comes from cboCalculation; 0, for example with nothing selected, is
                // replaced by mode 1.
                objBOPriceCalculation.PriceCalculation = BLCommon.UnboxByte(cboCalculation.SelectedValue);
                
                if (objBOPriceCalculation.PriceCalculation == 0)
                {
                    objBOPriceCalculation.PriceCalculation = 1;
                }

                // Cost and MRP come from the bound table row with the same index, not from the
                // cells.
                objBOPriceCalculation.ItemCostPrice = BLCommon.UnboxDouble(dtItemList.Rows[intRowIndex]["ItemCostPrice"]);
                objBOPriceCalculation.MaxRetailPrice = BLCommon.UnboxDouble(dtItemList.Rows[intRowIndex]["MaxRetailPrice"]);

                switch (intColumnIndex)
                {
                    // A cost edit keeps the MRP and rederives MRP%, then recomputes each sales
                    // price from its existing rate, so the rates stay fixed and the prices follow
                    // the new cost. Each step sets ProfitRate just before its call, because the
                    // previous call overwrote ItemSalesPrice and ProfitRate on the shared object.
                    case 5:
                        objBOPriceCalculation.ItemSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["MaxRetailPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateMaximum", intRowIndex].Value = objBOPriceCalculation.ProfitRate;
                        }
                        
                        objBOPriceCalculation.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRateRetail", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);
                        if (blnCalc)
                        {
                            dgvItemPrice["RetailSalesPrice", intRowIndex].Value = objBOPriceCalculation.ItemSalesPrice;
                        }

                        objBOPriceCalculation.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRateMember", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);
                        if (blnCalc)
                        {
                            dgvItemPrice["MemberSalesPrice", intRowIndex].Value = objBOPriceCalculation.ItemSalesPrice;
                        }

                        objBOPriceCalculation.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRateDealer", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);
                        if (blnCalc)
                        {
                            dgvItemPrice["DealerSalesPrice", intRowIndex].Value = objBOPriceCalculation.ItemSalesPrice;
                        }

                        objBOPriceCalculation.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRateBranch", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);
                        if (blnCalc)
                        {
                            dgvItemPrice["BranchSalesPrice", intRowIndex].Value = objBOPriceCalculation.ItemSalesPrice;
                        }

                        objBOPriceCalculation.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRateMinimum", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);
                        if (blnCalc)
                        {
                            dgvItemPrice["MinOperatingPrice", intRowIndex].Value = objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    // An MRP% edit yields a new MRP only; the other prices and rates are left as
                    // they are.
                    case 6:
                        objBOPriceCalculation.ProfitRate =
                            BLCommon.UnboxDouble(dgvItemPrice["ProfitRateMaximum", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["MaxRetailPrice", intRowIndex].Value =
                                objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    // A typed MRP is turned back into MRP%. The cases below repeat this pattern in
                    // pairs: even cases go from rate to price, odd cases from price to rate.
                    case 7:
                        objBOPriceCalculation.ItemSalesPrice =
                            BLCommon.UnboxDouble(dgvItemPrice["MaxRetailPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateMaximum", intRowIndex].Value =
                                objBOPriceCalculation.ProfitRate;
                        }
                        break;

                    // Retail rate to retail price; the member, dealer, branch and MOP pairs follow
                    // the same form.
                    case 8:
                        objBOPriceCalculation.ProfitRate =
                            BLCommon.UnboxDouble(dgvItemPrice["ProfitRateRetail", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["RetailSalesPrice", intRowIndex].Value =
                                objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    // Retail price to retail rate, using the cost taken from the table above.
                    case 9:
                        objBOPriceCalculation.ItemSalesPrice =
                            BLCommon.UnboxDouble(dgvItemPrice["RetailSalesPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateRetail", intRowIndex].Value =
                                objBOPriceCalculation.ProfitRate;
                        }
                        break;

                    case 10:
                        objBOPriceCalculation.ProfitRate =
                            BLCommon.UnboxDouble(dgvItemPrice["ProfitRateMember", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["MemberSalesPrice", intRowIndex].Value =
                                objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    case 11:
                        objBOPriceCalculation.ItemSalesPrice =
                            BLCommon.UnboxDouble(dgvItemPrice["MemberSalesPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateMember", intRowIndex].Value =
                                objBOPriceCalculation.ProfitRate;
                        }
                        break;

                    case 12:
                        objBOPriceCalculation.ProfitRate =
                            BLCommon.UnboxDouble(dgvItemPrice["ProfitRateDealer", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["DealerSalesPrice", intRowIndex].Value =
                                objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    case 13:
                        objBOPriceCalculation.ItemSalesPrice =
                            BLCommon.UnboxDouble(dgvItemPrice["DealerSalesPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateDealer", intRowIndex].Value =
                                objBOPriceCalculation.ProfitRate;
                        }
                        break;

                    case 14:
                        objBOPriceCalculation.ProfitRate =
                            BLCommon.UnboxDouble(dgvItemPrice["ProfitRateBranch", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["BranchSalesPrice", intRowIndex].Value =
                                objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    case 15:
                        objBOPriceCalculation.ItemSalesPrice =
                            BLCommon.UnboxDouble(dgvItemPrice["BranchSalesPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateBranch", intRowIndex].Value =
                                objBOPriceCalculation.ProfitRate;
                        }
                        break;

                    case 16:
                        objBOPriceCalculation.ProfitRate =
                            BLCommon.UnboxDouble(dgvItemPrice["ProfitRateMinimum", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["MinOperatingPrice", intRowIndex].Value =
                                objBOPriceCalculation.ItemSalesPrice;
                        }
                        break;

                    case 17:
                        objBOPriceCalculation.ItemSalesPrice =
                            BLCommon.UnboxDouble(dgvItemPrice["MinOperatingPrice", intRowIndex].Value);
                        blnCalc = objBLMstrPriceGroups.PriceReverseCalculation(objBOPriceCalculation);

                        if (blnCalc)
                        {
                            dgvItemPrice["ProfitRateMinimum", intRowIndex].Value =
                                objBOPriceCalculation.ProfitRate;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a BOMstrItems from the row's current cell values and runs
        /// BLMstrItems.ItemPriceValidation, where the actual price rules are kept. On failure it
        /// shows a popup and sets the row error text; on success the row error stays cleared.
        /// </summary>
        private bool PriceValidation(int intRowIndex)
        {
            bool blnReturn = false;
            BOMstrItems objBOMstrItems = new BOMstrItems();
            BLMstrItems objBLMstrItems = new BLMstrItems();

            try
            {
                // Clearing the shared error holder first means the message shown below comes only
                // from this check.
                BLMaster.objErr.Clear();
                dgvItemPrice.Rows[intRowIndex].ErrorText = "";

                // Cost is read from the cell here, unlike PriceCalculation, which reads it from
                // the table.
                objBOMstrItems.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["MaxRetailPrice"].Value);
                objBOMstrItems.RetailSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["RetailSalesPrice"].Value);
                objBOMstrItems.MemberSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["MemberSalesPrice"].Value);
                objBOMstrItems.DealerSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["DealerSalesPrice"].Value);
                objBOMstrItems.BranchSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["BranchSalesPrice"].Value);
                objBOMstrItems.MinOperatingPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["MinOperatingPrice"].Value);
                objBOMstrItems.ItemCostPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndex].Cells["ItemCostPrice"].Value);


                blnReturn = objBLMstrItems.ItemPriceValidation(objBOMstrItems);

                if (!blnReturn)
                {
                    dgvItemPrice.PopupMessage(BLMaster.objErr.ErrorMessage, "Price Calculation", true);
                    dgvItemPrice.Rows[intRowIndex].ErrorText = BLMaster.objErr.ErrorMessage;
                    dgvItemPrice.ShowRowErrors = true;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PriceValidation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Tints the MRP column and each sales price column with the configured colour; the rate
        /// and cost columns are not tinted. A colour of 0 leaves the default background, and any
        /// other value goes through Color.FromArgb as a packed ARGB integer.
        /// </summary>
        private void ChangeColumeColour()
        {
            try
            {
                if (BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["MaxRetailPrice"].DefaultCellStyle.BackColor =
                    System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour);
                }

                if (BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["RetailSalesPrice"].DefaultCellStyle.BackColor =
                    System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour);
                }

                if (BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["MemberSalesPrice"].DefaultCellStyle.BackColor =
                    System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour);
                }

                if (BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["DealerSalesPrice"].DefaultCellStyle.BackColor =
                    System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour);
                }

                if (BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["BranchSalesPrice"].DefaultCellStyle.BackColor =
                    System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour);
                }

                if (BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                {
                    dgvItemPrice.Columns["MinOperatingPrice"].DefaultCellStyle.BackColor =
                    System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ChangeColumeColour", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// F9 fills the current column down the selected rows. Any exception is caught and dropped
        /// here, so this key handling never shows an error.
        /// </summary>
        private void dgvItemPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F9 && dgvItemPrice.SelectedCells.Count > 0)
                {
                    // The column comes from CurrentCell; the selection may cover other columns,
                    // but only this column is filled.
                    CopyPriceCalculation(dgvItemPrice.CurrentCell.ColumnIndex);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the top row's rate into every row of the selected range, then flags, recomputes
        /// and validates each row. Setting cell values in code does not raise CellEndEdit, so those
        /// steps are called directly.
        /// </summary>
        private void CopyPriceCalculation(int intColIndex)
        {
            int intRowIndexBegin = 0;
            int intRowIndexEnd = 0;
            int intRowIndexTemp = 0;
            double dblCalcValue = 0;

            try
            {
                // The first and last selected cells are used as the range ends, and their order
                // can run upward. The swap below makes the loop ascending. Example: if they come
                // back as rows 7 and 3, the loop runs over rows 3 to 7, including any unselected
                // rows between them.
                intRowIndexBegin = dgvItemPrice.SelectedCells[0].RowIndex;
                intRowIndexEnd =
                    dgvItemPrice.SelectedCells[dgvItemPrice.SelectedCells.Count - 1].RowIndex;

                if (intRowIndexBegin > intRowIndexEnd)
                {
                    intRowIndexTemp = intRowIndexBegin;
                    intRowIndexBegin = intRowIndexEnd;
                    intRowIndexEnd = intRowIndexTemp;
                }

                // Only the rate columns are handled; F9 on a price, cost or text column does
                // nothing.
                switch (intColIndex)
                {
                    case 6:
                    case 8:
                    case 10:
                    case 12:
                    case 14:
                    case 16:
                        // The source value is the rate in the top row of the range. Example:
                        // Retail% 15 on row 3 gives 15 on rows 3 to 7, and each row gets a retail
                        // price from its own cost.
                        dblCalcValue =
                            BLCommon.UnboxDouble(dgvItemPrice.Rows[intRowIndexBegin].Cells[intColIndex].Value);

                        for (int iLoop = intRowIndexBegin; iLoop <= intRowIndexEnd; iLoop++)
                        {
                            // The value is stored as AmountFormat returns it, then the row is
                            // marked for saving.
                            dgvItemPrice[intColIndex, iLoop].Value = BLCommon.AmountFormat(dblCalcValue);
                            dgvItemPrice["UpdatePrice", iLoop].Value = true;
                            PriceCalculation(iLoop, intColIndex);
                            // A separate validation runs for each row, so several failing rows
                            // show a popup each.
                            PriceValidation(iLoop);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CopyPriceCalculation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Function
    }
}
