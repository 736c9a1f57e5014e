/*
 * Handles the purchase form's header fields, its service grid and the dialogs opened from it. A
 * change of series, price type or state is compared with the value held before it, and only a real
 * change asks the business layer to recalculate the item list (lboDetails) or the service list
 * (lboServices). After that the rows are redrawn and the totals recomputed. Service rows are kept
 * parallel to lboServices by index: a cell edit copies the grid row into its object, lets
 * blService complete it, then writes the object back to the grid. Other methods open modal dialogs
 * to search for or create customers and items, set a batch price group, read column settings and
 * insert an item row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Accounts.BOL;
using ExtraAccess.BLL;
using GeneralTools.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using BasicTools.BLL;
using BasicTools.BOL;
using ServiceInvoice.BOL;
using ServiceInvoice.BLL;
using Inventory.BOL;
using Inventory.BLL;
using UserControls.UIL;
using System.Data.SqlClient;


namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form,
                                                IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse,
                                                IWinChildTransaction, IWinChildTransBasic
    {   
        #region Events  

        /// <summary>
        /// Acts only on a new transaction; in edit mode the saved number and series type are left
        /// as they are. SeriesNumber is set on boHead before NextTransNumber is called, which
        /// receives that boHead, and the type is then looked up for the new series. Both grids are
        /// recalculated only when the type differs from the one held before, so switching between
        /// two series of the same type recalculates nothing.
        /// </summary>
        private void cboSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte intType = 0;
            try
            {
                if (!blnEditMode)
                {
                    intType = TransSeriesType;
                    boHead.SeriesNumber = cboSeries.SelectedValue.UnboxInteger();
                    txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                    TransSeriesType = new BLMstrSeries().FindTypeDetails(boHead.SeriesNumber);
                    if (TransSeriesType != intType)
                    {
                        ReCalculateColumnItem(eReCalcTypeItem.SeriesType);
                        ReCalculateColumnService(eReCalcTypeService.SeriesType);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unlike series or state changes, a price type change recalculates only the item grid;
        /// service rows are left as they are.
        /// </summary>
        private void cboPriceType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte intType = 0;
            try
            {
                intType = TransPriceType;
                TransPriceType = cboPriceType.SelectedValue.UnboxByte();
                if (TransPriceType != intType)
                {
                    ReCalculateColumnItem(eReCalcTypeItem.PriceType);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cboState_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                SelectStateCode();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// TextEdited limits this to a real edit, so tabbing through the field leaves the flag
        /// alone. A non-empty GST number sets TransGSTEntered to true and clearing the field sets
        /// it to false.
        /// </summary>
        private void txtGSTNumber_Validated(object sender, EventArgs e)
        {
            try
            {
                if (txtGSTNumber.TextEdited)
                {
                    TransGSTEntered = !string.IsNullOrEmpty(txtGSTNumber.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion Events

        #region Functions

        /// <summary>
        /// Keeps the previous interstate flag so both grids are recalculated only when the flag
        /// flips. Picking another out-of-state state while the form is already interstate triggers
        /// no recalculation.
        /// </summary>
        private void SelectStateCode()
        {
            bool blnPrvInterState = false;
            try
            {
                blnPrvInterState = TransInterState;
                TransInterState = CheckInterState();
                if (TransInterState != blnPrvInterState)
                {
                    ReCalculateColumnItem(eReCalcTypeItem.InterState);
                    ReCalculateColumnService(eReCalcTypeService.InterState);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectStateCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Interstate means the selected state differs from BOGlobal.StateNumber. If reading the
        /// selection throws, the error is shown and true is returned, so a failure is treated as
        /// interstate.
        /// </summary>
        private bool CheckInterState()
        {
            int intStateNumber = 0;
            bool blnInterState = false;
            try
            {
                intStateNumber = cboState.SelectedValue.UnboxInteger();
                if (BOGlobal.StateNumber != intStateNumber) { blnInterState = true; }
                return blnInterState;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CheckInterState", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }
        
        /// <summary>
        /// Hands the item rows, cast to BOTransInventoryDetails, to blItems with the reason for
        /// recalculation. Every row is then redrawn from lboDetails, and the item totals (argument
        /// 1) are recomputed last so they reflect the new row values.
        /// </summary>
        private void ReCalculateColumnItem(eReCalcTypeItem eTypItmCalc)
        {
            try
            {
                blItems.ReCalculateColumnValues(lboDetails.Cast<BOTransInventoryDetails>().ToList(), eTypItmCalc);
                for (int intRow = 0; intRow < lboDetails.Count(); intRow++) { RefreshControl(intRow); }
                CalculateColumnTotal(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same sequence as the item version for the service rows, ending with the service totals
        /// (argument 2).
        /// </summary>
        private void ReCalculateColumnService(eReCalcTypeService eTypSerCalc)
        {
            try
            {
                blService.ReCalculateColumnValues(lboServices, eTypSerCalc);
                for (int intRow = 0; intRow < lboServices.Count(); intRow++) { RefreshControlService(intRow); }
                CalculateColumnTotal(2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region ServiceGrid Events
        
        /// <summary>
        /// One blank BOTransServiceDetails is appended for the event, keeping lboServices in step
        /// with the grid by index. Column 0 holds the serial number: the added row shows RowIndex +
        /// 1 (index 2 shows 3), and the last grid row is set to the row count.
        /// </summary>
        private void egcService_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                lboServices.Add(new BOTransServiceDetails());

                egcService.dgcMain[0, e.RowIndex].Value = e.RowIndex + 1;
                egcService.dgcMain[0, egcService.dgcMain.Rows.Count - 1].Value = egcService.dgcMain.Rows.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The object at the removed index is dropped only if the list reaches that index, so a row
        /// with no object is skipped. Service totals are recomputed, then every remaining row is
        /// renumbered from 1. After removing the second of four rows, the rest show 1, 2, 3.
        /// </summary>
        private void egcService_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int intRow = 0;
            try
            {
                if (lboServices.Count > e.RowIndex) { lboServices.RemoveAt(e.RowIndex); }
                CalculateColumnTotal(2);

                intRow = 1;
                for (; intRow <= egcService.dgcMain.Rows.Count; intRow++)
                    egcService.dgcMain[0, intRow - 1].Value = intRow;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void egcService_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) { }
        /// <summary>
        /// Has three paths. A lookup column feeds only the ServiceName lookup into the object.
        /// ServiceCode without a lookup is not copied in. Any other column copies the whole grid
        /// row into the object first, because blService.CellEditCompleted works on the object and
        /// not on the grid. Every path then redraws the row from the object and recomputes service
        /// totals, so values the business layer derived appear and an uncopied cell shows the
        /// object's value again.
        /// </summary>
        private void egcService_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            BOMstrItems boItem = new BOMstrItems();
            try
            {
                if (egcService.GridColumns[e.ColumnIndex].HasLookup)
                {
                    #region LookUp
                    if (e.ColumnIndex == (int)eColTransService.ServiceName)
                    {
                        // Skips rows that have no matching object yet, which would otherwise raise
                        // an index error on lboServices.
                        if (lboServices.Count > e.RowIndex)
                        {
                            // The number and text picked in the lookup are read from the column,
                            // not from the cell, and stored on the row's object before the
                            // business layer completes it.
                            lboServices[e.RowIndex].ServiceNumber = egcService.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                            lboServices[e.RowIndex].ServiceName = egcService.dgcMain.GridColumns[e.ColumnIndex].LookupString;

                            blService.CellEditCompleted(lboServices[e.RowIndex], e.ColumnIndex);
                        }
                    }
                    #endregion
                }
                else if (e.ColumnIndex == (int)eColTransService.ServiceCode) { }
                else
                {
                    #region WithOut Lookup

                    // With only a default branch, every non-lookup column except ServiceCode goes
                    // through the same copy-then-complete step.
                    switch (e.ColumnIndex)
                    {
                        default:
                            if (lboServices.Count > e.RowIndex)
                            {
                                RefreshObjectListService(e.RowIndex, e.ColumnIndex);
                                blService.CellEditCompleted(lboServices[e.RowIndex], e.ColumnIndex);
                            }
                            break;
                    }
                    #endregion
                }

                RefreshControlService(e.RowIndex);
                CalculateColumnTotal(2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The last grid row is never validated, so leaving the empty new row does not raise an
        /// error. With a grid of two data rows plus that row, index 2 returns at once.
        /// </summary>
        private void egcService_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool blnResult = true;
            string strHeader = "";
            try
            {
                if ((e.RowIndex + 1) == egcService.dgcMain.Rows.Count) { return; }

                // Only when CellValidate is set is the edited text (EditedFormattedValue, not yet
                // committed to Value) checked by blService against the row's object. Otherwise
                // blnResult stays true and nothing is cancelled.
                if (egcService.CellValidate)
                {
                    strHeader = Convert.ToString(egcService.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                    blnResult = blService.CellValidating(lboServices[e.RowIndex], e.ColumnIndex, strHeader);

                    RefreshControlService(e.RowIndex);
                }
                if (!blnResult) { egcService.dgcMain.PopupMessage("Invalid entry", "Cell Validating", true); }
                // Cancelling keeps focus in the cell until a valid entry is made. If an exception
                // is caught, e.Cancel is left unset and the edit goes through.
                e.Cancel = !blnResult;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void egcService_Enter(object sender, EventArgs e)
        {
            try
            {
                // Starts editing at column 1 of the first row, passing over the serial number in
                // column 0.
                egcService.dgcMain.CurrentCell = egcService.dgcMain[1, 0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes one service object into its grid row by cell name. Several names differ from the
        /// properties: PriceExclude shows ItemUnitRate, PriceInclusive shows ItemNetRate, and
        /// GSTRate/GSTAmount show ItemTaxRate/ItemTaxAmount. An index beyond either the grid or the
        /// list is ignored without a message.
        /// </summary>
        private void RefreshControlService(int intRowIndex)
        {
            try
            {
                if (egcService.dgcMain.Rows.Count > intRowIndex && lboServices.Count > intRowIndex)
                {
                    egcService.dgcMain.Rows[intRowIndex].Cells["ServiceName"].Value = lboServices[intRowIndex].ServiceName;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ServiceCode"].Value = lboServices[intRowIndex].ServiceCode;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemQuantity"].Value = lboServices[intRowIndex].ItemQuantity;
                    egcService.dgcMain.Rows[intRowIndex].Cells["PriceExclude"].Value = lboServices[intRowIndex].ItemUnitRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["PriceInclusive"].Value = lboServices[intRowIndex].ItemNetRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemGrossAmount"].Value = lboServices[intRowIndex].GrossAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemDiscRate"].Value = lboServices[intRowIndex].ItemDiscRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemDiscAmount"].Value = lboServices[intRowIndex].ItemDiscAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemNetAmount"].Value = lboServices[intRowIndex].ItemNetAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = lboServices[intRowIndex].ItemTaxRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value = lboServices[intRowIndex].ItemTaxAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = lboServices[intRowIndex].ItemCessRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value = lboServices[intRowIndex].ItemCessAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["KFCRate"].Value = lboServices[intRowIndex].ItemKFCRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["KFCAmount"].Value = lboServices[intRowIndex].ItemKFCAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemTotalAmount"].Value = lboServices[intRowIndex].ItemTotalAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemDescription"].Value = lboServices[intRowIndex].ItemDescription;
                    egcService.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value = lboServices[intRowIndex].HSNCode;
                    egcService.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value = lboServices[intRowIndex].IGSTRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value = lboServices[intRowIndex].IGSTAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value = lboServices[intRowIndex].CGSTRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value = lboServices[intRowIndex].CGSTAmount;
                    egcService.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value = lboServices[intRowIndex].SGSTRate;
                    egcService.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value = lboServices[intRowIndex].SGSTAmount;
                    // ServiceNumber goes to the grid here but is not read back in
                    // RefreshObjectListService. The object's number is set only through the
                    // ServiceName lookup.
                    egcService.dgcMain.Rows[intRowIndex].Cells["ServiceNumber"].Value = lboServices[intRowIndex].ServiceNumber;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reverse of RefreshControlService, using the same name pairs, for a non-lookup edit.
        /// There is no bounds check here; egcService_CellEndEdit checks lboServices.Count before
        /// calling. Text cells go through UnboxString(250) and numeric cells through UnboxDouble.
        /// ServiceNumber is not read, so a number set by the lookup survives.
        /// </summary>
        private void RefreshObjectListService(int intRowIndex, int intColIndex)//Non Lookup
        {
            try
            {
                lboServices[intRowIndex].ServiceName = egcService.dgcMain.Rows[intRowIndex].Cells["ServiceName"].Value.UnboxString(250);
                lboServices[intRowIndex].ServiceCode = egcService.dgcMain.Rows[intRowIndex].Cells["ServiceCode"].Value.UnboxString(250);
                lboServices[intRowIndex].ItemQuantity = egcService.dgcMain.Rows[intRowIndex].Cells["ItemQuantity"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemUnitRate = egcService.dgcMain.Rows[intRowIndex].Cells["PriceExclude"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemNetRate = egcService.dgcMain.Rows[intRowIndex].Cells["PriceInclusive"].Value.UnboxDouble();
                lboServices[intRowIndex].GrossAmount = egcService.dgcMain.Rows[intRowIndex].Cells["ItemGrossAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemDiscRate = egcService.dgcMain.Rows[intRowIndex].Cells["ItemDiscRate"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemDiscAmount = egcService.dgcMain.Rows[intRowIndex].Cells["ItemDiscAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemNetAmount = egcService.dgcMain.Rows[intRowIndex].Cells["ItemNetAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemTaxRate = egcService.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemTaxAmount = egcService.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemCessRate = egcService.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemCessAmount = egcService.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemKFCRate = egcService.dgcMain.Rows[intRowIndex].Cells["KFCRate"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemKFCAmount = egcService.dgcMain.Rows[intRowIndex].Cells["KFCAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemTotalAmount = egcService.dgcMain.Rows[intRowIndex].Cells["ItemTotalAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].ItemDescription = egcService.dgcMain.Rows[intRowIndex].Cells["ItemDescription"].Value.UnboxString(250);
                lboServices[intRowIndex].HSNCode = egcService.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value.UnboxString(250);
                lboServices[intRowIndex].IGSTRate = egcService.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value.UnboxDouble();
                lboServices[intRowIndex].IGSTAmount = egcService.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].CGSTRate = egcService.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value.UnboxDouble();
                lboServices[intRowIndex].CGSTAmount = egcService.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value.UnboxDouble();
                lboServices[intRowIndex].SGSTRate = egcService.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value.UnboxDouble();
                lboServices[intRowIndex].SGSTAmount = egcService.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value.UnboxDouble();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        /// <summary>
        /// DocumentAmount on blItems is updated on every validation. The difference against the
        /// transaction is shown only when the text was actually edited.
        /// </summary>
        private void txtDocAmount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                blItems.DocumentAmount = BLCommon.UnboxDouble(txtDocAmount.Text);
                if (txtDocAmount.TextEdited)
                {
                    ShowAmountDifference();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both the txtIncAmount and txtComAmount fields rerun CalculateCostAmount whenever they
        /// are validated, edited or not.
        /// </summary>
        private void txtIncAmount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                CalculateCostAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtComAmount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                CalculateCostAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// F8 picks an existing debtor, F10 creates one and Escape clears the field.
        /// </summary>
        private void txtDebtor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    SearchCustomer();
                }
                else if (e.KeyCode == Keys.F10)
                {
                    CreateCustomer();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    txtDebtor.ClearValue();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Searches the ItemName column's own lookup data for the current item row. The dialog's
        /// string goes into the cell, and its number and string into the column's LookupValue and
        /// LookupString, the pair a lookup column's end-edit reads as egcService_CellEndEdit does.
        /// The values are written without checking whether a choice was made.
        /// </summary>
        private void SearchItem()
        {
            int intColIndex = 0;
            int intItemRow = 0;
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();

            try
            {
                // Throws if the item grid has no current row; the catch below then shows the
                // error.
                intItemRow = egcItems.dgcMain.CurrentRow.Index;
                intColIndex = (int)eColTransBasic.ItemName;
                frmSearch.dtDataSearch = egcItems.dgcMain.GridColumns[intColIndex].LookupData;
                frmSearch.ShowDialog();

                egcItems.dgcMain.Rows[intItemRow].Cells[intColIndex].Value = frmSearch.strMstrString;
                egcItems.dgcMain.GridColumns[intColIndex].LookupValue = frmSearch.lngMstrNumber;
                egcItems.dgcMain.GridColumns[intColIndex].LookupString = frmSearch.strMstrString;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SearchCustomer()
        {
            long lngSelectedValue = 0;
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();

            try
            {
                // The search list is the set of ledgers returned by ListInvoiceLedgers, not the
                // debtor field's current contents.
                frmSearch.dtDataSearch = new Accounts.BLL.BLMstrLedger().ListInvoiceLedgers();
                frmSearch.ShowDialog();

                lngSelectedValue = frmSearch.lngMstrNumber;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                // Tag holds the chosen ledger number as a string. The same number is used to fill
                // the account details; closed without a choice (0), the Tag is kept.
                if (lngSelectedValue != 0) txtDebtor.Tag = lngSelectedValue.ToString();
                PopulateAccountsDetails(lngSelectedValue);
                // Focus goes back to the debtor field so keyboard entry can continue after the
                // dialog.
                txtDebtor.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchCustomer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Passes the row's batch number, code and name to the grouping dialog. The price group
        /// number comes back only when the dialog closes with OK; any other close leaves lboDetails
        /// unchanged. Unlike the other methods, an exception here is discarded without a message.
        /// </summary>
        private void UpdateBatchGrouping(int intRowIndex)
        {
            frmBatchGrouping frmBatchGroup = new frmBatchGrouping();

            try
            {
                frmBatchGroup.BatchNumber = lboDetails[intRowIndex].BatchNumber;
                frmBatchGroup.BatchCode = lboDetails[intRowIndex].BatchCode;
                frmBatchGroup.BatchName = lboDetails[intRowIndex].BatchName;
                frmBatchGroup.ShowDialog();

                if (frmBatchGroup.DialogResult == DialogResult.OK)
                {
                    lboDetails[intRowIndex].PriceGroupNumber = frmBatchGroup.PriceGroupNumber;
                }
                frmBatchGroup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Opens the quick item form pre-filled with strNewItemName. A non-zero ItemNumber
        /// afterwards means an item was saved.
        /// </summary>
        private void CreateNewItem()
        {
            int intRowIndex = 0;
            int intColIndex = 0;
            frmItemCreationInstant frmItemCreate = new frmItemCreationInstant();

            try
            {
                frmItemCreate.NewItemName = strNewItemName;
                frmItemCreate.ShowDialog();

                if (frmItemCreate.boMain.ItemNumber != 0)
                {
                    intRowIndex = egcItems.dgcMain.CurrentRow.Index;
                    intColIndex = Convert.ToInt32(eColTransBasic.ItemName);

                    // The ItemName lookup data is reloaded so the new item can be found in later
                    // searches.
                    egcItems.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = new BLMstrItems().SearchDetails();

                    if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                    {
                        lboDetails[intRowIndex].ItemName = frmItemCreate.boMain.ItemName;
                        lboDetails[intRowIndex].ItemCode = frmItemCreate.boMain.ItemCode;
                        lboDetails[intRowIndex].ItemNumber = frmItemCreate.boMain.ItemNumber;

                        // The business layer completes the row as if the ItemName cell had been
                        // edited. This happens before stock, cost, price comparison and redraw, so
                        // those see the completed values. The item totals come last.
                        blItems.CellEditCompleted(lboDetails[intRowIndex], intColIndex);
                        ShowItemCostAndStock(intRowIndex);
                        ItemPriceCompare(intRowIndex);
                        RefreshControl(intRowIndex);
                        CalculateColumnTotal(1);
                    }
                }
                // Reached whether or not an item was created, so focus returns to the item grid in
                // both cases.
                frmItemCreate.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                egcItems.dgcMain.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateNewItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        

        /// <summary>
        /// The new ledger is created under the Debtors group with the ledger letter casing from the
        /// accounts settings. Its number is passed on even when it is 0, that is when no customer
        /// was created.
        /// </summary>
        private void CreateCustomer()
        {
            long lngLedgerNumber = 0;
            frmCreateCustomer frmCustomer = new frmCreateCustomer();
            try
            {
                frmCustomer.LedgerGroupNumber = (long)eAccGroups.Debtors;
                frmCustomer.LetterCasing = (eLetterCase)Accounts.BOL.BOSettingAccounts.LetterCaseLedger;
                frmCustomer.ShowDialog();

                lngLedgerNumber = frmCustomer.LedgerNumber;
                frmCustomer.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                PopulateAccountsDetails(lngLedgerNumber);
                txtDebtor.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills boColSetting for one grid column from this transaction type's column settings.
        /// ViewWidth is reset to 0 first, so a column index past ColumnNumbers, or a column with no
        /// settings row, ends with width 0. Its caption, focus and locked values are left as they
        /// were.
        /// </summary>
        public bool FindSettingsDetails(BOSettingsColumn boColSetting, int intColumn)
        {
            int intColNumber = 0;
            DataRow[] drSettingsList;
            string strFindRow = "";

            try
            {
                boColSetting.ViewWidth = 0;
                // intColumn indexes BOTransPurchaseGroupHead.ColumnNumbers, which maps a grid
                // column to a settings column number. If ColumnNumbers[3] held 17, the filter
                // would read "ColumnNumber = 17". A negative index throws, and that case reaches
                // the catch.
                if (intColumn <= BOTransPurchaseGroupHead.ColumnNumbers.GetUpperBound(0))
                {
                    intColNumber = BOTransPurchaseGroupHead.ColumnNumbers[intColumn];
                    strFindRow = "ColumnNumber = " + intColNumber;

                    drSettingsList = new BLConfigSettingsColumn().GetSettingsTableRow(boHead.TransTypeNumber, strFindRow);

                    if (drSettingsList != null && drSettingsList.Count() > 0)
                    {
                        // Only the first matching row is used. Focus and locked are stored as
                        // bytes and converted through CheckStateToBool.
                        boColSetting.ViewWidth = drSettingsList[0]["ValueViewWidth"].UnboxInteger();
                        boColSetting.ViewCaption = drSettingsList[0]["ValueViewCaption"].ToString().UnboxString(250);
                        boColSetting.ColumnFocus = drSettingsList[0]["ValueColumnFocus"].UnboxByte().CheckStateToBool();
                        boColSetting.ColumnLocked = drSettingsList[0]["ValueColumnLocked"].UnboxByte().CheckStateToBool();
                    }
                }
                // True means the lookup ran, even if no row matched; false is returned only after
                // an exception.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindSettingsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Inserts a blank BOTransPurchGroupDetails into lboDetails and an empty grid row at the
        /// current row's index. This keeps list and grid aligned by index, and the current row and
        /// those below it move down one place. Nothing happens when the grid has no current row.
        /// </summary>
        private void cmsItmInsertRow_Click(object sender, EventArgs e)
        {
            int intIndex = 0;

            try
            {
                if (egcItems.dgcMain.CurrentRow != null)
                {
                    intIndex = egcItems.dgcMain.CurrentRow.Index;
                    lboDetails.Insert(intIndex, new BOTransPurchGroupDetails());

                    egcItems.dgcMain.Rows.Insert(intIndex, new object[0]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Context-menu route to the same item creation as the grid's own command, with errors
        /// shown here.
        /// </summary>
        private void cmsItemCreation_Click(object sender, EventArgs e)
        {
            try
            {
                CreateNewItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
