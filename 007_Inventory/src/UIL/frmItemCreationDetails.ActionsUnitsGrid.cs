/*
 * Handles the save, search, find, print and delete actions of the item master form, plus the grid
 * that lists an item's units. Every action works through the shared business object boMain and the
 * logic object blMain, and each is gated by a privilege check against strPrivilegeValue, except
 * save and delete. FindDetails loads a record into the controls and sets blnEditMode, which
 * SaveDetails copies back into boMain so the next save is an update rather than an insert. The
 * units grid egcItems and the list lblUnits are kept index-for-index in step by the row and cell
 * event handlers, and SaveDetails hands that list to boMain as ItemUnits. After a successful save
 * or delete, NewDetails resets the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;
using MasterTools.BLL;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.UIL;
using Accounts.BLL;
using ShowMasterListing = BasicTools.BLL.ShowMasterListing;

namespace Inventory.UIL
{
    /// <summary>
    /// Created Date: 21-07-2017
    /// Description : Creation of Item
    /// </summary>
    public partial class frmItemCreationDetails : Form, IWinChildMaster
    {

        #region Saving

        /// <summary>
        /// To save the item details
        /// </summary>
        public void SaveDetails()
        {
            try
            {
                // The edit flag is copied first because it later decides whether a new bar code is
                // generated and how blMain.SaveDetails treats the record. blnEditMode is true only
                // after FindDetails has loaded an existing item.
                boMain.EditMode = blnEditMode;
                // The per-price-type values in the price grid dgvItemPrice are moved into boMain
                // by the shared price-type helper, rather than field by field as in the lines
                // below.
                BLL.BLConfigPriceTypes.AssignPriceTypeToObject(dgvItemPrice, boMain);
                boMain.ItemName = txtItemName.Text.UnboxString( 250);
                boMain.ItemCode = txtItemCode.Text.UnboxString( 250);
                boMain.ItemStatus = cboStatus.SelectedValue.UnboxByte();
                boMain.UnitNumberBasic = cboUnits.SelectedValue.UnboxInteger();
                boMain.SeriesNumber = cboSeries.SelectedValue.UnboxInteger();
                boMain.PriceCalculation = cboCalculation.SelectedValue.UnboxInteger();
                boMain.PrivilegeValue = strPrivilegeValue;
                // The lookup text boxes give their selected master key through NumberColumn, and
                // it is cast to int for most fields. HSNNumber takes the value without a cast.
                boMain.HSNNumber = txtHSNCode.NumberColumn;
                boMain.PriceGroupNumber = (int)txtPriceGroup.NumberColumn;
                boMain.CategoryNumber =(int) txtCategory.NumberColumn;
                boMain.ManufactureNumber = (int)txtManufacture.NumberColumn;
                boMain.ItemGroupNumber = (int)txtItemGroup.NumberColumn;
                boMain.BrandNumber = (int)txtItemBrand.NumberColumn;
                boMain.LedgerNumberSupplier = (int)txtSupplier.NumberColumn;    
                boMain.ItemRemarks = txtItemRemarks.Text.UnboxString( 250);
                boMain.ItemDescription = txtDescription.Text.UnboxString( 250);
                boMain.ItemLocation = txtItemLocation.Text.UnboxString( 250);
                boMain.GSTRate = cboGSTRate.Text.UnboxDouble();
                boMain.CessRate = txtCessRate.Text.UnboxDouble();
                boMain.AddCess= txtAddCess.Text.UnboxDouble();
                boMain.KFCRate = txtKFCRate.Text.UnboxDouble();
                boMain.VolumeQuantity = txtQtyVolume.Text.UnboxDouble();
                boMain.LegalUnitName = cboLegalUnitName.Text.UnboxString(250);
                boMain.LegalQuantity= txtLegalQuantity.Text.UnboxDouble();
                boMain.LegalBasicUnit = cboLegalBasicUnit.Text.UnboxString(250);
                boMain.LegalBasicSize = txtLegalBasicSize.Text.UnboxDouble();
                boMain.PriceGroupNumber = txtPriceGroup.Tag.UnboxInteger();
                boMain.PurchasePrice = txtPurchPrice.Text.UnboxDouble();
                boMain.ItemCostPrice = txtCostAmount.Text.UnboxDouble();
                boMain.StockMinimum = txtMinStock.Text.UnboxDouble();
                boMain.StockMaximum = txtMaxStock.Text.UnboxDouble();
                boMain.StockReorder = txtROStock.Text.UnboxDouble();
                boMain.PackingCode = txtPackCode.Text.UnboxString( 250);
                boMain.BARCode = txtBARCode.Text.UnboxString( 250);
                boMain.EANCode = txtEANCode.Text.UnboxString( 250);
                boMain.PLUCode = txtPLUCode.Text.UnboxString( 250);
                boMain.PrintName = txtPrintName.Text.UnboxString( 250);     
                boMain.BarPrintName = txtBarCodeName.Text.UnboxString( 250);
                boMain.WastageQuantity = txtQtyWastage.Text.UnboxDouble();
                boMain.PackingExpense = txtExpPacking.Text.UnboxDouble();
                boMain.SalesExpense = txtExpSales.Text.UnboxDouble();
                boMain.OtherExpenses = txtExpOthers.Text.UnboxDouble();
                boMain.ExpiryDateInfo = txtExpiryDate.Text.UnboxString(250);
                boMain.ItemExpiryDays = txtExpiryDays.Text.UnboxInteger();
                boMain.ConsumeWithin = txtConsume.Text.UnboxInteger();
                // Each check box is mapped to a byte flag with CheckStateToByte. FindDetails turns
                // these flags back into check states with CheckStateToBool when it loads a record.
                boMain.LetMRPGreater = ((CheckBox)chkMRPGreater).Checked.CheckStateToByte();
                boMain.LetMOPLess = ((CheckBox)chkMOPLess).Checked.CheckStateToByte();
                boMain.LetCostLess = ((CheckBox)chkCostLess).Checked.CheckStateToByte();
                boMain.LetZeroStock = ((CheckBox)chkZeroStock).Checked.CheckStateToByte();
                boMain.StockPointNumber = ((CheckBox)chkStockPoint).Checked.CheckStateToByte();
                boMain.BatchEnabled = ((CheckBox)chkBatchEnabled).Checked.CheckStateToByte();
                boMain.OpeningStock = txtStockOpening.Text.UnboxDouble();
                boMain.OpeningCost = txtCostOpening.Text.UnboxDouble();
                boMain.OpeningPrice = txtPriceOpening.Text.UnboxDouble();
                boMain.BatchListCount =txtBatchCount.Text.UnboxByte();
                boMain.RawMaterial = ((CheckBox)chkRawItem).Checked.CheckStateToByte();
                boMain.ProductionItem = ((CheckBox)chkProductionItem).Checked.CheckStateToByte();
                boMain.FinishedItem = ((CheckBox)chkFinishedItem).Checked.CheckStateToByte();
                // The units list is passed by reference. Edits made in the grid reach the saved
                // object through lblUnits, with no separate copy step.
                boMain.ItemUnits = lblUnits;
                boMain.PriceChanged = PriceChanged;
                boMain.PriceSource = "Item Creation Details";
                // The wait cursor stays on during the bar code generation and the save. The
                // finally block restores the default cursor, even if the save throws.
                Cursor.Current = Cursors.WaitCursor;
                // Only a new item gets a generated bar code, and it replaces whatever was typed in
                // txtBARCode. In edit mode the stored code is kept, and FindDetails makes that box
                // read-only.
                if (boMain.EditMode == false)
                {
                    boMain.BARCode = blMain.GenerateBarCode();
                }

                // On success the photograph is written only if an image was picked, and then
                // NewDetails clears the form. The photo is saved after the item so that it is
                // never stored for an item that failed to save.
                if (blMain.SaveDetails(boMain) == true)
                {
                    if (blnSaveImage == true) { SaveItemPhotograph(); }
                    NewDetails();
                }
                else
                {
                    // On failure, the error details are read from the static MasterTools
                    // BLMaster.objErr, not from a return value. They are kept in objErr before
                    // being shown.
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { Cursor.Current = Cursors.Default; }
        }

        #endregion

        #region Searching

        /// <summary>
        /// To search the item records
        /// </summary>
        public void SearchDetails()
        {
            int intKeyNumber = 0;
            bool blnRtn = false;
            DataTable dtbLoadSource = new DataTable();
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                // Searching needs the Edit privilege, because a picked item is opened straight
                // into edit mode through FindDetails.
                blnRtn = blMain.PrivilegeValidation(strPrivilegeValue, ePrivileges.Edit);
                if (blnRtn == true)
                {
                    // The three widths set the popup's column layout. Column 3 of the search grid
                    // is then given the heading MRP to label the price column that
                    // SearchItemPriceList returns.
                    dlgSearch.ColumnWidth = new LookupColumnWidth(60,20,20);
                    dlgSearch.dlgListMstr = new ShowMasterListing(blMain.SearchDetails);
                    dtbLoadSource = blMain.SearchItemPriceList();
                    dlgSearch.dgvSearch.Columns[3].HeaderText= "MRP";
                    dlgSearch.dtDataSearch = dtbLoadSource;
                    dlgSearch.ShowDialog();
                    // lngMstrNumber holds the key of the chosen row. It stays 0 when the dialog
                    // closes with nothing picked, which the check below treats as cancelled.
                    intKeyNumber = Convert.ToInt32(dlgSearch.lngMstrNumber);
                    dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    if (intKeyNumber != 0)
                    {
                        FindDetails(intKeyNumber);
                    }
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        #endregion

        #region Finding

        /// <summary>
        ///  To Fetch the item details
        /// </summary>
        /// <param name="lngKeyNumber">Key number of the item</param>
        public void FindDetails(long lngKeyNumber)
        {
            bool blnRtn = false;
            try
            {
                // The privilege is checked again here because FindDetails can be called directly,
                // not only from SearchDetails. On a search the check therefore runs twice.
                blnRtn = blMain.PrivilegeValidation(strPrivilegeValue, ePrivileges.Edit);
                if (blnRtn == false)
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // boMain is replaced by the loaded object. Its EditMode being true is how a
                // successful find is detected; otherwise the else branch shows the error kept in
                // objErr.
                boMain = blMain.FindDetails(lngKeyNumber);
                objErr = BLMaster.objErr;
                if (boMain.EditMode == true)
                {
                    // Once an item exists, its basic unit, item code, bar code, EAN code and PLU
                    // code are locked, so that later saves cannot change these identifiers.
                    cboUnits.Enabled = false;
                    txtItemCode.ReadOnly = true;
                    txtBARCode.ReadOnly = true;
                    txtEANCode.ReadOnly = true;
                    txtPLUCode.ReadOnly = true;
                    blnEditMode = boMain.EditMode;
                    txtItemNumber.Text = boMain.ItemNumber.UnboxString(250);
                    txtItemName.Text = boMain.ItemName.UnboxString( 250);
                    txtItemCode.Text = boMain.ItemCode.UnboxString(250);
                    boMain.PrivilegeValue = strPrivilegeValue;
                    cboStatus.SelectedValue = boMain.ItemStatus;
                    cboUnits.SelectedValue = (byte)boMain.UnitNumberBasic;
                    cboSeries.SelectedValue = boMain.SeriesNumber;
                    cboLegalUnitName.Text = boMain.LegalUnitName;
                    txtLegalQuantity.Text = boMain.LegalQuantity.ToString();
                    cboLegalBasicUnit.Text = boMain.LegalBasicUnit;
                    txtLegalBasicSize.Text = boMain.LegalBasicSize.ToString();
                    txtQtyVolume.Text = boMain.VolumeQuantity.UnboxString(250);
                    txtItemRemarks.Text = boMain.ItemRemarks.UnboxString(250);
                    txtDescription.Text = boMain.ItemDescription.UnboxString(250);
                    txtItemLocation.Text = boMain.ItemLocation.UnboxString(250);
                    txtPriceGroup.Tag = boMain.PriceGroupNumber;
                    txtPriceGroup.MasterNameValue(boMain.PriceGroupNumber);
                    cboCalculation.SelectedValue = boMain.PriceCalculation;
                    // If the stored calculation value matches no entry in the combo, SelectedIndex
                    // stays negative, and the combo falls back to value 1.
                    if (cboCalculation.SelectedIndex < 0) { cboCalculation.SelectedValue = 1; }
                    txtPurchPrice.Text = boMain.PurchasePrice.AmountFormat();
                    txtCostAmount.Text = boMain.ItemCostPrice.AmountFormat();
                    // The loaded price-type values are pushed back into the price grid. This is
                    // the reverse of the AssignPriceTypeToObject call in SaveDetails.
                    BLL.BLConfigPriceTypes.AssignPriceTypeToControl(dgvItemPrice, boMain);
                    txtMinStock.Text = boMain.StockMinimum.AmountFormat();
                    txtMaxStock.Text = boMain.StockMaximum.AmountFormat();
                    txtROStock.Text = boMain.StockReorder.AmountFormat();
                    txtPackCode.Text = boMain.PackingCode;
                    txtBARCode.Text = boMain.BARCode;
                    txtEANCode.Text = boMain.EANCode;
                    txtPLUCode.Text = boMain.PLUCode;
                    txtPrintName.Text = boMain.PrintName;
                    txtBarCodeName.Text = boMain.BarPrintName;
                    txtExpiryDate.Text = boMain.ExpiryDateInfo;
                    txtConsume.Text = boMain.ConsumeWithin.ToString();
                    txtExpiryDays.Text = boMain.ItemExpiryDays.ToString();
                    txtBatchCount.Text = boMain.BatchListCount.ToString();
                    txtQtyWastage.Text = boMain.WastageQuantity.AmountFormat();
                    txtExpPacking.Text = boMain.PackingExpense.AmountFormat();
                    txtExpSales.Text = boMain.SalesExpense.AmountFormat();
                    txtExpOthers.Text = boMain.OtherExpenses.AmountFormat();
                    ((CheckBox)chkMRPGreater).Checked = boMain.LetMRPGreater.CheckStateToBool();
                    ((CheckBox)chkMOPLess).Checked = boMain.LetMOPLess.CheckStateToBool();
                    ((CheckBox)chkCostLess).Checked = boMain.LetCostLess.CheckStateToBool();
                    ((CheckBox)chkZeroStock).Checked = boMain.LetZeroStock.CheckStateToBool();
                    ((CheckBox)chkStockPoint).Checked = boMain.StockPointNumber.CheckStateToBool();
                    ((CheckBox)chkBatchEnabled).Checked = boMain.BatchEnabled.CheckStateToBool();
                    ((CheckBox)chkRawItem).Checked = boMain.RawMaterial.CheckStateToBool();
                    ((CheckBox)chkProductionItem).Checked = boMain.ProductionItem.CheckStateToBool();
                    ((CheckBox)chkFinishedItem).Checked = boMain.FinishedItem.CheckStateToBool();
                    // The grid and the list are both emptied before refilling so that stale rows
                    // from the previous item cannot shift the indexes. Clearing the grid may also
                    // fire the row-removed handler, which trims lblUnits.
                    egcItems.ClearRows();
                    lblUnits.Clear();
                    if (boMain.ItemUnits != null)
                    {
                        // Each loaded unit gets a new grid row first. Adding the row lets
                        // dgcUnits_RowsAdded append a list entry at that index, and the indexed
                        // assignment then replaces it. For example, with two units, rows 0 and 1
                        // are added and lblUnits[0] and lblUnits[1] are overwritten. If the entry
                        // does not exist, the assignment throws and the outer catch ends the load.
                        for (int intRowIndex = 0; intRowIndex < boMain.ItemUnits.Count(); intRowIndex++)
                        {
                            egcItems.dgcMain.Rows.Add();
                            lblUnits[intRowIndex] = boMain.ItemUnits[intRowIndex];
                            // RefreshControl copies the unit's name, quantities and code from the
                            // list entry into the row that was just added.
                            RefreshControl(intRowIndex);
                        }
                    }

                    // The master lookup boxes are filled with MasterNameValue from their stored
                    // keys, so they show the master's name while keeping the key for the next
                    // save.
                    txtHSNCode.MasterNameValue(boMain.HSNNumber);
                    cboGSTRate.Text = boMain.GSTRate.AmountFormat();
                    txtCessRate.Text = boMain.CessRate.AmountFormat();
                    txtAddCess.Text = boMain.AddCess.AmountFormat();
                    txtKFCRate.Text = boMain.KFCRate.AmountFormat();
                    txtCategory.MasterNameValue(boMain.CategoryNumber);
                    txtItemGroup.MasterNameValue(boMain.ItemGroupNumber);
                    txtItemBrand.MasterNameValue(boMain.BrandNumber);
                    txtManufacture.MasterNameValue(boMain.ManufactureNumber);
                    txtSupplier.MasterNameValue(boMain.LedgerNumberSupplier);
                    txtStockOpening.Text = boMain.OpeningStock.UnboxString(250);
                    txtCostOpening.Text = boMain.OpeningCost.AmountFormat();
                    txtPriceOpening.Text = boMain.OpeningPrice.AmountFormat();
                    ShowItemPhotograph();
                    // Editing of units is allowed only for a loaded item. EditMode is always true
                    // inside this branch.
                    chkEditUnit.Enabled= boMain.EditMode;
                    // For batch-enabled items, a tooltip warns that prices in this grid are batch
                    // prices that transactions will not use.
                    if (boMain.BatchEnabled == 1)
                    {
                        tipMain.SetToolTip(dgvItemPrice, "Batch Price" +
                            "\nBatch is enabled for this item, therefore set the price for batch." +
                            "\nPrice defined here will not be shown in sales or any other transaction");
                    }
                }
                else
                {
                    // The error name is prefixed with Find so the message box title shows which
                    // action failed.
                    MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { Cursor.Current = Cursors.Default; }
        }

        #endregion

        #region Deletion

        /// <summary>
        /// To print the transaction
        /// </summary>
        /// <param name="blnPView">is print view enabled</param>
        public void PrintDetails(bool blnPView = true)
        {
            bool blnRtn = false;
            try
            {
                // Printing is gated by the Print privilege. A denied user sees the error from
                // BLMaster.objErr, and any exception here is ignored.
                blnRtn = blMain.PrivilegeValidation(strPrivilegeValue, ePrivileges.Print);
                if (blnRtn == false)
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// To delete the transaction
        /// </summary>
        public void DeleteDetails()
        {
            bool blnRtn = false;
            try
            {
                // The confirmation counter is reset on every delete attempt, so that an earlier,
                // unfinished confirmation cannot carry over.
                boMain.DelConfirmation = 0;
 
                // Only a record loaded through FindDetails, where EditMode is true, can be
                // deleted.
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please select a transaction to delete"
                        , "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Nothing in this method changes DelConfirmation, so the loop advances only if
                // blMain.DeleteConfirmation updates the boMain passed to it. The user may be asked
                // more than once, and No at any prompt leaves without deleting. The No button is
                // the default, so pressing Enter cancels.
                while (boMain.DelConfirmation < 2)
                {
                    if (MessageBox.Show(blMain.DeleteConfirmation(boMain).ToString()
                        , "Delete"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // The delete runs only when the counter is exactly 2. On success the form is
                // reset; on failure the error from BLMaster.objErr is shown.
                if (boMain.DelConfirmation == 2)
                {
                    blnRtn = blMain.DeleteDetails(boMain);
                    if (blnRtn)
                    {
                        NewDetails();
                    }
                    else
                    {
                        objErr = MasterTools.BLL.BLMaster.objErr;
                        MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        #endregion

        #region "Grid columns"

        /// <summary>
        /// To set the columns of the units grid
        /// </summary>
        private void GridColumnSettings()
        {
            int intIndx = 0;
            try
            {
                UserControls.UIL.DGVColumn[] arrColumn = new UserControls.UIL.DGVColumn[5];
                // Each header row gives the column name, the column number, the title and the
                // width in pixels, with a fifth field that the loop below does not read. The names
                // must match the cell names used by RefreshControl and RefreshObjectList.
                string[,] strHeader = {
                {"SlNumber","0","SlNo","50",""},
                {"UnitName","1","Unit","200",""},
                {"BasicQuantity","2","BasicUnit","100",""},
                {"SecondQuantity","3","Volume","100",""},
                {"ItemUnitCode","4","UnitCode","150",""}
                };


                for (intIndx = 0; intIndx < 5; intIndx++)
                {
                    arrColumn[intIndx] = new UserControls.UIL.DGVColumn();
                    arrColumn[intIndx].Focus = true; arrColumn[intIndx].Visible = true;
                    arrColumn[intIndx].Order = intIndx;
                    arrColumn[intIndx].Name = strHeader[intIndx, 0];
                    arrColumn[intIndx].Number = Convert.ToInt16(strHeader[intIndx, 1]);
                    arrColumn[intIndx].Title = strHeader[intIndx, 2];
                    arrColumn[intIndx].Width = Convert.ToInt16(strHeader[intIndx, 3]);
                    // A width of 0 hides a column. None of the five set here are 0, so all of them
                    // are visible.
                    if (arrColumn[intIndx].Width == 0) { arrColumn[intIndx].Visible = false; }
                    arrColumn[intIndx].Align = DataGridViewContentAlignment.MiddleLeft;
                }
                // The serial number column is excluded from focus, and the unit column gets a
                // lookup list of unit masters. CellEndEdit uses that lookup's selected value and
                // text.
                arrColumn[0].Focus = false;
                arrColumn[1].HasLookup = true;
                arrColumn[1].LookupData = new BLL.BLMstrUnits().SearchDetails();
                // Errors while building the columns are swallowed, which leaves the grid without
                // this layout.
                egcItems.GridColumns = arrColumn;
            }
            catch (Exception) { }
        }

        #endregion

        #region "DGV Events"

        /// <summary>
        /// To set Sl.number for new row added
        /// </summary>
        /// <param name="sender">Object which fired the event</param>
        /// <param name="e">Args for the event</param>
        private void dgcUnits_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                    // One empty unit entry is appended per event, which keeps lblUnits in step
                    // with the grid rows. This is the entry FindDetails later overwrites by index.
                    // It happens even when the event reports several rows added at once.
                    lblUnits.Add(new BOL.BOMstrItemUnits());
                    // The new row shows its one-based position, and the last row is always set to
                    // the row count. For example, with three rows, adding at index 2 gives serial
                    // number 3.
                    egcItems.dgcMain[0, e.RowIndex].Value = e.RowIndex + 1;
                    egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To set the SlNumber for rows removed
        /// </summary>
        /// <param name="sender">Object which fired the event</param>
        /// <param name="e">Args for the event</param>
        private void dgcUnits_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            int intRow = 0;
            try
            {
                // The matching list entry is removed only if it exists, so that a row with no
                // entry does not throw.
                if (lblUnits.Count > e.RowIndex) { lblUnits.RemoveAt(e.RowIndex); }
                // All rows are renumbered from 1. For example, removing the middle row of three
                // leaves serial numbers 1 and 2.
                for (intRow = 1; intRow <= egcItems.dgcMain.Rows.Count; intRow++)
                {
                    egcItems.dgcMain[0, intRow - 1].Value = intRow;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To refresh object with grid details
        /// </summary>
        /// <param name="sender">Object which fired the event</param>
        /// <param name="e">Args for the event</param>
        private void dgcUnits_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            new Inventory.BOL.BOMstrItems();
            try
            {
                // Edits in the lookup column store the chosen unit's key and name in the list
                // entry. Edits in other columns instead re-read the quantities and the unit code
                // from the row through RefreshObjectList.
                if (egcItems.dgcMain.GridColumns[e.ColumnIndex].HasLookup == true)
                {
                    // The count check skips rows that have no list entry yet.
                    if (e.ColumnIndex == 1 && lblUnits.Count > e.RowIndex)
                    {
                        lblUnits[e.RowIndex].UnitNumber = (int)egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                        lblUnits[e.RowIndex].UnitName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;
                    }
                }
                else
                {
                    RefreshObjectList(e.RowIndex, e.ColumnIndex);
                }
                // The list entry is written back to the row, so the cells show the values as they
                // were stored, after UnboxDouble or UnboxString.
                RefreshControl(e.RowIndex);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To validate the content of cell edited
        /// </summary>
        /// <param name="sender">Object which fired the event</param>
        /// <param name="e">Args for the event</param>
        private void dgcUnits_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            Boolean blnRtn = false;
            try
            {
                // The last row is skipped. Its serial number is set to the row count in
                // dgcUnits_RowsAdded.
                if (e.RowIndex + 1 == egcItems.dgcMain.Rows.Count) { return; }
                Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                // Cancel is set only after the edited value converts to a string. It is left
                // false, so the edit is accepted.
                blnRtn = true;
                e.Cancel = !blnRtn;
            }
            catch (Exception) { }
        }

        #endregion

        #region "Necessary Function"

        /// <summary>
        /// To refresh the grid control
        /// </summary>
        /// <param name="intRowIndex">Row index to refresh</param>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                // Both the grid and the list must contain the index. During loading or row removal
                // either one may be shorter, and the check keeps an out-of-range row from being
                // touched.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lblUnits.Count > intRowIndex)
                {
                    // The cells are addressed by the names given in GridColumnSettings, so
                    // changing those names there would break this copy.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitName"].Value = lblUnits[intRowIndex].UnitName.UnboxString( 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["BasicQuantity"].Value = lblUnits[intRowIndex].BasicQuantity.UnboxDouble();
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SecondQuantity"].Value = lblUnits[intRowIndex].SecondQuantity.UnboxDouble();
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemUnitCode"].Value = lblUnits[intRowIndex].ItemUnitCode.UnboxString( 250);

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To refresh the object list with new edit value
        /// </summary>
        /// <param name="intRowIndex">Row index edited</param>
        /// <param name="intColIndex">Column index edited</param>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                // Only the quantity and code cells are read here; the unit name and number come
                // from the lookup in CellEndEdit. This method has no bounds check, so a missing
                // list entry throws and is ignored by the catch.
                lblUnits[intRowIndex].BasicQuantity = egcItems.dgcMain.Rows[intRowIndex].Cells["BasicQuantity"].Value.UnboxDouble();
                lblUnits[intRowIndex].SecondQuantity = egcItems.dgcMain.Rows[intRowIndex].Cells["SecondQuantity"].Value.UnboxDouble();
                lblUnits[intRowIndex].ItemUnitCode = egcItems.dgcMain.Rows[intRowIndex].Cells["ItemUnitCode"].Value.UnboxString( 250);
            }
            catch (Exception) { }
        }
        #endregion
    }
}
