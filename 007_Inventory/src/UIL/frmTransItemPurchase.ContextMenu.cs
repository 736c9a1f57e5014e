/*
 * Handles the item grid's context menu and its helpers for the purchase form, using lboDetails,
 * whose index matches the grid row, and boHead, the current header. Menu handlers take the grid's
 * current row, check that it has a matching detail, and then open report popups, the
 * previous-transaction report, price compare, price updation, Excel transfer or the item editor.
 * The public helpers build report input and cache per-row price data. They also apply the item
 * repetition rules: ItemRepeatValidation marks a row, and MergeItemRepetition folds it into its
 * target. Field events recompute totals, the discount rate or defaults.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TransTools.UIL;                //For ReportPopups
using TransTools.BLL;
using TransTools.BOL;                //For BOReportSource
using UserControls.UIL;
using System.ComponentModel;
using GeneralTools.BLL;
using GeneralTools.BOL;

using BasicTools.BOL;                //For Error
using BasicTools.BLL;                //For Data Boxing
using TransTools.BOL;
using FileAccess.BLL;
using Microsoft.Reporting.WinForms;
using WinAppTools.UIL;
using Inventory.BOL;
using Inventory.BLL;
namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildTransaction, IWinChildInventory, IWinChildBarCodePrint, IWinChildTranBrowse, IWinChildTransBasic
    {
        /// <summary>
        /// Report 1 with type 1 lists items of the same group as the current row's item. A row
        /// index at or past lboDetails.Count has no detail, so the user gets a message instead.
        /// </summary>
        private void cmsSameGroupItems_Click(object sender, EventArgs e)
        {
            int intRow = 0;

            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                    ShowReportPopup(1, intRow, 1);
                else
                    MessageBox.Show("No items selected", "Same Group Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// This is the same report as the group menu but with type 2, which ShowReportPopup turns
        /// into the "Category" caption.
        /// </summary>
        private void cmsSameCategoryItems_Click(object sender, EventArgs e)
        {
            int intRow = 0;

            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                    ShowReportPopup(1, intRow, 2);
                else
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Opens report 2 through ShowReportDetails, which also passes the ledger from
        /// txtDebtor.Tag.
        /// </summary>
        private void cmsSalesPrevious_Click(object sender, EventArgs e)
        {
            int intRow = 0;

            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                    ShowReportDetails(2, intRow);
                else
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// The grid's last row is never removed. The row is deleted through the grid rather than
        /// through lboDetails directly.
        /// </summary>
        private void cmsRowRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcItems.dgcMain.CurrentRow.Index != egcItems.dgcMain.Rows.Count - 1)
                    egcItems.dgcMain.Rows.RemoveAt(egcItems.dgcMain.CurrentRow.Index);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid as it is displayed, not the lboDetails list.
                BLFileAccess.ExportDataGridToExcel(egcItems.dgcMain);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "CMS ExportExcel", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ImportExcelToDataGrid();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "CMS ImportExcel", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsCopyTable_Click(object sender, EventArgs e)
        {
            try
            {
                BLFileAccess.CopyDataGridToClipboard(egcItems.dgcMain);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsPriceUpdation_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes blnEditMode as the show flag, so price updation is refused with a message
                // unless the form is in edit mode.
                ItemPriceUpdation(blnEditMode);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Price Updation", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsEditSeletedItem_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            Int64 lngItemNumber = 0;
            try
            {
                // Only rows that have a detail open the item editor; any other row does nothing
                // and shows no message.
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;
                    Inventory.EAL.EAInventory.EditSelectedItem(lngItemNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EditSeletedItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsSalesSummary_Click(object sender, EventArgs e)
        {
            int intRow = 0;

            try
            {
                // Report 3 is the item summary, and ShowReportPopup adds the row's item name to
                // its caption.
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                    ShowReportPopup(3, intRow);
                else
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsShowProfit_Click(object sender, EventArgs e)
        {
            try
            {
                // Reports 4 and 5 cover the whole invoice, so no row is passed. Row 0 supplies the
                // key only if the list has one, and the data comes from ShowGridTable.
                ShowReportPopup(4);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsTaxWiseTotal_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReportPopup(5);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cmsRefreshItems_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reloads the lookup list of the item name column from the item master so that
                // newly added items can be picked. Any failure is ignored without a message, and
                // the finally block always restores the cursor.
                Cursor.Current = Cursors.WaitCursor;
                egcItems.dgcMain.GridColumns[(System.Int16)eColTransBasic.ItemName].LookupData = new BLMstrItems().SearchDetails();
                egcItems.dgcMain.PopupMessage("Item list refreshed successfully", "Items", true);
            }
            catch (Exception) { }
            finally { Cursor.Current = Cursors.Default; }
        }

        private void cmsBarCodePrinting_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from bar code printing are swallowed without a message.
                BarCodePrinting();
            }
            catch (Exception) { }
        }

        private void cmsPriceCompare_Click(object sender, EventArgs e)
        {
            int intRow = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                // The flag is toggled before ItemPriceCompare runs, because that method shows the
                // compare window when the flag is on and hides it when it is off. The menu tick
                // mark then follows the flag.
                blnPriceCompare = !blnPriceCompare;
                ItemPriceCompare(intRow);
                cmsPriceCompare.Checked = blnPriceCompare;
            }
            catch (Exception) { }
        }

        //public Other Methods
        #region "Public Methods"
        public void ShowReportPopup(int intReport, int intRowIndex = 0, int intTypeReport = 0)
        {
            // Builds a BOReportGeneral from the report number, the sub type, the row's item number
            // and the transaction type, then opens frmReportPopups under the MDI parent. Example:
            // report 1 with type 2 for an item named Soap gives the caption "Similar Category
            // Items (Soap)".
            Int64 lngKeyNumber = 0;
            string strCaption = "";
            string strItem = "";
            BOReportGeneral boReport = new BOReportGeneral();
            frmReportPopups frmResult = new frmReportPopups();
            try
            {
                // When the row has no detail, the key stays 0 and the name stays empty; this is
                // the normal case for invoice-wide reports.
                if (lboDetails.Count > intRowIndex)
                {
                    lngKeyNumber = lboDetails[intRowIndex].ItemNumber;
                    strItem = lboDetails[intRowIndex].ItemName;
                }
                if (intReport == 3)
                    strCaption = "Item Summary Report : " + strItem;
                else if (intReport == 1)
                {
                    strCaption = "Group ";
                    lngKeyNumber = lboDetails[intRowIndex].ItemNumber;
                    if (intTypeReport == 2)
                    { strCaption = "Category "; }
                    strCaption = "Similar " + strCaption + "Items (" + strItem + ")";
                }
                else if (intReport == 4)
                { strCaption = "Invoice Profit"; }
                else if (intReport == 5)
                { strCaption = "Invoice Tax Summary"; }

                // ReportData has columns only for reports 4 and 5. For every other report number,
                // ShowGridTable returns an empty table.
                boReport.ReportNumber = intReport;
                boReport.ReportTypeNumber = intTypeReport;
                boReport.ReportKeyNumber = lngKeyNumber;
                boReport.GroupTypeNumber = boHead.TransTypeNumber;
                boReport.ReportData = ShowGridTable(intReport);

                frmResult.blReport = new BLTransReportPopup();
                frmResult.ReportCaption = strCaption;
                frmResult.ShowReport(boReport);
                frmResult.WindowState = FormWindowState.Normal;
                frmResult.StartPosition = FormStartPosition.CenterScreen;
                // The popup is shown modeless, so several report popups can be open at the same
                // time.
                frmResult.Show(MdiParent);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "ShowReportPopup", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        public void ShowReportDetails(int intReportNumber, int intRowIndex)
        {
            // The ledger from txtDebtor.Tag goes both into the report request and onto the form,
            // whose two labels offer a choice between that supplier only and the last 10
            // transactions.
            Int64 lngKeyNumber = 0;
            int intLedger = 0;
            string strItem = "";
            BOReportGeneral boReport = new BOReportGeneral();
            frmReportDetails frmResult = new frmReportDetails();

            try
            {
                // There is no bounds check here; the only caller shown checks the row against
                // lboDetails.Count first.
                lngKeyNumber = lboDetails[intRowIndex].ItemNumber;
                strItem = lboDetails[intRowIndex].ItemName;
                intLedger = BLCommon.UnboxInteger(txtDebtor.Tag);

                boReport.ReportNumber = intReportNumber;
                boReport.ReportTypeNumber = intLedger;
                boReport.ReportKeyNumber = lngKeyNumber;
                boReport.GroupTypeNumber = boHead.TransTypeNumber;
                boReport.ReportData = ShowGridTable(intReportNumber);

                frmResult.ReportTypeNumber = intLedger;
                frmResult.ReportCaption = "Previous " + boHead.TransactionName + " of Item : " + strItem;
                frmResult.ReportTypeTrue = "Selected supplier only";
                frmResult.ReportTypeFalse = "Last 10 Transaction";
                frmResult.blReport = new BLTransReportPopup();
                frmResult.ShowReport(boReport);
                frmResult.WindowState = FormWindowState.Normal;
                frmResult.StartPosition = FormStartPosition.CenterScreen;
                frmResult.Show(MdiParent);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "ShowReportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        public DataTable ShowGridTable(int intReport)
        {
            // Copies every detail row, not just the current one, into fixed named columns, but
            // only for reports 4 and 5; any other number returns an empty table. On failure it
            // shows a message and returns null, which then becomes the report data.
            DataTable dtbl = new DataTable();
            DataRow drw;

            try
            {
                if (intReport == 4 || intReport == 5)
                {
                    dtbl.Columns.Add("ItemName", typeof(string));
                    dtbl.Columns.Add("MRPrice", typeof(double));
                    dtbl.Columns.Add("SalesPrice", typeof(double));
                    dtbl.Columns.Add("CostPrice", typeof(double));
                    dtbl.Columns.Add("GSTRate", typeof(double));
                    dtbl.Columns.Add("GSTAmount", typeof(double));
                    dtbl.Columns.Add("CGSTAmount", typeof(double));
                    dtbl.Columns.Add("SGSTAmount", typeof(double));
                    for (int j = 0; j < lboDetails.Count; j++)
                    {
                        drw = dtbl.NewRow();
                        drw["ItemName"] = lboDetails[j].ItemName;
                        drw["MRPrice"] = lboDetails[j].MaxRetailPrice;
                        drw["SalesPrice"] = lboDetails[j].ItemSalesPrice;
                        drw["CostPrice"] = lboDetails[j].ItemCostAmount;
                        drw["GSTRate"] = lboDetails[j].SalesTaxRate;
                        drw["GSTAmount"] = lboDetails[j].SalesTaxAmount;
                        drw["CGSTAmount"] = lboDetails[j].CGSTAmount;
                        drw["SGSTAmount"] = lboDetails[j].SGSTAmount;
                        dtbl.Rows.Add(drw);
                    }
                }
                return dtbl;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowGridTable", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private void ShowItemCostAndStock(int intRowItem)
        {
            string strValue = "";
            try
            {
                // Builds the label text from the row's cost and stock according to the two display
                // options. With both options on, the label shows "Cost : " plus the cost formatted
                // by AmountFormat, then "Stock : " plus the stock on a second line. A row without
                // a detail clears the label.
                if (lboDetails.Count > intRowItem)
                {
                    if (boOption.ShowItemCost)
                        strValue = "Cost : " + lboDetails[intRowItem].ItemCostAmount.AmountFormat();
                    if (boOption.ShowItemStock)
                    {
                        if (!string.IsNullOrEmpty(strValue))
                            strValue += "\n";
                        strValue += "Stock : " + lboDetails[intRowItem].CurrentStock;
                    }
                }
                lblCostStock.Text = strValue;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "ShowItemCostAndStock", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void ItemPriceUpdation(bool blnShow)
        {
            BOItemPriceUpdate boTPU = new BOItemPriceUpdate();

            try
            {
                // The caller passes blnEditMode, so this message appears whenever the form is not
                // in edit mode. Otherwise the header's keys and boxed date are handed to the price
                // update screen.
                if (blnShow == false)
                    MessageBox.Show("Please save or select a transaction", "PriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    boTPU.EditMode = blnEditMode;
                    boTPU.TransHeadNumber = boHead.TransHeadNumber;
                    boTPU.TransTypeNumber = boHead.TransTypeNumber;
                    boTPU.TransactionNumber = boHead.TransactionNumber;
                    boTPU.TransactionDate = boHead.TransactionDate.DateDataBoxing();
                    Inventory.EAL.EAInventory.PurchaseItemPrice(boTPU);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "PriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void ItemPriceCompare(int intRowIndex)
        {
            // When compare mode is on, this fills the row's cached prices and shows or refreshes
            // the shared compare window. When it is off, the method only hides the window. Errors
            // go to objErr rather than to a message box.
            Int64 lngItemNumber = 0;
            Int64 lngHeadNumber = 0;
            BOMstrItemPrice boItem = new BOMstrItemPrice();
            try
            {
                if (blnPriceCompare)
                {
                    if (lboDetails.Count > intRowIndex)
                    {
                        lngHeadNumber = boHead.TransHeadNumber;
                        lngItemNumber = lboDetails[intRowIndex].ItemNumber;

                        //new transaction and modifyed items entry this value always null
                        if (lboDetails[intRowIndex].boPriceCurrent == null)
                        {
                            boItem.ItemNumber = lngItemNumber;
                            new BLMstrItemPrice().FindItemRates(boItem);

                            // Only the five profit rates come from the item master. They are
                            // cached on the detail, so later calls for this row skip the lookup.
                            lboDetails[intRowIndex].boPriceCurrent = new BOTransItemPrice();
                            lboDetails[intRowIndex].boPriceCurrent.RetailRate = boItem.ProfitRateRetail;
                            lboDetails[intRowIndex].boPriceCurrent.MemberRate = boItem.ProfitRateMember;
                            lboDetails[intRowIndex].boPriceCurrent.DealerRate = boItem.ProfitRateDealer;
                            lboDetails[intRowIndex].boPriceCurrent.BranchRate = boItem.ProfitRateBranch;
                            lboDetails[intRowIndex].boPriceCurrent.MOPRate = boItem.ProfitRateMinPrice;
                        }
                        // The name, MRP and cost are copied on every call, so edits made to the
                        // row since the first lookup appear in the comparison.
                        lboDetails[intRowIndex].boPriceCurrent.ItemName = lboDetails[intRowIndex].ItemName;
                        lboDetails[intRowIndex].boPriceCurrent.MaxRetailPrice = lboDetails[intRowIndex].MaxRetailPrice;
                        lboDetails[intRowIndex].boPriceCurrent.ItemCostAmount = lboDetails[intRowIndex].ItemCostAmount;

                        // The previous price for this header and item is loaded once per row and
                        // then reused.
                        if (lboDetails[intRowIndex].boPricePrevious == null)
                            lboDetails[intRowIndex].boPricePrevious = new BLTransItemPrice().PreviousItemPrice(lngHeadNumber, lngItemNumber);
                        // frmCompair is reused across rows and recreated only after it has been
                        // disposed, because a disposed form cannot be shown again.
                        if (frmCompair.IsDisposed)
                            frmCompair = new frmPriceCompare();
                        frmCompair.ItemPricePrevious = lboDetails[intRowIndex].boPricePrevious;
                        frmCompair.ItemPriceCurrent = lboDetails[intRowIndex].boPriceCurrent;
                        frmCompair.TopMost = true;
                        // The window is shown once, owned by the parent form; after that it is
                        // only refreshed, so it follows the current row without reopening.
                        if (!frmCompair.Visible)
                            frmCompair.Show(this.ParentForm);
                        frmCompair.RefreshPriceCompaire();

                        //to open the repotingTool popup windows again focus screen to work item grid
                        egcItems.dgcMain.Focus();

                    }
                }
                else
                    frmCompair.Hide();
            }
            catch (Exception ex) { objErr.SetError(-1, "ItemPriceCompare", ex.Message); }
        }

        public bool ItemRepeatValidation(int intCurRow)
        {
            // Compares the current row with every other row on item, unit and batch. The results
            // are stored on the row itself: ValidationNumber 2 means the duplicate is kept, and 3
            // means it should be merged into the one-based MergeItemRow. Example: row index 4
            // matching index 1 with repetition not enabled sets MergeItemRow 2 and
            // ValidationNumber 3.
            bool blnSuccess = true;
            string strWarning = "";
            BOTransPurchGroupDetails boDetail = new BOTransPurchGroupDetails();
            try
            {
                // Rows are checked when repetition is not enabled or when the warning option is
                // on. With repetition enabled and no warning, nothing is checked.
                if (boOption.ItemRepeat.Enabled == false || boOption.ItemRepeat.Warning == true)
                {
                    if (lboDetails.Count > 0 && lboDetails.Count > intCurRow)
                    {
                        boDetail = lboDetails[intCurRow];
                        for (int i = 0; i < lboDetails.Count; i++)
                        {
                            if (i != intCurRow && lboDetails[i].ItemNumber == boDetail.ItemNumber && lboDetails[i].UnitNumber == boDetail.UnitNumber && lboDetails[i].BatchNumber == boDetail.BatchNumber)
                            {
                                // These values are reset at each match so that a row validated
                                // again does not keep an earlier merge target or status.
                                boDetail.MergeItemRow = 0;
                                boDetail.ValidationNumber = 0;
                                boDetail.ValidationNote = "Item Repetition";

                                strWarning = "Selected item alredy entered in row " + (i + 1);
                                // The warning popup marks the row 2 first; the branch below still
                                // has the final say for this match.
                                if (boOption.ItemRepeat.Warning == true)
                                {
                                    egcItems.dgcMain.PopupMessage(strWarning, "Item Repetition", true);
                                    boDetail.ValidationNumber = 2;
                                }
                                if (boOption.ItemRepeat.Enabled == true)
                                {
                                    // Yes keeps the duplicate and goes on checking later rows. No
                                    // records a merge into the matched row and returns at once.
                                    if (MessageBox.Show("Selected item alredy entered in row " + (i + 1) + ".\nDo you want to allow item repetition?\n(If you select NO, this item will merge with the existing item)", "Item Repetition", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        boDetail.ValidationNumber = 2;
                                    else
                                    {
                                        boDetail.MergeItemRow = i + 1;
                                        boDetail.ValidationNumber = 3;
                                        return blnSuccess;
                                    }
                                }
                                else
                                {
                                    // When repetition is not enabled, the user is only told, and
                                    // the row is always set to merge with the first match.
                                    MessageBox.Show("Selected item alredy entered in row " + (i + 1) + ".\nCan not allow item repetition, merging with existing item.", "Item Repetition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    boDetail.MergeItemRow = i + 1;
                                    boDetail.ValidationNumber = 3;
                                    return blnSuccess;
                                }
                            }
                        }
                    }
                }
                return blnSuccess;
            }
            catch (Exception ex) { objErr.SetError(-1, "ItemRepeatValidation", ex.Message); return false; }
        }

        public bool MergeItemRepetition(int intCurRow)
        {
            // Uses the MergeItemRow set by ItemRepeatValidation, turned back into an index. It
            // rechecks that the target still holds the same item, unit and batch, adds the
            // quantity to it, and recalculates and refreshes that row and the column totals.
            // Example: MergeItemRow 2 with quantities 5 and 3 leaves index 1 at 8.
            bool blnSuccess = true;
            int intMergeRow = 0;
            try
            {
                if (lboDetails.Count > 0 && lboDetails.Count > intCurRow)
                {
                    intMergeRow = lboDetails[intCurRow].MergeItemRow - 1;
                    if (intMergeRow != intCurRow && lboDetails[intMergeRow].ItemNumber == lboDetails[intCurRow].ItemNumber && lboDetails[intMergeRow].UnitNumber == lboDetails[intCurRow].UnitNumber && lboDetails[intMergeRow].BatchNumber == lboDetails[intCurRow].BatchNumber)
                    {
                        lboDetails[intMergeRow].ItemQuantity += lboDetails[intCurRow].ItemQuantity;
                        blItems.CellEditCompleted(lboDetails[intMergeRow], 10);
                        RefreshControl(intMergeRow);
                        CalculateColumnTotal(1);
                        // The current grid row is removed last, after the target row has taken its
                        // quantity.
                        egcItems.dgcMain.Rows.RemoveAt(intCurRow);
                    }
                }
                return blnSuccess;
            }
            catch (Exception ex) { objErr.SetError(-1, "MergeItemRepetition", ex.Message); return false; }
        }

        public bool TransactionLastPrice(int intRowIndex)
        {
            // Asks BLTransItemPrice for the last prices of the row's item for this header and the
            // supplier in txtDebtor.Tag. The filled object is cached on the row even when the
            // lookup returns false. A row past the list returns false.
            bool blnSuccess = false;
            try
            {
                if (lboDetails.Count > intRowIndex)
                {
                    BOLastTransPrice boPrice = new BOLastTransPrice();
                    boPrice.TransHeadNumber = boHead.TransHeadNumber;
                    boPrice.LedgerNumber = BLCommon.UnboxInteger(txtDebtor.Tag);
                    boPrice.ItemNumber = lboDetails[intRowIndex].ItemNumber;
                    blnSuccess = new BLTransItemPrice().TransactionLastPrice(boPrice);
                    lboDetails[intRowIndex].boLastPrice = boPrice;
                }
                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "TransactionLastPrice", ex.Message);
                return false;
            }
        }

        public void RefreshLastPrice(int intRowIndex)
        {
            try
            {
                // Always rebuilds the grid with two labelled rows. Columns 1 to 5 hold MRP,
                // purchase, cost, discount rate and sales price; row 0 holds the item's latest
                // values and row 1 the supplier's.
                dgvLastPrice.Rows.Clear();
                dgvLastPrice.Rows.Add(2);
                dgvLastPrice[0, 0].Value = "Item Last Price";
                dgvLastPrice[0, 1].Value = "Supplier Last Price";

                if (lboDetails.Count > intRowIndex)
                {
                    // On the first visit to a row nothing is cached yet, so the prices are only
                    // fetched, and the value cells stay blank until the next refresh of that row.
                    if (lboDetails[intRowIndex].boLastPrice != null)
                    {
                        dgvLastPrice[1, 0].Value = lboDetails[intRowIndex].boLastPrice.MRPrice_Latest;
                        dgvLastPrice[1, 1].Value = lboDetails[intRowIndex].boLastPrice.MRPrice_Suplier;

                        dgvLastPrice[2, 0].Value = lboDetails[intRowIndex].boLastPrice.Purchase_Latest;
                        dgvLastPrice[2, 1].Value = lboDetails[intRowIndex].boLastPrice.Purchase_Suplier;

                        dgvLastPrice[3, 0].Value = lboDetails[intRowIndex].boLastPrice.ItemCost_Latest;
                        dgvLastPrice[3, 1].Value = lboDetails[intRowIndex].boLastPrice.ItemCost_Suplier;

                        dgvLastPrice[4, 0].Value = lboDetails[intRowIndex].boLastPrice.DiscRate_Latest;
                        dgvLastPrice[4, 1].Value = lboDetails[intRowIndex].boLastPrice.DiscRate_Suplier;

                        dgvLastPrice[5, 0].Value = lboDetails[intRowIndex].boLastPrice.SalesPrice_Latest;
                        dgvLastPrice[5, 1].Value = lboDetails[intRowIndex].boLastPrice.SalesPrice_Suplier;
                    }
                    else
                        TransactionLastPrice(intRowIndex);
                }
            }
            catch (Exception) { }
        }
        #endregion

        //Control events
        #region "Control Events"
        private void txtCashReceived_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the cash field offers to save, with No as the default. Focus returns to
                // the supplier field whatever the answer.
                if (e.KeyChar == '\r')
                {
                    if (MessageBox.Show("Do you want to save this invoice", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        SaveDetails();
                    txtDebtor.Focus();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TXT KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtCustName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                blnEdited = true;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtDiscAmount_Validating(object sender, CancelEventArgs e)
        {
            double decDiscountUsed = 0;
            double decValue = 0;
            double decBillAmount = 0;

            try
            {
                // Runs only when the user actually changed the amount, so just tabbing through the
                // field leaves the rate alone.
                if (txtDiscAmount.TextEdited)
                {
                    // The bill amount is read from the header text of total column 28, and the
                    // discount is turned into a percentage of it. Example: 50 on 1200 gives
                    // 4.1667. A zero bill leaves the rate unchanged, but the transaction amount is
                    // still recalculated.
                    decBillAmount = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[28].HeaderText);
                    decValue = BLCommon.UnboxDouble(txtDiscAmount.Text);
                    if (decBillAmount != 0)
                    {
                        decDiscountUsed = (decValue / decBillAmount) * 100;
                        txtDiscRate.Text = (Math.Round(decDiscountUsed, 4)).ToString();        //percentage
                    }
                    CalculateTransAmount();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtDocNumber_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The document number is checked only after an edit.
                if (txtDocNumber.TextEdited)
                    CheckDocumentValidation();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        public bool CheckDocumentValidation()
        {
            bool blnSuccess = false;
            try
            {
                txtDocNumber.ValidationText = "";
                // Writes the ledger and the document number into boHead itself, so the header
                // holds these values even when validation fails.
                boHead.LedgerNumber = BLCommon.UnboxLongInt(txtDebtor.Tag);
                boHead.DocumentNumber = BLCommon.UnboxString(txtDocNumber.Text, 250);
                // A false result shows the business layer's message as a validation tooltip; the
                // result is also returned for other callers.
                blnSuccess = blHead.CheckDocumentValidation(boHead);
                if (!blnSuccess)
                {
                    txtDocNumber.ToolTipDuration = 5000;
                    txtDocNumber.ValidationTitle = "Document Exists";
                    txtDocNumber.ValidationText = blHead.objErr.ErrorMessage;
                    txtDocNumber.ShowValidation();
                }
                return blnSuccess;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void txtTCSAmount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Recomputes the transaction amount on every validation, whether or not the text
                // changed.
                CalculateTransAmount();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtKFCAmount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void mskDocDate_Enter(object sender, EventArgs e)
        {
            try
            {
                // An entry that is not a valid date is replaced with the transaction date and
                // selected so that it can be typed over.
                if (mskDocDate.Text.CheckIsDate() == false)
                {
                    mskDocDate.Text = mskTransDate.Text;
                    mskDocDate.Focus();
                    mskDocDate.SelectAll();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TXT Enter", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtDocAmount_Enter(object sender, EventArgs e)
        {
            try
            {
                // A document amount that unboxes to zero is filled with the formatted transaction
                // amount. Errors here are ignored.
                if (txtDocAmount.Text.UnboxDouble() == 0)
                    txtDocAmount.Text = txtTransAmount.Text.AmountFormat();
            }
            catch (Exception) { }
        }
        #endregion
    }
}
