/*
 * Runs the entry screen for stock-table transactions. The grid and the list lboDetails are kept in
 * step by row index. Grid events fill and recompute each line through BLTransStockDetails, then
 * write it back to the grid and re-total it. Clear and FindDetails reset or load boMain and the
 * list together. SaveDetails hands boMain, with the lines that have an item, to BLTransStockHead.
 * boMain must be set before the form loads, because the Load handler, Clear and the column setup
 * all read its type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

using GeneralTools.BLL;

using UserControls.UIL;

using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Stock entry for the transactions kept in the stock tables: physical stock, stock adjust and
    /// damage stock. EAInventory.StockTransaction sets boMain to the head of the wanted type. For
    /// physical stock the counted stock is entered and the quantity is the difference from the
    /// current stock; the others take the quantity itself.
    /// </summary>
    public partial class frmTransStockEntry : Form, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        /// <summary>
        /// Head object for the transaction type, assigned by the caller before Load; every save,
        /// find, browse and delete works on this one instance.
        /// </summary>
        public BOTransStockHead boMain;
        /// <summary>
        /// Holds the error copied from blHead after a failed save or find, so the caller can read
        /// it after the message is shown.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// True only after FindDetails has loaded a stored entry; Clear sets it back to false, and
        /// DeleteDetails refuses to run while it is false.
        /// </summary>
        private bool blnEditMode = false;
        private BLTransStockHead blHead = new BLTransStockHead();
        private BLTransStockDetails blItems = new BLTransStockDetails();
        /// <summary>
        /// One line per grid row, matched by row index, including the empty entry row at the
        /// bottom; most grid handlers index into it with e.RowIndex.
        /// </summary>
        private List<BOTransStockDetails> lboDetails = new List<BOTransStockDetails>();

        public frmTransStockEntry()
        {
            InitializeComponent();
            try
            {
                // The series list is bound before Load so Clear can read the selected series; if
                // loading fails, a message is shown and the form opens with an empty combo.
                cboSeries.DataSource = new BLMstrSeries().SearchDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmTransStockEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmTransStockEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // If boMain was not set, this throws; the catch shows the message and the form
                // stays without columns.
                this.Text = boMain.TransactionName;
                // The line logic needs the type before any cell is edited, for example to treat
                // physical stock differently.
                blItems.TransTypeNumber = boMain.TransTypeNumber;
                // Without this, binding could add columns beyond the DGVColumn set built next.
                egcItems.dgcMain.AutoGenerateColumns = false;
                GridColumnSettings();
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            blnEditMode = false;
            boMain.EditMode = false;
            // The series is read first because the next key and transaction numbers below are
            // drawn for this series and year.
            boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
            boMain.YearNumber = BOGlobal.YearNumber;
            boMain.TransHeadNumber = blHead.NextKeyNumber(boMain);
            txtTransNumber.Text = blHead.NextTransNumber(boMain).ToString();
            // Today's date is written as day, month, year to match the two-two-four digit mask on
            // the date box.
            mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
            txtTransRemarks.Text = "";
            txtTransAmount.Text = "";
            lblUser.Text = "Counter: " + BOGlobal.MachineName + "   User: " + BOGlobal.UserName;
            // The list is emptied first: clearing the grid makes its new entry row again, and that
            // row's RowsAdded gives it its line, so the list keeps one line a grid row.
            lboDetails.Clear();
            boMain.TransDetails.Clear();
            egcItems.dgcMain.Rows.Clear();
        }

        /// <summary>
        /// Columns follow eColTransStock. Caption, width, focus and lock come from the column
        /// settings EAInventory.StockTransaction loads for the type, found by the configured column
        /// number in BOTransInventoryHead.ColumnNumbers; a column with no setting is hidden.
        /// </summary>
        private void GridColumnSettings()
        {
            // Only physical stock gets a locked quantity column, because there the quantity comes
            // from the counted stock.
            bool blnPhysical = (boMain.TransTypeNumber == (int)eTransType.PHYSICALSTOCK);
            DataRow[] arrSetting;
            // One name a column, in the order of eColTransBasic and then eColTransStock, whose
            // numbers BLTransStockDetails.CellEditCompleted works by.
            string[] vstrNames =
                {
                    "SlNumber", "ItemCode", "ItemName", "ItemRemarks", "BatchCode", "UnitCode", "HSNCode", "ExpiryDate", "MRPrice",
                    "CurrentStock", "PhysicalStock", "Quantity", "UnitPrice", "GrossAmount", "GSTRate", "CessRate", "WastageRate",
                    "PackingExpRate", "OtherExpRate", "ItemCostRate", "ItemCostAmount", "ItemNumber"
                };
            int intCount = vstrNames.Length;
            DGVColumn[] pColumns = new DGVColumn[intCount];

            for (int intRow = 0; intRow < intCount; intRow++)
            {
                pColumns[intRow] = new DGVColumn();
                pColumns[intRow].Order = intRow;
                pColumns[intRow].Number = intRow;
                pColumns[intRow].Name = vstrNames[intRow];
                // Width 0 is the default, so a column with no setting row ends up hidden by the
                // Visible rule below.
                pColumns[intRow].Width = 0;
                // The filter uses the configured column number at the same index, so the order of
                // vstrNames must match the order of ColumnNumbers.
                arrSetting = new BLConfigSettingsColumn().GetSettingsTableRow(boMain.TransTypeNumber, "ColumnNumber = " + BOTransInventoryHead.ColumnNumbers[intRow]);
                if (arrSetting != null && arrSetting.Length > 0)
                {
                    pColumns[intRow].Title = BLCommon.UnboxString(arrSetting[0]["ValueViewCaption"], 250);
                    pColumns[intRow].Width = BLCommon.UnboxInteger(arrSetting[0]["ValueViewWidth"]);
                    pColumns[intRow].Focus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrSetting[0]["ValueColumnFocus"]));
                    pColumns[intRow].Locked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrSetting[0]["ValueColumnLocked"]));
                }
                // A configured width of 0 also hides the column, so a setting can hide a column as
                // well as size it.
                pColumns[intRow].Visible = (pColumns[intRow].Width != 0);
                // A hidden column can never take focus, even when its setting asks for it.
                pColumns[intRow].Focus = pColumns[intRow].Focus && pColumns[intRow].Visible;
                // Indexes 1 to 7, ItemCode through ExpiryDate, are text and align left; the serial
                // number and every column from MRPrice on align right.
                pColumns[intRow].Align = (intRow >= 1 && intRow <= 7) ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
            }
            // The lookup on the item name column is what sends CellEndEdit down its lookup branch;
            // its data is the item master list.
            pColumns[(int)eColTransBasic.ItemName].HasLookup = true;
            pColumns[(int)eColTransBasic.ItemName].LookupData = new BLMstrItems().SearchDetails();
            // These overrides run after the settings loop, so the serial, current stock and gross
            // amount columns are always read-only, whatever the configuration says.
            pColumns[(int)eColTransBasic.SlNumber].Locked = true;
            pColumns[(int)eColTransBasic.SlNumber].Focus = false;
            pColumns[(int)eColTransStock.CurrentStock].Locked = true;
            pColumns[(int)eColTransStock.CurrentStock].Focus = false;
            pColumns[(int)eColTransStock.GrossAmount].Locked = true;
            pColumns[(int)eColTransStock.GrossAmount].Focus = false;
            // For physical stock the quantity is worked out from the counted stock.
            pColumns[(int)eColTransStock.Quantity].Locked = pColumns[(int)eColTransStock.Quantity].Locked || blnPhysical;
            // Quantity and gross amount are the only columns totalled in the total row that
            // ShowColumnTotal refreshes.
            pColumns[(int)eColTransStock.Quantity].Total = true;
            pColumns[(int)eColTransStock.GrossAmount].Total = true;

            egcItems.TotalCaption = 2;
            egcItems.TotalValidation = (int)eColTransStock.ItemNumber;
            // Assigning GridColumns comes last, after every column has been filled in.
            egcItems.GridColumns = pColumns;
        }

        #region Grid

        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Each added row gets a blank line at the end of the list; FindDetails and
                // PadLines rely on this to keep indexes matched.
                lboDetails.Add(new BOTransStockDetails());
                // The new row is numbered from its index, and the bottom entry row is then
                // renumbered to the row count. For example, adding index 2 when there are four
                // rows sets row 2 to 3 and the last row to 4.
                egcItems.dgcMain[0, e.RowIndex].Value = (e.RowIndex + 1);
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // The list can be shorter than the grid, so removal is skipped when no line exists
                // at that index.
                if (lboDetails.Count > e.RowIndex)
                {
                    lboDetails.RemoveAt(e.RowIndex);
                }
                // Every row is renumbered from 1. Removing row 1 of four leaves three rows,
                // numbered 1, 2 and 3.
                for (int intRow = 1; intRow <= egcItems.dgcMain.Rows.Count; intRow++)
                {
                    egcItems.dgcMain[0, intRow - 1].Value = intRow;
                }
                // The removed line's gross amount leaves the total here.
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The line must exist before it is indexed below.
                PadLines(e.RowIndex);
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup)
                {
                    // The item picked in the lookup fills the line: batch, unit, price and stock.
                    lboDetails[e.RowIndex].ItemNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                    // The column exposes the picked item's number and name; the line logic then
                    // fills in the rest for that item.
                    lboDetails[e.RowIndex].ItemName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;
                    blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                }
                else if (e.ColumnIndex != (int)eColTransBasic.ItemCode)
                {
                    // A typed code was already looked up while the cell was validated.
                    RefreshObjectList(e.RowIndex);
                    // Cell values are first copied into the line so that CellEditCompleted
                    // recomputes from what the user typed.
                    blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                }
                // Both branches, and an ItemCode edit, end by writing the line back to the row and
                // re-totalling.
                RefreshControl(e.RowIndex);
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A typed item code is looked up here, with the item's price and current stock; an
        /// unknown code keeps the cell open.
        /// </summary>
        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool blnValid = true;
            string strValue = "";
            try
            {
                // EditedFormattedValue is the text still being typed, read before the grid commits
                // it to the cell.
                strValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                PadLines(e.RowIndex);
                // A line with no item and nothing typed is not validated, so leaving the empty
                // entry row cannot block focus.
                if (lboDetails[e.RowIndex].ItemNumber == 0 && string.IsNullOrEmpty(strValue))
                {
                    return;
                }
                // When CellValidate is off, blnValid stays true and every entry is accepted.
                if (egcItems.CellValidate)
                {
                    // The line logic checks the value and may fill the line, for example from a
                    // typed item code; the row is refreshed whether or not it passed.
                    blnValid = blItems.CellValidating(lboDetails[e.RowIndex], e.ColumnIndex, strValue);
                    RefreshControl(e.RowIndex);
                    if (!blnValid)
                    {
                        egcItems.dgcMain.PopupMessage("Invalid entry", "Cell Validating", true);
                    }
                }
                // Cancelling keeps the cell in edit mode until a valid value is entered. If an
                // exception is thrown first, Cancel is never set and the cell is accepted.
                e.Cancel = !blnValid;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellValidating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives every grid row up to intRowIndex its line. Mono makes the new entry row without
        /// raising RowsAdded, so the row being typed in may have none yet.
        /// </summary>
        private void PadLines(int intRowIndex)
        {
            // Lines are added until the index exists. For index 3 with two lines, two blank lines
            // are added.
            while (lboDetails.Count <= intRowIndex)
            {
                lboDetails.Add(new BOTransStockDetails());
            }
        }

        private void RefreshControl(int intRowIndex)
        {
            DataGridViewRow dgvRow;
            BOTransStockDetails boLine;
            // Nothing is written unless both the row and its line exist, so a row with no line yet
            // is left alone.
            if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
            {
                dgvRow = egcItems.dgcMain.Rows[intRowIndex];
                boLine = lboDetails[intRowIndex];
                // Cells are addressed by the names given in GridColumnSettings. Only these twelve
                // are written; the other columns keep whatever they already hold.
                dgvRow.Cells["ItemCode"].Value = boLine.ItemCode;
                dgvRow.Cells["ItemName"].Value = boLine.ItemName;
                dgvRow.Cells["UnitCode"].Value = boLine.UnitCode;
                dgvRow.Cells["BatchCode"].Value = boLine.BatchCode;
                dgvRow.Cells["MRPrice"].Value = boLine.MaxRetailPrice;
                dgvRow.Cells["CurrentStock"].Value = boLine.CurrentStock;
                dgvRow.Cells["PhysicalStock"].Value = boLine.PhysicalStock;
                dgvRow.Cells["Quantity"].Value = boLine.ItemQuantity;
                dgvRow.Cells["UnitPrice"].Value = boLine.ItemUnitPrice;
                dgvRow.Cells["GrossAmount"].Value = boLine.GrossAmount;
                dgvRow.Cells["ItemRemarks"].Value = boLine.ItemRemarks;
                dgvRow.Cells["ItemNumber"].Value = boLine.ItemNumber;
            }
        }

        private void RefreshObjectList(int intRowIndex)
        {
            // Only the five editable numbers and the remarks are read back. Item, stock and amount
            // fields stay as the line logic set them.
            DataGridViewRow dgvRow = egcItems.dgcMain.Rows[intRowIndex];
            BOTransStockDetails boLine = lboDetails[intRowIndex];
            boLine.MaxRetailPrice = BLCommon.UnboxDouble(dgvRow.Cells["MRPrice"].Value);
            boLine.PhysicalStock = BLCommon.UnboxDouble(dgvRow.Cells["PhysicalStock"].Value);
            boLine.ItemQuantity = BLCommon.UnboxDouble(dgvRow.Cells["Quantity"].Value);
            boLine.ItemUnitPrice = BLCommon.UnboxDouble(dgvRow.Cells["UnitPrice"].Value);
            boLine.ItemRemarks = BLCommon.UnboxString(dgvRow.Cells["ItemRemarks"].Value, 250);
        }

        private void CalculateTransAmount()
        {
            double dblAmount = 0;
            // The grid's total row is refreshed from the cells, while the footer amount is summed
            // from the lines, so both depend on RefreshControl having run.
            egcItems.ShowColumnTotal();
            // Every line is summed, including the blank entry line. For example, lines of 120.5
            // and 79.5 give 200, formatted by AmountFormat.
            foreach (BOTransStockDetails boLine in lboDetails)
            {
                dblAmount += boLine.GrossAmount;
            }
            txtTransAmount.Text = BLCommon.AmountFormat(dblAmount);
        }

        #endregion

        #region IWinChildTransaction

        public void NewDetails()
        {
            try
            {
                Clear();
                // Focus goes to the date box, ready for the next entry.
                mskTransDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveDetails()
        {
            try
            {
                // The edit flag tells the save whether boMain was loaded from a stored entry.
                boMain.EditMode = blnEditMode;
                boMain.YearNumber = BOGlobal.YearNumber;
                boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boMain.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boMain.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                // The amount is parsed back from the footer text, so it is the figure
                // CalculateTransAmount last wrote.
                boMain.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                boMain.TransactionRemarks = txtTransRemarks.Text.Trim();
                boMain.EnteredDateTime = DateTime.Now.ToString();
                boMain.CounterCreated = BOGlobal.MachineName;
                boMain.UserNumberCreated = BOGlobal.UserNumber;
                // Lines with no item, such as the empty entry row, are dropped before saving.
                boMain.TransDetails = lboDetails.FindAll(bo => bo.ItemNumber != 0);

                Cursor.Current = Cursors.WaitCursor;
                if (blHead.SaveDetails(boMain))
                {
                    // After a successful save the screen resets, so a new entry gets fresh
                    // numbers.
                    NewDetails();
                }
                else
                {
                    objErr = blHead.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is reset here so it comes back even when the save throws.
                Cursor.Current = Cursors.Default;
            }
        }

        public void SearchDetails()
        {
            TransTools.UIL.frmSearchTransaction frmSearch;
            try
            {
                frmSearch = new TransTools.UIL.frmSearchTransaction(boMain);
                // The dialog lists entries through blHead's search, passed in as a delegate.
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                // A head number of 0 means the dialog closed without a pick.
                if (frmSearch.lngHeadNumber != 0)
                {
                    FindDetails(Convert.ToInt64(frmSearch.lngHeadNumber));
                }
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void FindDetails(long lngHeadNumber)
        {
            List<BOTransStockDetails> lboFound;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Clear runs first so that the grid and list start empty and the head number set
                // next is not overwritten.
                Clear();
                boMain.TransHeadNumber = lngHeadNumber;
                if (blHead.FindDetails(boMain))
                {
                    // Edit mode is set only when the entry is found, which is what enables delete
                    // and marks the next save as an edit.
                    blnEditMode = true;
                    cboSeries.SelectedValue = (short)boMain.SeriesNumber;      // for Mono, which matches a combo value by type: series numbers are smallint
                    txtTransNumber.Text = boMain.TransactionNumber.ToString();
                    mskTransDate.Text = BLCommon.DateDataBoxing(boMain.TransactionDate);
                    txtTransRemarks.Text = boMain.TransactionRemarks;
                    lboFound = blItems.FindDetails(boMain);
                    // A null result from the details lookup loads no rows.
                    for (int intRow = 0; lboFound != null && intRow < lboFound.Count; intRow++)
                    {
                        // RowsAdded appends a blank line for the row; it is then replaced.
                        egcItems.dgcMain.Rows.Add();
                        lboDetails[intRow] = lboFound[intRow];
                        RefreshControl(intRow);
                    }
                    // The footer total is rebuilt from the loaded lines.
                    CalculateTransAmount();
                }
                else
                {
                    objErr = blHead.objErr;
                    MessageBox.Show(objErr.ErrorMessage, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void DeleteDetails()
        {
            try
            {
                // An entry must be loaded through FindDetails or browsing before it can be
                // deleted.
                if (!blnEditMode)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (MessageBox.Show("Are you sure to delete this transaction?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (blHead.DeleteDetails(boMain))
                    {
                        NewDetails();
                    }
                    else
                    {
                        MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// No print design is kept for these entries, as with the damage processing screen.
        /// </summary>
        public void PrintDetails(bool blnPView)
        {
        }

        public void BrowseDetails(bool blnNext)
        {
            long lngHeadNumber = 0;
            try
            {
                // blnNext picks the direction; any result of 0 or less is treated as no further
                // entry.
                lngHeadNumber = blHead.BrowseNextNumber(boMain, blnNext);
                if (lngHeadNumber > 0)
                {
                    FindDetails(lngHeadNumber);
                }
                else
                {
                    MessageBox.Show("No more documents", "Browse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void frmTransStockEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets F9 reach the form from any control. Marking it handled keeps the
            // focused control from also acting on it.
            if (e.KeyCode == Keys.F9)
            {
                SaveDetails();
                e.Handled = true;
            }
        }
    }
}
