/*
 * Loads a saved purchase head with its item and service lines into the form, and handles the item
 * grid's events while the user edits those lines. The list lboDetails runs parallel to the grid
 * rows by index: RowsAdded appends a blank detail for a new row, and RowsRemoved drops the detail
 * at the removed index. Cell edits go through CellBeginEdit, CellValidating and CellEndEdit in
 * that order. Validating stores the old and new text on the grid, and EndEdit reads that text
 * back. Each line's rules and amounts are handled by blItems. Function keys add lookups,
 * fill-down, price comparison and batch or item creation on top of this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BasicTools.BLL;
using BasicTools.UIL;
using Inventory.BOL;
using Inventory.EAL;
using Inventory.BLL;
using MasterTools.BOL;
using MasterTools.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using TransTools.BOL;
using System.Windows.Forms;
using WinAppTools.UIL;
using UserControls.UIL;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildInventory, IWinChildTransaction, IWinChildTranBrowse, IWinChildTransBasic, IWinChildBarCodePrint
    {
        #region Methods
        /// <summary>
        /// Sets the form-level transaction flags (series type, price type, GST, inter-state, KFC)
        /// before any item line is added, then fills the header controls and both grids from the
        /// saved objects. Any exception is shown in a message box and stops the fill, so the form
        /// can be left partly populated.
        /// </summary>
        void PopulateDetails(BOTransPurchaseGroupHead boLiveHead,List<BOTransPurchGroupDetails> boLiveItems,List<ServiceInvoice.BOL.BOTransServiceDetails> boLiveServices)
        {
            // i first holds the series number from the combo and is then reused as the loop
            // counter for both grids.
            int i = 0;
            try
            {
                i = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                TransSeriesType = new BLMstrSeries().FindTypeDetails(i);
                TransPriceType = BLCommon.UnboxByte(boLiveHead.PriceTypeNumber);
                TransGSTEntered = (!string.IsNullOrEmpty(boLiveHead.GSTNumber));
                TransInterState = CheckInterState();
                CheckKFCEnabled();
                cboAccType.SelectedValue = boLiveHead.AccountType;
                cboPriceType.SelectedValue = boLiveHead.PriceTypeNumber;
                txtDebtor.Tag = boLiveHead.LedgerNumber;
                txtDebtor.Text = boLiveHead.LedgerCode;
                txtDebtor.TextAtFocus = boLiveHead.LedgerCode;
                txtCustName.Text = boLiveHead.CustomerName;
                txtCustAddress.Text = boLiveHead.CustomerAddress;
                txtCustPlace.Text = boLiveHead.CustomerPlace;
                txtCustPhone.Text = boLiveHead.CustomerPhone;
                txtCustPost.Text = boLiveHead.CustomerPost;
                txtPINCustomer.Text = boLiveHead.CustomerPINCode.ToString();
                cboState.SelectedValue = (byte)boLiveHead.StateNumber;      // for Mono, which matches a combo value by type: state numbers are tinyint
                txtGSTNumber.Text = boLiveHead.GSTNumber;
                txtTransRemarks.Text = boLiveHead.TransactionRemarks;
                txtDescription.Text = boLiveHead.TransDescription;
                txtDocNumber.Text = boLiveHead.DocumentNumber;
                txtDocAmount.Text = BLCommon.AmountFormat(boLiveHead.DocumentAmount);
                mskDocDate.Text = BLCommon.DateDataBoxing(boLiveHead.DocumentDate);
                // blItems keeps its own copy of the document amount. CellValidating sets it again
                // from the text box before every validation.
                blItems.DocumentAmount = boLiveHead.DocumentAmount;
                cboCostCentre.SelectedValue = boLiveHead.CostCentreNumber;
                cboStockPoint.SelectedValue = boLiveHead.StockPointNumber;
                txtKMDistance.Text = boLiveHead.DeliveryDistance.ToString();
                txtVehNumber.Text = boLiveHead.VehicleRegNumber;
                // Rows.Add raises RowsAdded, which appends a blank detail to lboDetails. The slot
                // at index i is then overwritten with the saved line, and RefreshControl copies it
                // into the grid cells.
                for (i = 0; i < boLiveItems.Count(); i++)
                {
                    egcItems.dgcMain.Rows.Add();
                    lboDetails[i] = boLiveItems[i];
                    RefreshControl(i);
                }
                // Column totals are shown once, after all item rows are in place, not once for
                // each row.
                egcItems.ShowColumnTotal();
                // Service lines follow the same pattern: add a row, put the saved service into
                // slot i of lboServices, then refresh that row from it.
                for (i = 0; i < boLiveServices.Count(); i++)
                {
                    this.egcService.dgcMain.Rows.Add();
                    lboServices[i] = boLiveServices[i];
                    RefreshControlService(i);
                    this.egcService.Refresh();
                }
                egcService.ShowColumnTotal();
                // The footer amounts are written after both grids are filled. The per-row
                // refreshes and ShowColumnTotal calls above run before them.
                txtTCSAmount.Text = boLiveHead.InvoiceTCSAmount.ToString();
                txtKFCAmount.Text = boLiveHead.InvoiceKFCAmount.ToString();
                txtIncAmount.Text = boLiveHead.IncentiveAmount.ToString();
                txtComAmount.Text = boLiveHead.CommissionAmount.ToString();
                txtExpenses.Text = boLiveHead.InvoiceExpense.ToString();
                txtOtherCharges.Text = boLiveHead.OtherCharges.ToString();
                txtTransAmount.Text = BLCommon.AmountFormat(boLiveHead.TransactionAmount);
                txtDiscRate.Text = boLiveHead.DiscountRate.ToString();
                txtDiscAmount.Text = boLiveHead.DiscountAmount.ToString();
                txtSpDiscRate.Text = boLiveHead.SpecialDiscRate.ToString();
                txtSpDiscAmount.Text = boLiveHead.SpecialDiscAmount.ToString();
                txtRoundOff.Text = boLiveHead.RoundOffAmount.ToString();
                // The special discount rate is handed to blItems only at the end, after the item
                // rows have been refreshed.
                blItems.SpecialDiscRate = boLiveHead.SpecialDiscRate;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PopulateDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region GridItems
        /// <summary>
        /// Keeps lboDetails one entry longer for every added row, so grid row n and lboDetails[n]
        /// describe the same line. The grid number in column 0 and the detail's SerialNumber are
        /// both 1-based.
        /// </summary>
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                lboDetails.Add(new BOTransPurchGroupDetails());
                egcItems.dgcMain[0, e.RowIndex].Value = e.RowIndex + 1;
                // Also numbers the grid's last row with the row count. For example, with 3 rows
                // the last row shows 3, even when the row just added is not the last one.
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;
                if (lboDetails.Count > 0)
                {
                    // The newest detail gets a serial equal to the list length: the fourth entry
                    // added gets 4.
                    lboDetails[lboDetails.Count - 1].SerialNumber = lboDetails.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC Rows Added", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the matching detail so the two lists stay aligned, then recalculates totals. The
        /// bounds check skips the removal when no detail exists for that index.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int i = 0;
            try
            {
                if (lboDetails.Count > e.RowIndex)
                {
                    lboDetails.RemoveAt(e.RowIndex);
                }
                CalculateColumnTotal(1);
                // Renumbering is done only when the serial column is locked. For example, removing
                // row 2 of 4 leaves grid numbers and detail serials 1, 2, 3, with no gap.
                if (egcItems.GridColumns[0].Locked)
                {
                    for (i = 1; i <= egcItems.dgcMain.Rows.Count; i++)
                    {
                        egcItems.dgcMain[0, i - 1].Value = i;
                    }
                    for (i = 1; i <= lboDetails.Count; i++)
                    {
                        lboDetails[i - 1].SerialNumber = i;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prepares a cell before editing. The item lookup is seeded with the line's current item,
        /// and a discount formula is shown in place of the plain rate.
        /// </summary>
        private void egcItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strCell = "";
            try
            {
                // A row with a detail starts the lookup on its current item number and name. A row
                // without one starts empty, with 0 and an empty string.
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup && e.ColumnIndex == (int)eColTransBasic.ItemName)
                {
                    if (lboDetails.Count > e.RowIndex)
                    {
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = lboDetails[e.RowIndex].ItemNumber;
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = lboDetails[e.RowIndex].ItemName;
                    }
                    else
                    {
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = 0;
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = "";
                    }
                }
                // If the stored discount formula contains '+' or '-', the formula text is put into
                // the cell so the user edits the formula itself rather than its resulting rate.
                if (e.ColumnIndex == (int)eColTransPurchase.DiscountRate)
                {
                    strCell = BLCommon.UnboxString(lboDetails[e.RowIndex].DiscountFormula, 250);
                    if (strCell.Contains('+') || strCell.Contains('-'))
                    {
                        this.egcItems.dgcMain.Rows[e.RowIndex].Cells["DiscRate"].Value = strCell;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellBeginEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates one edited cell through blItems and, for purchase invoices and returns, tries
        /// to create a missing batch, MRP batch or HSN code from the entered text. Setting e.Cancel
        /// keeps the user in the cell when the entry stays invalid.
        /// </summary>
        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool blnValidCell=true;
            string strEnteredVal="";
            string strValNote="Invalid Entry";
            BOMstrHSNCode boHSN = new BOMstrHSNCode();
            BOMstrItemBatch boBatch = new BOMstrItemBatch();
            BOMstrItemPrice boPrice = new BOMstrItemPrice();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The grid's last row is skipped without any validation.
                if (e.RowIndex + 1 == egcItems.dgcMain.Rows.Count)
                {
                    return;
                }
                // When the grid's CellValidate flag is off, nothing is checked and blnValidCell
                // stays true, so the edit is accepted.
                if (egcItems.CellValidate)
                {
                    blItems.DocumentAmount = BLCommon.UnboxDouble(txtDocAmount.Text);
                    // The old and new cell text are stored on the grid. CellEndEdit later reads
                    // CellNewValue, for example to search items by the typed name.
                    egcItems.dgcMain.CellOldValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value);
                    strEnteredVal = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                    egcItems.dgcMain.CellNewValue = strEnteredVal;
                    // blItems decides whether the entry is valid, applies it to the line object,
                    // and leaves its reason in ValidationNote. That note is shown in the popups
                    // below.
                    blnValidCell = blItems.CellValidating(lboDetails[e.RowIndex], e.ColumnIndex, strEnteredVal);
                    strValNote = lboDetails[e.RowIndex].ValidationNote;
                    // The row is redrawn from the line object, whether the entry was valid or not.
                    RefreshControl(e.RowIndex);
                    ShowItemCostAndStock(e.RowIndex);
                }
                if (!blnValidCell)
                {
                    // Automatic creation of a missing master record happens only for purchase
                    // invoices and purchase returns. Other transaction types just show the
                    // validation note.
                    if (boHead.TransTypeNumber == (int)eTransType.PurchaseInvoice || boHead.TransTypeNumber == (int)eTransType.PurchaseReturn)
                    {
                        // An unknown batch code is created as a new batch for the line's item and
                        // unit. On success, a batch price carrying the line's MRP is also created.
                        if (e.ColumnIndex == (int)eColTransBasic.BatchCode)
                        {
                            boBatch.ItemNumber = lboDetails[e.RowIndex].ItemNumber;
                            boBatch.UnitNumber = lboDetails[e.RowIndex].UnitNumber;
                            boBatch.BatchCode = strEnteredVal;
                            boBatch.EditMode = false;
                            blnValidCell = EAInventory.CreateNewItemBatch(boBatch);
                            if (blnValidCell)
                            {
                                lboDetails[e.RowIndex].BatchNumber = boBatch.BatchNumber;
                                boPrice.MaxRetailPrice = lboDetails[e.RowIndex].MaxRetailPrice;
                                EAInventory.CreateNewBatchPrice(boBatch, boPrice);
                            }
                            else
                            {
                                lboDetails[e.RowIndex].BatchCode = "";
                                lboDetails[e.RowIndex].BatchNumber = 0;
                                egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value = egcItems.dgcMain.CellOldValue;
                                blnValidCell = true;
                            }
                        }
                        else if (e.ColumnIndex == (int)eColTransBasic.ItemMRP)
                        {
                            // MRP batches are created only when the batch type parameter is
                            // MRP-based and the line's item has batches enabled. Otherwise an
                            // invalid MRP is rejected with the validation note.
                            if (blItems.ItemBatchType == (int)eBatchType.MRP && lboDetails[e.RowIndex].OptBatchEnabled)
                            {
                                boBatch.ItemNumber = lboDetails[e.RowIndex].ItemNumber;
                                boBatch.UnitNumber = lboDetails[e.RowIndex].UnitNumber;
                                boBatch.BatchCode = strEnteredVal;
                                boBatch.EditMode = false;
                                // Creates a batch keyed by the entered MRP text. On success it
                                // also creates the batch price and calls CreateDefaultBatch for
                                // the item.
                                blnValidCell = EAInventory.CreateNewMRPBatch(boBatch);
                                if (blnValidCell)
                                {
                                    lboDetails[e.RowIndex].BatchNumber = boBatch.BatchNumber;
                                    boPrice.MaxRetailPrice = lboDetails[e.RowIndex].MaxRetailPrice;
                                    EAInventory.CreateNewBatchPrice(boBatch, boPrice);
                                    EAInventory.CreateDefaultBatch(boBatch.ItemNumber);
                                }
                                else
                                {
                                    lboDetails[e.RowIndex].BatchCode = "";
                                    lboDetails[e.RowIndex].BatchNumber = 0;
                                    egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value = egcItems.dgcMain.CellOldValue;
                                    blnValidCell = true;
                                }
                            }
                            else
                            {
                                egcItems.dgcMain.PopupMessage(strValNote, "Cell Validating", true);
                            }
                        }
                        else if (e.ColumnIndex == (int)eColTransBasic.HSNCode)
                        {
                            // A new HSN code is created only when the line has no HSN number yet.
                            // It takes the line's cess, GST (SalesTaxRate) and KFC rates, uses the
                            // entered text as both code and name, and is typed as goods.
                            if (lboDetails[e.RowIndex].HSNNumber == 0)
                            {
                                boHSN.ItemNumber = lboDetails[e.RowIndex].ItemNumber;
                                boHSN.CessRate = lboDetails[e.RowIndex].ItemCessRate;
                                boHSN.GSTRate = lboDetails[e.RowIndex].SalesTaxRate;
                                boHSN.KFCRate = lboDetails[e.RowIndex].ItemKFCRate;
                                boHSN.Code = strEnteredVal;
                                boHSN.Name = boHSN.Code;
                                boHSN.HSNType = (byte)eMstrHSNType.Goods;
                                boHSN.EditMode = false;
                                blnValidCell = EAInventory.CreateHSNCode(boHSN);
                                if (blnValidCell)
                                {
                                    lboDetails[e.RowIndex].HSNNumber = boHSN.Number;
                                }
                                else
                                {
                                    lboDetails[e.RowIndex].HSNCode = "";
                                    lboDetails[e.RowIndex].HSNNumber = 0;
                                    egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value = "";
                                    blnValidCell = true;
                                }
                            }
                            else
                            {
                                egcItems.dgcMain.PopupMessage(strValNote, "Cell Validating", true);
                            }
                        }
                        else
                        {
                            egcItems.dgcMain.PopupMessage(strValNote, "Cell Validating", true);
                        }
                    }
                    else
                    {
                        egcItems.dgcMain.PopupMessage(strValNote, "Cell Validating", true);
                    }
                }
                else if (e.ColumnIndex == (int)eColTransBasic.ItemName)
                {
                    // For a valid item-name entry, the typed text is kept in strNewItemName.
                    strNewItemName= egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                e.Cancel = !blnValidCell;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellValidating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Finishes a cell edit. It applies the lookup choice or the typed value to the line, lets
        /// blItems recalculate it, and refreshes the row and totals. On the quantity column it may
        /// merge a repeated item into another row.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            BOMstrItems boItem = new BOMstrItems();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup)
                {
                    if (e.ColumnIndex == (int)eColTransBasic.ItemName && lboDetails.Count > e.RowIndex)
                    {
                        // The lookup result from the item-name column is copied into the line.
                        // ItemNumber 0 means nothing was picked.
                        lboDetails[e.RowIndex].ItemNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                        lboDetails[e.RowIndex].ItemName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;
                        if (lboDetails[e.RowIndex].ItemNumber == 0)
                        {
                            // With nothing picked, the item is searched by the text captured in
                            // CellValidating, together with its price.
                            blItems.SearchItemPlusPrice(lboDetails[e.RowIndex], egcItems.dgcMain.CellNewValue);
                            
                        }
                        else
                        {
                            blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                        }
                        TransactionLastPrice(e.RowIndex);
                        RefreshLastPrice(e.RowIndex);
                    }
                }
                else if (e.ColumnIndex == (int)eColTransBasic.SRItemCode)
                {
                    TransactionLastPrice(e.RowIndex);
                }
                else if (lboDetails.Count > e.RowIndex)
                {
                    // A discount entry that contains '+' or '-' and unboxes to 0 is put back in
                    // the cell as the line's numeric ItemDiscRate.
                    if (e.ColumnIndex == (int)eColTransPurchase.DiscountRate && BLCommon.UnboxDouble(egcItems.dgcMain.CellNewValue) == 0)
                    {
                        if (egcItems.dgcMain.CellNewValue.Contains('+') || egcItems.dgcMain.CellNewValue.Contains('-'))
                        {
                            this.egcItems.dgcMain.Rows[e.RowIndex].Cells["DiscRate"].Value = lboDetails[e.RowIndex].ItemDiscRate;
                        }
                    }
                    // The cell value is copied into the line object before blItems recalculates
                    // it, so the recalculation uses the new entry.
                    RefreshObjectList(e.RowIndex,e. ColumnIndex);
                    blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                    ShowItemCostAndStock(e.RowIndex);
                }
                // The row and the column totals are refreshed for every column, including the
                // lookup and item code branches above.
                RefreshControl(e.RowIndex);
                CalculateColumnTotal(1);
                if (e.ColumnIndex == (int)eColTransBasic.ItemQuantity && lboDetails.Count > 0 && lboDetails.Count > e.RowIndex)
                {
                    // After a quantity edit, the line is checked for a repeat of an item entered
                    // earlier. A non-zero MergeItemRow means the line is merged, and the cursor is
                    // sent back to the item code cell of this row.
                    ItemRepeatValidation(e.RowIndex);
                    if (lboDetails[e.RowIndex].MergeItemRow != 0)
                    {
                        MergeItemRepetition(e.RowIndex);
                        egcItems.dgcMain.CurrentCell = egcItems.dgcMain[(int)eColTransBasic.SRItemCode, e.RowIndex];
                        // The Home and Tab keystrokes are queued to the focused control after the
                        // cursor has been moved to the item code cell.
                        System.Windows.Forms.SendKeys.Send("{HOME}");
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
                ShowItemCostAndStock(e.RowIndex);
                ItemPriceCompare(e.RowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the item grid. The current row and column stay 0 when the grid
        /// has no current row, so shortcuts then act on row 0.
        /// </summary>
        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            int intCurrRow=0;
            int intCurrCol=0;
            int intStart=0;
            int intEnd=0;
            int intTemp=0;
            try
            {
                if (egcItems.dgcMain.CurrentRow != null)
                {
                    intCurrRow = egcItems.dgcMain.CurrentRow.Index;
                    intCurrCol = egcItems.dgcMain.CurrentCell.ColumnIndex;
                }
                // F4 opens the sales summary when Shift is held, and the previous sales otherwise.
                if (e.KeyCode == Keys.F4)
                {
                    if (e.Shift)
                    {
                        cmsSalesSummary_Click(sender, e);
                    }
                    else
                    {
                        cmsSalesPrevious_Click(sender, e);
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // F5 reloads the item lookup data for the item-name column.
                    egcItems.dgcMain.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = new BLMstrItems().SearchDetails();
                    Cursor.Current = Cursors.Default;
                }
                else if (e.KeyCode == Keys.F6)
                {
                    // Shift+F6 runs price updation in the current edit mode. Plain F6 toggles
                    // price comparison, reruns it for the current row, and keeps the menu tick in
                    // step.
                    if (e.Shift)
                    {
                        ItemPriceUpdation(blnEditMode);
                    }
                    else
                    {
                        blnPriceCompare = !blnPriceCompare;
                        ItemPriceCompare(intCurrRow);
                        cmsPriceCompare.Checked = blnPriceCompare;
                    }
                }
                else if (e.KeyCode == Keys.F8)
                {
                    // F8 applies the current lookup selection to the row when the lookup was not
                    // cancelled. This works from either the item name or the item code column, but
                    // the values are always read from the item-name column.
                    if (lboDetails.Count > intCurrRow && !egcItems.dgcMain.LookupCancel && (intCurrCol == (int)eColTransBasic.ItemName || intCurrCol == (int)eColTransBasic.SRItemCode))
                    {
                        intCurrCol = (int)eColTransBasic.ItemName;
                        lboDetails[intCurrRow].ItemNumber = egcItems.dgcMain.GridColumns[intCurrCol].LookupValue;
                        lboDetails[intCurrRow].ItemName = egcItems.dgcMain.GridColumns[intCurrCol].LookupString;
                        blItems.CellEditCompleted(lboDetails[intCurrRow], intCurrCol);
                        RefreshControl(intCurrRow);
                        CalculateColumnTotal(1);
                    }
                }
                else if (e.KeyCode == Keys.F9)
                {
                    if (e.Shift)
                    {
                        // Shift+F9 fills down. Only the listed columns respond; in any other
                        // column, Shift+F9 does nothing.
                        switch (intCurrCol)
                        {
                            case (int)eColTransBasic.ItemQuantity:
                            case (int)eColTransPurchase.DiscountRate:
                            case (int)eColGSTBasedTransaction.KFCRate:
                            case (int)eColGSTBasedTransaction.CessRate:
                            case (int)eColTransPurchase.AddCessRate:
                            case (int)eColGSTBasedTransaction.DiscRateAfterTax:
                                // The first and last selected cells set the row range, and the
                                // swap puts the lower index first. For example, selecting from row
                                // 5 up to row 2 gives start 2 and end 5, and rows 2 to 5 take row
                                // 2's value.
                                intStart = egcItems.dgcMain.SelectedCells[0].RowIndex;
                                intEnd = egcItems.dgcMain.SelectedCells[egcItems.dgcMain.SelectedCells.Count - 1].RowIndex;
                                if (intStart > intEnd)
                                {
                                    intTemp = intStart;
                                    intStart = intEnd;
                                    intEnd = intTemp;
                                }
                                for (int intRow = intStart; intRow <= intEnd; intRow++)
                                {
                                    if (intCurrCol == (int)eColTransBasic.ItemQuantity)
                                    {
                                        lboDetails[intRow].ItemQuantity = lboDetails[intStart].ItemQuantity;
                                    }
                                    else if (intCurrCol == (int)eColTransPurchase.DiscountRate)
                                    {
                                        lboDetails[intRow].ItemDiscRate = lboDetails[intStart].ItemDiscRate;
                                    }
                                    else if (intCurrCol == (int)eColGSTBasedTransaction.KFCRate)
                                    {
                                        lboDetails[intRow].TaxRateCache = lboDetails[intStart].SalesTaxRate;
                                    }
                                    else if (intCurrCol == (int)eColGSTBasedTransaction.CessRate)
                                    {
                                        lboDetails[intRow].ItemCessRate = lboDetails[intStart].ItemCessRate;
                                    }
                                    else if (intCurrCol == (int)eColTransPurchase.AddCessRate)
                                    {
                                        lboDetails[intRow].AddCessRate = lboDetails[intStart].AddCessRate;
                                    }
                                    else if (intCurrCol == (int)eColGSTBasedTransaction.DiscRateAfterTax)
                                    {
                                        lboDetails[intRow].DiscRateAfterTax = lboDetails[intStart].DiscRateAfterTax;
                                    }
                                    // Each filled row is recalculated and redrawn. Totals are
                                    // recalculated once, after the loop.
                                    blItems.CellEditCompleted(lboDetails[intRow], intCurrCol);
                                    RefreshControl(intRow);
                                }
                                CalculateColumnTotal(1);
                                break;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F10)
                {
                    if (egcItems.dgcMain.Rows.Count > intCurrRow)
                    {
                        if (e.Shift)
                        {
                            // Shift+F10 works only on pack jobs with textile batches. It creates a
                            // batch for a line that has none, shows its code, and then updates
                            // batch grouping.
                            if (this.boHead.TransTypeNumber == (int)eTransType.PackJob && BOGeneralOption.ItemBatchType == (int)eBatchType.Textile && lboDetails.Count>intCurrRow)
                            {
                                if (lboDetails[intCurrRow].BatchNumber == 0)
                                {
                                    blItems.CreateTextileBatch(lboDetails[intCurrRow], this.boHead.TransTypeNumber);
                                    egcItems.dgcMain[(int)eColTransBasic.BatchCode, intCurrRow].Value = lboDetails[intCurrRow].BatchCode;
                                }
                                UpdateBatchGrouping(intCurrRow);
                            }
                        }
                        else
                        {
                            // Plain F10 on a row with no detail first adds a row, which also adds
                            // its detail, and moves to that row's item name before creating a new
                            // item.
                            if (lboDetails.Count <= intCurrRow)
                            {
                                egcItems.dgcMain.Rows.Add();
                                egcItems.dgcMain.CurrentCell = egcItems.dgcMain.Rows[intCurrRow].Cells["ItemName"];
                            }
                            CreateNewItem();
                        }
                    }
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    // Tab on the quantity column runs the same repeat check and merge as
                    // CellEndEdit.
                    if(e.KeyCode == Keys.Tab && intCurrCol==(int)eColTransBasic.ItemQuantity && lboDetails.Count>0 && lboDetails.Count>intCurrRow)
                    {
                        ItemRepeatValidation(intCurrRow);
                        if (lboDetails[intCurrRow].MergeItemRow != 0)
                        {
                            MergeItemRepetition(intCurrRow);
                            egcItems.dgcMain.CurrentCell = egcItems.dgcMain[(int)eColTransBasic.SRItemCode, intCurrRow];
                            System.Windows.Forms.SendKeys.Send("{HOME}");
                            System.Windows.Forms.SendKeys.Send("{TAB}");
                        }
                    }
                }

                else if (e.KeyCode == Keys.Delete)
                {
                    // With textile batches, Delete in the batch code column unlinks the line's
                    // batch by clearing its number, code and name.
                    if (intCurrCol == (int)eColTransBasic.BatchCode && BOGeneralOption.ItemBatchType == (int)eBatchType.Textile)
                    {
                        lboDetails[intCurrRow].BatchNumber = 0;
                        lboDetails[intCurrRow].BatchCode = "";
                        lboDetails[intCurrRow].BatchName = "";
                        RefreshControl(intCurrRow);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void egcItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the item code column moves straight to the item name cell of the same
                // row.
                if (e.KeyChar == (char)Keys.Enter && this.egcItems.dgcMain.CurrentCell.ColumnIndex == (int)eColTransBasic.SRItemCode)
                {
                    egcItems.dgcMain.CurrentCell = egcItems.dgcMain[(int)eColTransBasic.ItemName, egcItems.dgcMain.CurrentCell.RowIndex];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Clicking the serial number cell, while that column is locked, shows the row's validation
        /// note. Any exception here is ignored without a message.
        /// </summary>
        private void egcItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row must exist in both the grid and lboDetails before its note is read.
                if (egcItems.dgcMain.Rows.Count > e.RowIndex && lboDetails.Count > e.RowIndex)
                {
                    if (egcItems.GridColumns[e.ColumnIndex].Name.ToUpper() == "SLNUMBER" && egcItems.GridColumns[0].Locked)
                    {
                        egcItems.dgcMain.PopupMessage(lboDetails[e.RowIndex].ValidationNote, "Validation Note", true);
                    }
                }
            }
            catch(Exception)
            { }
        }

        /// <summary>
        /// On entering a row, the row's cost and stock are shown, prices are compared when that
        /// mode is on, and the last price is refreshed only while the "tabPageMore" footer tab is
        /// open.
        /// </summary>
        private void egcItems_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ShowItemCostAndStock(e.RowIndex);
                if (blnPriceCompare)
                {
                    ItemPriceCompare(e.RowIndex);
                }
                if (tabFooter.SelectedTab.Name == "tabPageMore")
                {
                    RefreshLastPrice(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowEnter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void egcItems_Enter(object sender, EventArgs e)
        {
            try
            {
                // When focus enters the grid with a current cell that holds no pending edit, the
                // cursor is put on the item code cell of the first row.
                if (!egcItems.dgcMain.IsCurrentCellDirty && egcItems.dgcMain.CurrentCell != null)
                {
                    egcItems.dgcMain.Focus();
                    egcItems.dgcMain.CurrentCell = egcItems.dgcMain[(int)eColTransBasic.SRItemCode, 0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC Enter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
