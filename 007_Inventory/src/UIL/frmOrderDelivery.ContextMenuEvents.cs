/*
 * Runs the context-menu commands and several input events of the order delivery form's item grid.
 * These cover inserting and removing rows, creating or editing items, opening report popups for
 * the current item, filling the cost, stock and profit labels, handling repeated items, importing
 * and exporting Excel data, applying a special discount, checking the date, and loading a sales
 * order by phone or document number. The handlers use the row index of egcItems.dgcMain to reach
 * the matching entry in lboDetails, so the grid and the list must keep the same order. Header
 * values come from boHead and display switches from boOption. ItemRepeatValidation stores a
 * 1-based MergeItemRow on the current detail, and MergeItemRepetition later reads it to combine
 * the two rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using MasterTools.BOL;
using Inventory.BOL;
using Inventory.BLL;
using Inventory.EAL;
using TransTools.BOL;
using TransTools.UIL;

using Accounts.BOL;
using Accounts.BLL;
using MasterTools.BLL;
using FileAccess.BLL;
using FileAccess.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using eFileTypes = FileAccess.BOL.eFileTypes;
using BOMstrAreaCodes = GeneralTools.BOL.BOMstrAreaCodes;

namespace Inventory.UIL
{
    public partial class frmOrderDelivery : Form, IWinChildInventory,
        IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region  Events..
        #region  Context Menu

        /// <summary>
        /// Adds a blank line above the current grid row. Nothing happens when the grid has no
        /// current row.
        /// </summary>
        private void cmsItmInsertRow_Click(object sender, EventArgs e)
        {
            int intRow;
            try
            {
                if (egcItems.dgcMain.CurrentRow != null)
                {
                    intRow = egcItems.dgcMain.CurrentRow.Index;
                    // The list and the grid both get the new entry at intRow, so the rows below
                    // keep the same index in each. For example, inserting at row 2 of 5 puts a
                    // blank at index 2 in both, and the old row 2 moves to index 3.
                    lboDetails.Insert(intRow, new BOTransSalesGroupDetails());
                    egcItems.dgcMain.Rows.Insert(intRow);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens item creation and then reloads the item lookup. CreateNewItem catches its own
        /// errors, so this catch only sees failures outside it.
        /// </summary>
        private void cmsItemCreation_Click(object sender, EventArgs e)
        {
            try
            {
                CreateNewItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateNewItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the edit screen for the item on the current row. A row past the end of lboDetails
        /// does nothing. With no current row, CurrentRow.Index throws and the message box shows the
        /// error.
        /// </summary>
        private void cmsEditSeletedItem_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            long lngItemNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;
                    EAInventory.EditSelectedItem(lngItemNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EditSeletedItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows report 1 with type 1 for the item on the current row. The same-category handler
        /// below differs only in type 2.
        /// </summary>
        private void cmsSameGroupItems_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            long lngItemNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;

                    ShowReportPopup(1, 1, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Group Items", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Report 1 with type 2 for the current row's item. A grid row with no detail entry gets a
        /// notice instead.
        /// </summary>
        private void cmsSameCategoryItems_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            long lngItemNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;

                    ShowReportPopup(1, 2, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// intReport is never changed, so this always calls ShowReportPopup(2, 0, item number).
        /// </summary>
        private void cmsSalesPrevious_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            long lngItemNumber = 0;
            int intReport = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;

                    ShowReportPopup(2, intReport, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsCopyTable_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the whole item grid, not only the selected cells, to the clipboard.
                BLFileAccess.CopyDataGridToClipboard(egcItems.dgcMain);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the current grid row unless it is the last row of the grid. The last row is left
        /// in place, so the final line of the grid can never be removed this way.
        /// </summary>
        private void cmsRowRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcItems.dgcMain.CurrentRow.Index != egcItems.dgcMain.Rows.Count - 1)
                {
                    // Only the grid row is removed here. Nothing in this method touches lboDetails
                    // directly.
                    egcItems.dgcMain.Rows.RemoveAt(egcItems.dgcMain.CurrentRow.Index);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region  Popups

        /// <summary>
        /// Builds a report request and shows it in a non-modal popup owned by the form's MDI
        /// parent. In this file, report 1 is called with type 1 or 2, report 2 with type 0, report
        /// 3 with the current item, and reports 4 and 5 with key 0. Only reports 4 and 5 receive
        /// row data from the grid.
        /// </summary>
        public void ShowReportPopup(int intReport, int intTypeReport, long lngKeyNumber)
        {
            BOReportGeneral boReport = new BOReportGeneral();

            frmReportPopups win = new frmReportPopups();
            try
            {
                boReport.ReportNumber = intReport;
                boReport.ReportTypeNumber = intTypeReport;
                boReport.ReportKeyNumber = lngKeyNumber;
                // The group type is the transaction type of the open header, so the popup knows
                // which kind of transaction the key belongs to.
                boReport.GroupTypeNumber = boHead.TransTypeNumber;
                // For report numbers other than 4 and 5 this is an empty table. If ShowGridTable
                // fails, it is null.
                boReport.ReportData = ShowGridTable(intReport);

                // The report logic object is set on the window before ShowReport runs, so the
                // report is built with it.
                win.blReport = new BLTransReportPopup();
                win.ShowReport(boReport);

                win.WindowState = FormWindowState.Normal;
                win.StartPosition = FormStartPosition.CenterScreen;
                // Show rather than ShowDialog, so the user can keep working in the order while the
                // popup is open.
                win.Show(this.MdiParent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReportPopup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns the detail list into a table for reports 4 and 5, one row per lboDetails entry in
        /// list order, with price and GST columns. Any other number returns a table with no columns
        /// or rows. On an exception it shows the error and returns null.
        /// </summary>
        public DataTable ShowGridTable(int intReport)
        {
            DataRow row;
            DataTable dtbTable = new DataTable();
            try
            {
                // Reports 4 and 5 share one column layout. The popup decides how to total it.
                if (intReport == 4 || intReport == 5)
                {
                    dtbTable.Columns.Add("ItemName", typeof(String));
                    dtbTable.Columns.Add("MRPrice", typeof(Double));
                    dtbTable.Columns.Add("SalesPrice", typeof(Double));
                    dtbTable.Columns.Add("CostPrice", typeof(Double));
                    dtbTable.Columns.Add("GSTRate", typeof(Double));
                    dtbTable.Columns.Add("GSTAmount", typeof(Double));
                    dtbTable.Columns.Add("CGSTAmount", typeof(Double));
                    dtbTable.Columns.Add("SGSTAmount", typeof(Double));

                    for (int i = 0; i < lboDetails.Count; i++)
                    {
                        row = dtbTable.NewRow();
                        row["ItemName"] = lboDetails[i].ItemName;
                        row["MRPrice"] = lboDetails[i].MaxRetailPrice;
                        // SalesPrice holds the net price after discount handling in the detail
                        // object, and CostPrice holds ItemCostAmount, not a separate cost price
                        // field.
                        row["SalesPrice"] = lboDetails[i].ItemNetPrice;
                        row["CostPrice"] = lboDetails[i].ItemCostAmount;
                        row["GSTRate"] = lboDetails[i].SalesTaxRate;
                        row["GSTAmount"] = lboDetails[i].SalesTaxAmount;
                        row["CGSTAmount"] = lboDetails[i].CGSTAmount;
                        row["SGSTAmount"] = lboDetails[i].SGSTAmount;

                        dtbTable.Rows.Add(row);
                    }
                }

                return dtbTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowGridTable", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        #endregion
        #region  Item Creation

        /// <summary>
        /// Opens the basic item creation dialog modally. It then reloads the ItemName column lookup
        /// so a newly saved item can be chosen in the grid, and puts focus back on the grid.
        /// </summary>
        private void CreateNewItem()
        {
            frmItemCreationBasic campus;
            BLMstrItems blItem;
            try
            {
                campus = new frmItemCreationBasic();
                campus.ShowDialog();
                campus.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                blItem = new BLMstrItems();
                // The lookup is reloaded however the dialog was closed. Cancelling the dialog only
                // costs one extra search.
                egcItems.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = blItem.SearchDetails();

                egcItems.dgcMain.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateNewItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region  Show Item Cost, Stock

        /// <summary>
        /// Show Item cost and current stock
        /// </summary>
        /// <param name="intRowItem">Row number of selected item</param>
        private void ShowItemCostAndStock(int intRowItem)
        {
            // Builds the cost and stock text for one detail row from two display options. With
            // both switched on, it reads "Cost : <formatted amount>", a line break, then "Stock :
            // <stock>". When the row is out of range or both options are off, the label is set to
            // an empty string, which clears any earlier value.
            string strItemCost = "";
            try
            {
                if (lboDetails.Count > intRowItem)
                {
                    if (boOption.ShowItemCost)
                    {
                        strItemCost = "Cost : " + BLCommon.AmountFormat(lboDetails[intRowItem].ItemCostAmount);
                    }
                    if (boOption.ShowItemStock)
                    {
                        // The line break is added only when a cost line is already there, so stock
                        // shown alone starts on the first line.
                        if (!String.IsNullOrEmpty(strItemCost)) strItemCost = strItemCost + "\n";
                        strItemCost = strItemCost + "Stock : " + lboDetails[intRowItem].CurrentStock;
                    }
                }

                lblCostStock.Text = strItemCost;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Show item profit amount and profit percent (PERCENT = {(SALE PRICE - COST PRICE) * QTY / TOTAL-AMT} * 100)
        /// </summary>
        /// <param name="intRowItem">Row number of selected item</param>
        private void ShowItemProfitAmount(int intRowItem)
        {
            // Produces two lines: the profit of the selected row, and the profit summed over every
            // detail row. For example, a net price of 120, a cost of 100, a quantity of 3 and a
            // row total of 360 give a profit of 60 and 60 / 360 × 100 ≈ 16.67%.
            string strItemPt = "";
            double dblQty = 0, dblCostPrice = 0, dblSalePrice = 0;
            double dblProfitPercent = 0, dblProfitAmount = 0, dblTotalAmount = 0;
            try
            {
                if (lboDetails.Count > intRowItem)
                {
                    if (boOption.ShowItemProfit)
                    {
                        dblSalePrice = lboDetails[intRowItem].ItemNetPrice;
                        dblCostPrice = lboDetails[intRowItem].ItemCostAmount;
                        dblQty = lboDetails[intRowItem].ItemQuantity;

                        dblTotalAmount = lboDetails[intRowItem].ItemTotalAmount;

                        dblProfitAmount = ((dblSalePrice - dblCostPrice) * dblQty);
                        // A zero row total leaves the percent at 0 instead of dividing by zero.
                        if (dblTotalAmount != 0)
                        {
                            dblProfitPercent = dblProfitAmount / dblTotalAmount * 100;
                        }

                        strItemPt = "Item Pt : " + BLCommon.AmountFormat(dblProfitAmount);
                        strItemPt = strItemPt + " (" + BLCommon.AmountFormat(dblProfitPercent) + "%)";

                        // The three running values are reset so the totals loop starts from zero.
                        // Resetting the percent means a zero grand total shows 0% rather than the
                        // row's percent.
                        dblProfitPercent = 0;
                        dblProfitAmount = 0;
                        dblTotalAmount = 0;

                        // Every entry in lboDetails counts, including a blank row with zero
                        // quantity, which adds nothing to either sum.
                        foreach (BOTransSalesGroupDetails boItem in lboDetails)
                        {
                            dblSalePrice = boItem.ItemNetPrice;
                            dblCostPrice = boItem.ItemCostAmount;
                            dblQty = boItem.ItemQuantity;

                            dblProfitAmount += ((dblSalePrice - dblCostPrice) * dblQty);
                            dblTotalAmount += boItem.ItemTotalAmount;
                        }
                        if (dblTotalAmount != 0)
                        {
                            dblProfitPercent = dblProfitAmount / dblTotalAmount * 100;
                        }

                        if (!String.IsNullOrEmpty(strItemPt)) strItemPt = strItemPt + "\n";
                        strItemPt = strItemPt + "Total Pt : " + BLCommon.AmountFormat(dblProfitAmount);
                        strItemPt = strItemPt + " (" + BLCommon.AmountFormat(dblProfitPercent) + "%)";
                    }
                }

                // The label is written even when the option is off or the row is missing, so stale
                // profit text is cleared.
                lblProfitAmount.Text = strItemPt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region  Refresh data

        /// <summary>
        /// Validate Item Repetition
        /// </summary>
        /// <param name="intCurRow">Current row</param>
        /// <returns></returns>
        public bool ItemRepeatValidation(int intCurRow)
        {
            // Looks for another row with the same item, unit and batch as intCurRow, and records
            // the decision on that row. The check runs unless repetition is enabled without a
            // warning. With Warning set, a popup appears and WarningAllow is stored. If Enabled is
            // also set, the user is asked: Yes keeps the row, and No marks it for merging. If
            // Enabled is not set, the row is always marked for merging. The method returns true
            // unless an exception occurs.
            bool blnSaveResult = true;
            string strMessage = "";
            BOTransSalesGroupDetails boRow = new BOTransSalesGroupDetails();
            try
            {
                // Enabled on and Warning off means repeats are accepted silently, so the whole
                // search is skipped.
                if (!boOption.ItemRepeat.Enabled || boOption.ItemRepeat.Warning)
                {
                    if (lboDetails.Count > 0 && lboDetails.Count > intCurRow)
                    {
                        boRow = lboDetails[intCurRow];
                        // After a Yes answer the loop carries on, so each further duplicate of the
                        // same item is asked about again.
                        for (int i = 0; i < lboDetails.Count; i++)
                        {
                            if (i != intCurRow && lboDetails[i].ItemNumber == boRow.ItemNumber &&
                                lboDetails[i].UnitNumber == boRow.UnitNumber &&
                                lboDetails[i].BatchNumber == boRow.BatchNumber)
                            {
                                // Both markers are cleared at each match before the options decide
                                // the outcome, so an earlier decision on this row does not carry
                                // over.
                                boRow.MergeItemRow = 0;
                                boRow.ValidationNumber = 0;
                                boRow.ValidationNote = "Item Repetition";

                                // The row number in the message is 1-based, matching what the user
                                // sees in the grid.
                                strMessage = "Selected item alredy entered in row " + (i + 1);
                                if (boOption.ItemRepeat.Warning)
                                {
                                    egcItems.dgcMain.PopupMessage(strMessage, "Item Repetition", true);
                                    boRow.ValidationNumber = (byte)eValidationTypes.WarningAllow;
                                }

                                if (boOption.ItemRepeat.Enabled)
                                {
                                    if (MessageBox.Show("Selected item alredy entered in row " + (i + 1) + ".\nDo you want to allow item repetition?\n(If you select NO, this item will merging to existing item)", "Item Repetition", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        boRow.ValidationNumber = (byte)eValidationTypes.WarningAllow;
                                    }
                                    else
                                    {
                                        // MergeItemRow is stored 1-based (i + 1), with 0 meaning
                                        // no merge target. MergeItemRepetition subtracts 1 to get
                                        // the index back.
                                        boRow.MergeItemRow = i + 1;
                                        boRow.ValidationNumber = (byte)eValidationTypes.ErrorSkip;

                                        // The method returns at the first duplicate chosen for
                                        // merging. Later duplicates are not checked.
                                        return blnSaveResult;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Selected item alredy entered in row " + (i + 1) + ".\nCan not allow item repetition, merging to existing item.", "Item Repetition", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    boRow.MergeItemRow = i + 1;
                                    boRow.ValidationNumber = (byte)eValidationTypes.ErrorSkip;

                                    return blnSaveResult;
                                }

                            }
                        }
                    }
                }

                return blnSaveResult;
            }
            catch (Exception ex)
            {
                // A failure is recorded in objErr rather than shown, and false tells the caller
                // the check did not complete.
                objErr.SetError(-1, "BLTransSalesDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Merge Item Repetition
        /// </summary>
        /// <param name="intCurRow">Current row</param>
        /// <returns></returns>
        public bool MergeItemRepetition(int intCurRow)
        {
            // Folds the current row into the row stored by ItemRepeatValidation. Call it after
            // ItemRepeatValidation has set a nonzero MergeItemRow on intCurRow. For example, with
            // MergeItemRow 2 and a current row 4 of quantity 3, the row at index 1 goes from
            // quantity 5 to 8, and grid row 4 is removed.
            bool blnSaveResult = true;
            int intMergeItemRow = 0;
            try
            {
                if (lboDetails.Count > 0 && lboDetails.Count > intCurRow)
                {
                    intMergeItemRow = lboDetails[intCurRow].MergeItemRow - 1;
                    // The item, unit and batch are checked again, so a target row edited since
                    // validation is not merged into.
                    if (intMergeItemRow != intCurRow && lboDetails[intMergeItemRow].ItemNumber == lboDetails[intCurRow].ItemNumber &&
                        lboDetails[intMergeItemRow].UnitNumber == lboDetails[intCurRow].UnitNumber &&
                        lboDetails[intMergeItemRow].BatchNumber == lboDetails[intCurRow].BatchNumber)
                    {
                        lboDetails[intMergeItemRow].ItemQuantity += lboDetails[intCurRow].ItemQuantity;
                        // CellEditCompleted is called with 11 after the quantity changes, so the
                        // target row's amounts are recalculated from the new quantity before the
                        // grid and totals are refreshed.
                        blItems.CellEditCompleted(lboDetails[intMergeItemRow], 11);

                        RefreshControl(intMergeItemRow);
                        CalculateColumnTotal(1);

                        // The current grid row is removed only after the target row and the column
                        // totals have been updated.
                        egcItems.dgcMain.Rows.RemoveAt(intCurRow);
                    }
                }

                return blnSaveResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransSalesDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        #endregion
        #region  User Events
        /// <summary>
        /// Pressing Enter in the cash received box asks whether to save. No is the default button,
        /// so a second Enter does not save by mistake. Focus moves to the member code box whatever
        /// the answer.
        /// </summary>
        private void txtCashReceived_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (MessageBox.Show("Do you want to save this invoice", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        SaveDetails();
                    }

                    txtMemCode.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Any change to the customer name marks the form as edited.
        /// </summary>
        private void txtCustName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                blnEdited = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mskTransDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Checks the date only when the user has changed it. Any old message is cleared first. A
        /// date that passes the mask check is then stored in the header and checked by
        /// blHead.DateValidation, and a failure message from that check is shown through the box's
        /// ValidationText.
        /// </summary>
        private void mskTransDate_Leave(object sender, EventArgs e)
        {
            bool blnIsExist = true;
            try
            {
                if (mskTransDate.TextEdited)
                {
                    mskTransDate.ValidationText = "";
                    if (!mskTransDate.ValidationError)
                    {
                        // The header date is updated before the check, so it holds the typed date
                        // even when DateValidation rejects it.
                        boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                        blnIsExist = blHead.DateValidation(boHead);
                        if (!blnIsExist)
                        {
                            mskTransDate.ValidationText = blHead.objErr.ErrorMessage;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MSK Leave", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// F5 reloads the salesman list from the ledger, so newly added salesmen appear without
        /// reopening the form.
        /// </summary>
        private void cboSalesman_KeyDown(object sender, KeyEventArgs e)
        {
            BLMstrLedger blItem = new BLMstrLedger();
            try
            {
                if (e.KeyCode == Keys.F5)
                {
                    cboSalesman.DataSource = blItem.ListAccountSalesman();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows report 3 with type 0 for the item on the current row.
        /// </summary>
        private void cmsSalesSummary_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            long lngItemNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;

                    ShowReportPopup(3, 0, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Report 4 uses no key. Its content comes from the table ShowGridTable builds out of every
        /// detail row.
        /// </summary>
        private void cmsShowProfit_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReportPopup(4, 0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Report 5 uses the same detail table as report 4, with key 0.
        /// </summary>
        private void cmsTaxWiseTotal_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReportPopup(5, 0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reloads the ItemName lookup list with a wait cursor. The finally block puts the cursor
        /// back even when loading fails.
        /// </summary>
        private void cmsRefreshItems_Click(object sender, EventArgs e)
        {
            BLMstrItems blItem;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                blItem = new BLMstrItems();
                egcItems.dgcMain.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = blItem.SearchDetails();

                egcItems.dgcMain.PopupMessage("Item list refreshed successfully", "Items", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Starts barcode printing for the loaded transaction. It only runs in edit mode, that is,
        /// for a transaction that has been saved or selected, and it passes the header's
        /// identifiers and date.
        /// </summary>
        private void cmsBarCodePrinting_Click(object sender, EventArgs e)
        {
            BOItemPriceUpdate boPriceUpdate = new BOItemPriceUpdate();
            try
            {
                if (blnEditMode)
                {
                    boPriceUpdate.EditMode = blnEditMode;
                    boPriceUpdate.TransHeadNumber = boHead.TransHeadNumber;
                    boPriceUpdate.TransTypeNumber = boHead.TransTypeNumber;
                    boPriceUpdate.TransactionNumber = boHead.TransactionNumber;
                    boPriceUpdate.TransactionDate = boHead.TransactionDate;

                    EAInventory.BarCodePrinting(boPriceUpdate);
                }
                else
                {
                    MessageBox.Show("Please save or select a transaction", "PriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Lets the user pick an Excel file and loads one grid row per known item code. An empty
        /// path, meaning no file was picked, returns true with nothing changed. A missing file or a
        /// sheet without an ItemCode column returns false before anything is cleared.
        /// </summary>
        private bool ImportExcelToDataGrid()
        {
            string strItemCode = "";
            double dblUnitPrice = 0, dblQuantity = 0, dblDiscRate = 0, dblTaxRate = 0;
            BOMstrItems boDetails;
            BLMstrItems blItem = new BLMstrItems();
            string strSelectedFile = "";
            DataTable dtbExcelData = new DataTable();
            try
            {
                // FileOpen returns the chosen path. The empty check below treats an empty result
                // as no file picked.
                strSelectedFile = BLFileAccess.FileOpen(eFileTypes.Excel);
                if (!String.IsNullOrEmpty(strSelectedFile))
                {
                    if (!File.Exists(strSelectedFile))
                    {
                        MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // The wait cursor is set before reading, and the finally block restores it on
                    // every exit path.
                    dtbExcelData = BLFileAccess.ReadExcelData(strSelectedFile);

                    if (!dtbExcelData.Columns.Contains("ItemCode"))
                    {
                        MessageBox.Show("There is not ItemCode column in selected excel file", "ImportDetails Excel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // Clear runs only after the file and the ItemCode column have passed the
                    // checks, so a rejected file leaves the current entries in place.
                    Clear();
                    for (int i = 0; i < dtbExcelData.Rows.Count; i++)
                    {
                        boDetails = new BOMstrItems();
                        strItemCode = BLCommon.UnboxString(dtbExcelData.Rows[i]["ItemCode"], 250);
                        // The optional columns are checked by name. When a column is absent its
                        // value stays 0 for every row, because it is absent for the whole table.
                        if (dtbExcelData.Columns.Contains("Quantity"))
                        {
                            dblQuantity = BLCommon.UnboxDouble(dtbExcelData.Rows[i]["Quantity"]);
                        }
                        if (dtbExcelData.Columns.Contains("UnitPrice"))
                        {
                            dblUnitPrice = BLCommon.UnboxDouble(dtbExcelData.Rows[i]["UnitPrice"]);
                        }
                        if (dtbExcelData.Columns.Contains("DiscRate"))
                        {
                            dblDiscRate = BLCommon.UnboxDouble(dtbExcelData.Rows[i]["DiscRate"]);
                        }
                        if (dtbExcelData.Columns.Contains("TaxRate"))
                        {
                            dblTaxRate = BLCommon.UnboxDouble(dtbExcelData.Rows[i]["TaxRate"]);
                        }

                        boDetails.ItemCode = strItemCode;
                        // The item is looked up by code. A code that finds nothing leaves
                        // ItemNumber at 0, and that row is skipped without a message.
                        blItem.FindDetailsFromCode(boDetails);

                        if (boDetails.ItemNumber != 0)
                        {
                            int intRow = egcItems.dgcMain.Rows.Add();

                            // lboDetails is indexed by the added grid row, which assumes that
                            // each added grid row creates the lboDetails entry at the same
                            // position.
                            lboDetails[intRow].ItemNumber = boDetails.ItemNumber;
                            lboDetails[intRow].ItemCode = boDetails.ItemCode;
                            lboDetails[intRow].ItemName = boDetails.ItemName;
                            // Imported rows always use the item's basic unit and its stored cost
                            // price.
                            lboDetails[intRow].UnitNumber = boDetails.UnitNumberBasic;
                            lboDetails[intRow].UnitCode = boDetails.UnitCodeBasic;
                            lboDetails[intRow].ItemCostAmount = boDetails.ItemCostPrice;
                            lboDetails[intRow].ItemQuantity = dblQuantity;
                            lboDetails[intRow].ItemUnitPrice = dblUnitPrice;
                            lboDetails[intRow].ItemDiscRate = dblDiscRate;
                            // The Excel tax rate is written to both TaxRateCache and SalesTaxRate.
                            lboDetails[intRow].TaxRateCache = dblTaxRate;
                            lboDetails[intRow].SalesTaxRate = dblTaxRate;

                            // CellEditCompleted is called with 13 to recalculate the row from the
                            // imported values. The row and the column totals are then refreshed
                            // after each item.
                            blItems.CellEditCompleted(lboDetails[intRow], 13);
                            RefreshControl(intRow);
                            CalculateColumnTotal(1);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure shows the error and ends the import with false. Rows added before
                // the failure stay in the grid.
                MessageBox.Show(ex.Message, "ImportDetails Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void cmsImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The true or false result of the import is not used here. Messages have already
                // been shown inside ImportExcelToDataGrid.
                ImportExcelToDataGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS ImportExcel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the contents of the item grid through BLFileAccess.
                BLFileAccess.ExportDataGridToExcel(egcItems.dgcMain);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS ExportExcel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies an edited special discount rate to every detail row through blItems, then
        /// refreshes each grid row and the totals. The discount amount box is filled last from the
        /// totals grid, so CalculateColumnTotal must run before the header at column 18 is read.
        /// </summary>
        private void txtSpDiscRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double dblDiscAmt = 0;
            try
            {
                if (txtSpDiscRate.TextEdited)
                {
                    blItems.SpecialDiscRate = BLCommon.UnboxDouble(txtSpDiscRate.Text);
                    // The list is cast to the base detail type that CalculateSpecialDiscount
                    // accepts.
                    blItems.CalculateSpecialDiscount(lboDetails.Cast<BOTransInventoryDetails>().ToList());
                    for (int i = 0; i < lboDetails.Count; i++)
                    {
                        RefreshControl(i);
                    }

                    CalculateColumnTotal(1);
                    dblDiscAmt = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[18].HeaderText);
                    txtSpDiscAmount.Text = (BLCommon.AmountFormat(dblDiscAmt));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After the date passes validation, the check is run again so the tax option follows the
        /// new date.
        /// </summary>
        private void mskTransDate_Validated(object sender, EventArgs e)
        {
            try
            {
                CheckKFCEnabled();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns the typed date into a number and compares it with the configured KFCWithdrawed
        /// cutoff. A cutoff of 0, or a date before the cutoff, counts as in range. TransKFCEnabled
        /// is true only when the order is not interstate, no GST has been entered, and the date is
        /// in range.
        /// </summary>
        private void CheckKFCEnabled()
        {
            long lngTransDate = 0;
            try
            {
                lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                if (BOGeneralOption.KFCWithdrawed == 0 || lngTransDate < BOGeneralOption.KFCWithdrawed)
                {
                    blnKFCDateOut = false;
                }
                else
                {
                    blnKFCDateOut = true;
                }

                // All three flags must be false. For example, an interstate order keeps the option
                // off whatever the date.
                TransKFCEnabled = (!blnInterState && !blnGSTEntered && !blnKFCDateOut);                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CheckKFCEnabled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Searches by phone with mode 1, then returns focus to the phone box.
        /// </summary>
        private void btnSearchPhone_Click(object sender, EventArgs e)
        {
            try
            {
                FindLedgerPhoneTax(1);
                txtCustPhone.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When the phone number has been edited, finds the sales order head stored for that phone
        /// and imports it into the form.
        /// </summary>
        private void txtCustPhone_Validated(object sender, EventArgs e)
        {
            int intTransType = 0;
            long lngTransHead = 0;
            string strCustPhone = "";
            try
            {
                if (txtCustPhone.TextEdited)
                {
                    intTransType = (int)eTransTypes.SalesOrder;
                    strCustPhone = BLCommon.UnboxString(txtCustPhone.Text, 250);
                    // The phone text is read through UnboxString with a limit of 250 before the
                    // search.
                    lngTransHead = blHead.SearchTransHeadNumber(intTransType, strCustPhone);
                    ImportTransaction(intTransType, lngTransHead);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// F5 reloads the area code list from the master table.
        /// </summary>
        private void cboAreaCode_KeyDown(object sender, KeyEventArgs e)
        {
            MasterTools.BLL.BLMasterDetail blItem = new MasterTools.BLL.BLMasterDetail();
            try
            {
                if (e.KeyCode == Keys.F5)
                {
                    cboAreaCode.DataSource = blItem.SearchDetails(new BOMstrAreaCodes());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter in the area code box moves focus to the item grid so entry can continue there.
        /// </summary>
        private void cboAreaCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For a new entry only, an edited document number is joined with the selected series to
        /// find an existing sales order, which is then imported. Any exception is swallowed without
        /// a message, and e.Cancel is never set, so focus always leaves the box.
        /// </summary>
        private void txtDocNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int intTransType = 0, intSeries = 0, intDocNumber = 0;
            long lngTransHead = 0;

            try
            {
                if (!boHead.EditMode && txtDocNumber.TextEdited)
                {
                    intTransType = (int)eTransTypes.SalesOrder;
                    intSeries = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                    intDocNumber = BLCommon.UnboxInteger(txtDocNumber.Text);
                    lngTransHead = blHead.SearchTransHeadNumber(intTransType, intSeries, intDocNumber);
                    ImportTransaction(intTransType, lngTransHead);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
