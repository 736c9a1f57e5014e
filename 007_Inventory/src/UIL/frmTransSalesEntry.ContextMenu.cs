/*
 * Runs the sales entry form's context-menu commands and the helpers behind its side panels: cash
 * balance, incentive and commission amounts, per-column grid settings, item info labels, profit
 * figures, report popups and the duplicate-item check. Almost every method reads the row objects
 * in lboDetails, indexed by the same position as the rows of egcItems.dgcMain, so a grid row index
 * is used directly as a list index. Rows past the end of lboDetails, such as a blank row with no
 * item yet, are treated as "no item selected" or leave the labels blank. Transaction-wide values
 * such as type number, head number and the account flag come from boHead, and display switches
 * come from boOption. Each method catches its own exceptions and reports them in a message box or
 * through objErr, so a failure never reaches the calling event.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BLL;
using Inventory.BOL;
using Inventory.EAL;
using Inventory.UIL;
using GeneralTools.BOL;
using TransTools.BOL;
using TransTools.UIL;
using Inventory.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, BasicTools.BLL.IWinChildInventory, BasicTools.BLL.IWinChildTranBrowse, BasicTools.BLL.IWinChildTransaction, BasicTools.BLL.IWinChildTransBasic
    {
        /// <summary>
        /// Works out what is still to be settled after the advance and the cash received, and
        /// writes it to txtCashBalance. Account transactions start from the transaction total and
        /// non-account transactions start from the advance alone. Example: total 1000, advance 200
        /// and cash 500 give 1000 - 200 - 500 = 300 on account; without account they give 200 - 500
        /// = -300.
        /// </summary>
        private void CalculateCashBalance()
        {
            string strToolTip = "";
            double dblAmount = 0;
            try
            {
                //Calculate amount
                if (boHead.AccountTransaction == true)
                {
                    // The total is read from the text box, so whatever is shown there, after
                    // UnboxDouble parses it, is the base of the balance.
                    dblAmount = BasicTools.BLL.BLCommon.UnboxDouble(txtTransAmount.Text);
                    dblAmount = dblAmount - BasicTools.BLL.BLCommon.UnboxDouble(txtAdvance.Text);
                    strToolTip = "Payable Amount is (Total - Advance - Cash)";
                }
                else
                {
                    dblAmount = BasicTools.BLL.BLCommon.UnboxDouble(txtAdvance.Text);
                    strToolTip = "Payable Amount is (Advance - Cash)";
                }
                // Cash received is taken off in both branches, after the branch-specific starting
                // amount has been set.
                dblAmount = dblAmount - BasicTools.BLL.BLCommon.UnboxDouble(txtCashReceived.Text);
                txtCashBalance.Text = BasicTools.BLL.BLCommon.AmountFormat(dblAmount);
                // The tooltip naming the formula is shown only when an advance is present; with a
                // zero advance the balance is updated silently.
                if (BasicTools.BLL.BLCommon.UnboxDouble(txtAdvance.Text) != 0)
                { 
                    txtCashReceived.ShowToolTipText(strToolTip, "Cash Balance");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateCashBalance", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Spreads the combined incentive and commission rate over the item rows through blHead,
        /// redraws each grid row, and then sets the incentive and commission amounts. Example: a
        /// total of 5000 with incentive 2% and commission 3% sends rate 5 to blHead and shows 100
        /// and 150.
        /// </summary>
        private void CalculateExtraPrice()
        { 
            double dblRate = 0; double dblIncRate = 0; double dblComRate = 0;
            double dblResult = 0;
            double dblExtraPrice = 0;

            try
            {
                // The items total is read from the header text of the totals grid column. It is
                // captured before blHead recalculates the rows, so both amounts below use the
                // total as it stood before this call.
                dblExtraPrice = BasicTools.BLL.BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)eColTransSales.ItemTotalAmount].HeaderText);
                dblIncRate = BasicTools.BLL.BLCommon.UnboxDouble(txtIncRate.Text);
                dblComRate = BasicTools.BLL.BLCommon.UnboxDouble(txtComRate.Text);
                // blHead receives only the sum of the two rates; the split between incentive and
                // commission is applied afterwards, when the amounts are computed.
                dblRate = dblIncRate + dblComRate;

                //Calculate extra value here
                blHead.CalculateExtraPrice(lboDetails, dblRate);
                //Refresh all row
                for (int intRow = 0; intRow < egcItems.dgcMain.Rows.Count; intRow++)
                {
                    // Each grid row is redrawn from lboDetails so the prices changed by blHead
                    // become visible; this includes any grid rows that have no detail object.
                    RefreshControl(intRow);
                }

                //Calculate incentive amount
                dblResult = dblExtraPrice * dblIncRate / 100;
                txtIncAmount.Text = BasicTools.BLL.BLCommon.AmountFormat(dblResult);

                //Calculate commission amount
                dblResult = dblExtraPrice * dblComRate / 100;
                txtComAmount.Text = BasicTools.BLL.BLCommon.AmountFormat(dblResult);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateExtraPrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the incentive rate and the incentive amount consistent with the items total. With
        /// blnReverse the amount typed by the user yields the rate; otherwise the rate yields the
        /// amount. Example: with a total of 5000, an amount of 100 gives rate 2.0000, and a rate of
        /// 2 gives amount 100.
        /// </summary>
        private void CalculateSalesIncentive(bool blnReverse)
        {
            double dblRateIncentive = 0;
            double dblIncentive = 0;
            double dblTotalPrice = 0;
            try
            {
                dblTotalPrice = BasicTools.BLL.BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)eColTransSales.ItemTotalAmount].HeaderText);
                if (blnReverse == true)
                {
                    dblIncentive = BasicTools.BLL.BLCommon.UnboxDouble(txtIncAmount.Text);
                    // The reverse direction writes the rate with four decimals so a rate derived
                    // from a rounded amount keeps its precision.
                    dblRateIncentive = dblIncentive / dblTotalPrice * 100;
                    txtIncRate.Text = dblRateIncentive.ToString("0.0000");
                }
                else
                {
                    dblRateIncentive = BasicTools.BLL.BLCommon.UnboxDouble(txtIncRate.Text);
                    dblIncentive = dblTotalPrice * dblRateIncentive / 100;
                    txtIncAmount.Text = BasicTools.BLL.BLCommon.AmountFormat(dblIncentive);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateExtraPrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does for commission what CalculateSalesIncentive does for incentive: blnReverse turns
        /// the commission amount into a rate of the items total, otherwise the rate is turned into
        /// an amount. Example: with a total of 8000, a commission of 240 gives rate 3.0000.
        /// </summary>
        private void CalculateSalesCommission(bool blnReverse)
        {
            double dblRateCommission = 0;
            double dblCommission = 0;
            double dblTotalPrice = 0;
            try
            {
                dblTotalPrice = BasicTools.BLL.BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)eColTransSales.ItemTotalAmount].HeaderText);
                if (blnReverse == true)
                {
                    dblCommission = BasicTools.BLL.BLCommon.UnboxDouble(txtComAmount.Text);
                    dblRateCommission = dblCommission / dblTotalPrice * 100;
                    txtComRate.Text = dblRateCommission.ToString("0.0000");
                }
                else
                {
                    dblRateCommission = BasicTools.BLL.BLCommon.UnboxDouble(txtComRate.Text);
                    dblCommission = dblTotalPrice * dblRateCommission / 100;
                    txtComAmount.Text = BasicTools.BLL.BLCommon.AmountFormat(dblCommission);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateExtraPrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Find settings detail
        public bool FindSettingsDetails(BOSettingsColumn boColSetting, int intColumn)
        { 
            // Fills boColSetting with the stored display settings for one item-grid column and
            // returns true. Returns false only when an exception was reported. The grid column
            // index is first mapped through BOTransSalesGroupHead.ColumnNumbers to the column
            // number used in the settings table of this transaction type.
            int intColumnFilter = 0;
            string strCondition = "";
            DataRow[] arrDtbSetting;
            try
            {
                // Width is cleared first, so a column index beyond the mapping array, or one with
                // no stored settings, ends with width 0. Caption, focus and locked flags are left
                // as they were in those cases.
                boColSetting.ViewWidth = 0;
                if (intColumn <= BOTransSalesGroupHead.ColumnNumbers.GetUpperBound(0))
                {
                    intColumnFilter = BOTransSalesGroupHead.ColumnNumbers[intColumn];
                    // The filter is a DataTable-style expression string matching one column
                    // number; only the first matching row is used.
                    strCondition = "ColumnNumber = " + intColumnFilter;
                    BLConfigSettingsColumn blColSet = new BLConfigSettingsColumn();
                    arrDtbSetting = blColSet.GetSettingsTableRow(boHead.TransTypeNumber, strCondition);
                    if (arrDtbSetting.Count() > 0)
                    {
                        boColSetting.ViewWidth = BLCommon.UnboxInteger(arrDtbSetting[0]["ValueViewWidth"].ToString()); 
                        boColSetting.ViewCaption = BLCommon.UnboxString(arrDtbSetting[0]["ValueViewCaption"].ToString(),  250); 
                        // Focus and locked are stored as check-state bytes and turned into
                        // booleans through CheckStateToBool.
                        boColSetting.ColumnFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrDtbSetting[0]["ValueColumnFocus"]));
                        boColSetting.ColumnLocked =  BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrDtbSetting[0]["ValueColumnLocked"]));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindSettingsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool FindSettingsService(BOSettingsColumn boColSetting, int intColumn)
        { 
            // Works like FindSettingsDetails but for the service grid: the index is mapped through
            // BOTransSalesGroupHead.ColumnServices and the rows come from
            // GetSettingsTableRowService. An unmapped or unconfigured column likewise ends with
            // width 0 and a true result.
            int intColumnFilter = 0;
            string strCondition = "";
            DataRow[] arrDtbSetting;
            try
            {
                boColSetting.ViewWidth = 0;
                if (intColumn <= BOTransSalesGroupHead.ColumnServices.GetUpperBound(0))
                {
                    intColumnFilter = BOTransSalesGroupHead.ColumnServices[intColumn];
                    strCondition = "ColumnNumber = " + intColumnFilter;
                    BLConfigSettingsColumn blColSet = new BLConfigSettingsColumn();
                    arrDtbSetting = blColSet.GetSettingsTableRowService(boHead.TransTypeNumber, strCondition);
                    if (arrDtbSetting.Count() > 0)
                    {
                        boColSetting.ViewWidth = BLCommon.UnboxInteger(arrDtbSetting[0]["ValueViewWidth"].ToString());
                        boColSetting.ViewCaption = BLCommon.UnboxString(arrDtbSetting[0]["ValueViewCaption"].ToString(), 250);
                        boColSetting.ColumnFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrDtbSetting[0]["ValueColumnFocus"]));
                        boColSetting.ColumnLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrDtbSetting[0]["ValueColumnLocked"]));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindSettingsService", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
         

        private void cmsItmInsertRow_Click(object sender, EventArgs e)
        {
            // Inserts an empty detail at the current row position in both lboDetails and the grid,
            // in that order, so the list and grid indexes stay aligned. Does nothing when the grid
            // has no current row.
            int intRow = 0;
            try
            {
                if (egcItems.dgcMain.CurrentRow != null)
                {
                    intRow = egcItems.dgcMain.CurrentRow.Index;
                    lboDetails.Insert(intRow, new BOTransSalesGroupDetails());
                    egcItems.dgcMain.Rows.Insert(intRow);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmsItemCreation_Click(object sender, EventArgs e)
        {
            // Opens the item creation form through CreateNewItem, which also reloads the item
            // lookup afterwards.
            try
            {
                CreateNewItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateNewItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsEditSeletedItem_Click(object sender, EventArgs e)
        {
            // Opens the item master editor for the item on the current row. A current row at or
            // beyond the end of lboDetails holds no item, so nothing is opened.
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

        private void cmsSameGroupItems_Click(object sender, EventArgs e)
        {
            // Shows the "resembling" report for items in the same item group as the current row's
            // item. The group kind travels in the report type argument and the item number in the
            // key argument.
            int intRow = 0;
            long lngItemNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;
                    ShowReportPopup((int)eSalesPopupReport.Resembling, (int)eGroupMain.ItemGroup, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Group Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsSameCategoryItems_Click(object sender, EventArgs e)
        {
            // Same as the same-group command, but passes the category grouping so the popup lists
            // items sharing the current item's category.
            int intRow = 0;
            long lngItemNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;
                    ShowReportPopup((int)eSalesPopupReport.Resembling, (int)eGroupMain.Category, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsSalesPrevious_Click(object sender, EventArgs e)
        {
            // Shows the previous sales of the current row's item. The customer number is read from
            // the Tag of txtDebtor and sent as the report type argument. When it is non-zero,
            // ShowReportPopup adds a customer subtitle.
            int intRow = 0; long lngItemNumber = 0;
            int intCustomerNumber = 0;
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                intCustomerNumber = BLCommon.UnboxInteger(txtDebtor.Tag);
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;
                    ShowReportPopup((int)eSalesPopupReport.Previous, intCustomerNumber, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsCopyTable_Click(object sender, EventArgs e)
        {
            // Copies the whole item grid to the clipboard through the file access helper.
            try
            {
                FileAccess.BLL.BLFileAccess.CopyDataGridToClipboard(egcItems.dgcMain);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsRowRemove_Click(object sender, EventArgs e)
        {
            // Removes the current grid row unless it is the final row of the grid, so the last row
            // always remains.
            try
            {
                if (egcItems.dgcMain.CurrentRow.Index != egcItems.dgcMain.Rows.Count - 1)
                {
                    egcItems.dgcMain.Rows.RemoveAt(egcItems.dgcMain.CurrentRow.Index);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsSalesSummary_Click(object sender, EventArgs e)
        {
            // Shows the sales summary report for the current row's item, with 0 as the report type
            // argument.
            int intRow = 0; long lngItemNumber = 0; 
            try
            {
                intRow = egcItems.dgcMain.CurrentRow.Index;
                if (intRow < lboDetails.Count)
                {
                    lngItemNumber = lboDetails[intRow].ItemNumber;
                    ShowReportPopup((int)eSalesPopupReport.Summary, 0, lngItemNumber);
                }
                else
                {
                    MessageBox.Show("No items selected", "Same Category Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsShowProfit_Click(object sender, EventArgs e)
        {
            // Shows the profit report for the whole transaction; no item key is needed, since
            // ShowGridTable builds its data from every detail row.
            try
            {
                ShowReportPopup((int)eSalesPopupReport.ItemProfit, 0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsTaxWiseTotal_Click(object sender, EventArgs e)
        {
            // Shows the tax-wise total report; it shares the same per-item table built by
            // ShowGridTable with the profit report.
            try
            {
                ShowReportPopup((int)eSalesPopupReport.TaxTotal, 0, 0); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsRefreshItems_Click(object sender, EventArgs e)
        {
            // Reloads the item list behind the ItemName lookup column, so items added elsewhere
            // can be picked. The wait cursor is reset in finally whether or not the reload fails.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                egcItems.dgcMain.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = new BLMstrItems().SearchDetails();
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
        private void cmsBarCodePrinting_Click(object sender, EventArgs e)
        {
            // Opens bar code printing for the current transaction. This is allowed only in edit
            // mode, meaning a transaction has been saved or loaded. Its identifying head values
            // are copied into a BOItemPriceUpdate for the printing form.
            BOItemPriceUpdate boPriceUpdate = new BOItemPriceUpdate();
            try
            {
                if (blnEditMode == false)
                {
                    MessageBox.Show("Please save or select a transaction", "PriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                boPriceUpdate.EditMode = blnEditMode;
                boPriceUpdate.TransHeadNumber = boHead.TransHeadNumber;
                boPriceUpdate.TransTypeNumber = boHead.TransTypeNumber;
                boPriceUpdate.TransactionNumber = boHead.TransactionNumber;
                boPriceUpdate.TransactionDate = boHead.TransactionDate;

                //Show bar code printing form
                EAInventory.BarCodePrinting(boPriceUpdate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ShowReportPopup(int intReport, int intTypeReport, long lngKeyNumber)
        {
            // Builds a BOReportGeneral from the given report, report type and key numbers, plus
            // the transaction identifiers, and shows it in a non-modal frmReportPopups window. For
            // the profit and tax reports the report data is a table of the current item rows; for
            // the other reports the table is empty.
            int intRow = 0;
            BOReportGeneral boReport = new BOReportGeneral();
            frmReportPopups frmReportPopup = new frmReportPopups();
            try
            {
                boReport.ReportNumber = intReport;
                boReport.ReportTypeNumber = intTypeReport;
                boReport.ReportKeyNumber = lngKeyNumber;
                // Both the group type and the transaction type are set from
                // boHead.TransTypeNumber.
                boReport.GroupTypeNumber = boHead.TransTypeNumber;
                boReport.TransTypeNumber = boHead.TransTypeNumber;
                boReport.TransHeadNumber = boHead.TransHeadNumber;
                boReport.ReportData = ShowGridTable(intReport);
                frmReportPopup.blReport = new Inventory.BLL.BLTransReportPopup();

                //Show report
                frmReportPopup.ShowReport(boReport);
                // Window state and start position are set after ShowReport has loaded the data but
                // before the form is shown.
                frmReportPopup.WindowState = FormWindowState.Normal;
                frmReportPopup.StartPosition = FormStartPosition.CenterScreen;
                // Only the previous-sales report gets a caption naming the current row's item, an
                // optional customer subtitle and a fixed size. It indexes lboDetails with the
                // current grid row, which the previous-sales handler has already checked against
                // the list length.
                if (intReport == (int)eSalesPopupReport.Previous)
                {
                    intRow = egcItems.dgcMain.CurrentRow.Index;    
                    frmReportPopup.ReportCaption = "Item: " + lboDetails[intRow].ItemName;
                    if (intTypeReport != 0)
                    { 
                        frmReportPopup.ReportSubTitle = "Customer: " + txtCustName.Text;
                    }
                    frmReportPopup.Size = new System.Drawing.Size(960, 440); 
                }
                // The popup is shown modelessly with the MDI parent as owner, so it stays above
                // the main window while the entry form remains usable.
                frmReportPopup.Show(this.MdiParent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReportPopup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public DataTable ShowGridTable(int intReport)
        {
            // Turns the detail rows into a DataTable for the popup reports. Only the profit and
            // tax-total reports get columns and rows; every other report number returns a table
            // with no columns. Returns null if building the table throws.
            DataTable dtbData = new DataTable();
            DataRow drwData;

            try
            {

                if (intReport == (int)eSalesPopupReport.ItemProfit || intReport == (int)eSalesPopupReport.TaxTotal)
                {
                    dtbData.Columns.Add("ItemName", typeof(string));
                    dtbData.Columns.Add("MRPrice", typeof(double));
                    dtbData.Columns.Add("SalesPrice", typeof(double));
                    dtbData.Columns.Add("CostPrice", typeof(double));
                    dtbData.Columns.Add("GSTRate", typeof(double));
                    dtbData.Columns.Add("GSTAmount", typeof(double));
                    dtbData.Columns.Add("CGSTAmount", typeof(double));
                    dtbData.Columns.Add("SGSTAmount", typeof(double));
                    // One row per entry in lboDetails, in list order; SalesPrice is taken from the
                    // item's net price, not its total.
                    for (int intRow = 0; intRow < lboDetails.Count; intRow++)
                    {

                        drwData = dtbData.NewRow();
                        drwData["ItemName"] = lboDetails[intRow].ItemName;
                        drwData["MRPrice"] = lboDetails[intRow].MaxRetailPrice;
                        drwData["SalesPrice"] = lboDetails[intRow].ItemNetPrice;
                        drwData["CostPrice"] = lboDetails[intRow].ItemCostAmount;
                        drwData["GSTRate"] = lboDetails[intRow].SalesTaxRate;
                        drwData["GSTAmount"] = lboDetails[intRow].SalesTaxAmount;
                        drwData["CGSTAmount"] = lboDetails[intRow].CGSTAmount;
                        drwData["SGSTAmount"] = lboDetails[intRow].SGSTAmount;
                        dtbData.Rows.Add(drwData);
                    }
                }

                return dtbData;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowGridTable", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private void CreateNewItem()
        {
            // Shows the basic item creation dialog modally and then reloads the ItemName lookup
            // list so a newly created item is available in the grid. Focus is then returned to the
            // grid.
            try
            {
                frmItemCreationBasic frmItem = new frmItemCreationBasic();
                frmItem.ShowDialog();
                frmItem.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                // The lookup is reloaded whether the dialog created an item or was cancelled.
                egcItems.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = new BLMstrItems().SearchDetails();
                egcItems.dgcMain.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateNewItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowItemCostAndStock(int intRowItem)
        {
            // Fills the cost and stock label and the status bar text for one row, each item shown
            // only when its option or value is set. An index past the end of lboDetails, for
            // example a blank row, clears both labels because the strings stay empty.
            string strText = "";
            string strStatus = "";
            try
            {
                //Validate current item
                if (lboDetails.Count > intRowItem)
                {
                    //Item cost
                    if(boOption.ShowItemCost == true)
                    {
                        strText = "Cost : " + BLCommon.AmountFormat(lboDetails[intRowItem].ItemCostAmount);
                    }
                    //Item stock
                    if (boOption.ShowItemStock == true)
                    {
                        // When cost is also shown, stock goes on a second line of the same label.
                        if (!string.IsNullOrEmpty(strText))
                        {
                            strText = strText + "\n";
                        }
                        // A non-zero batch number marks the figure as batch stock by prefixing
                        // "B.".
                        if(lboDetails[intRowItem].BatchNumber != 0)
                        {
                            strText = strText + "B.";
                        }
                        strText = strText + "Stock : " + lboDetails[intRowItem].CurrentStock;
                    }

                    //Show location and description in status bar
                    if(!string.IsNullOrEmpty(lboDetails[intRowItem].ItemDescription))
                    {
                        strStatus = "Description: " + lboDetails[intRowItem].ItemDescription +"    ";
                    }
                    if (!string.IsNullOrEmpty(lboDetails[intRowItem].ItemLocation))
                    {
                        strStatus = strStatus + "Location: " + lboDetails[intRowItem].ItemLocation + "    ";
                    }
                    // Volume quantity is added only when it is above 1.
                    if (lboDetails[intRowItem].VolumeQuantity > 1)
                    {
                        strStatus = strStatus + "Vol. Qty." + lboDetails[intRowItem].VolumeQuantity;
                    }
                }

                lblCostStock.Text = strText;
                if (lblStatus != null) //Status Label
                {
                   // Each part ends with spaces, so the finished status text is trimmed before
                   // display; the label is set only when it exists on the form.
                   lblStatus.Text = strStatus.Trim();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowItemCostAndStock", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowItemProfitAmount(int intRowItem)
        {
            // Shows the profit of one row and of the whole transaction in lblProfitAmount when
            // boOption.ShowItemProfit is on; otherwise the label is cleared. The unit selling rate
            // is the row total divided by quantity, reduced by the form's discount rate. Profit is
            // (rate - cost) x quantity. Example: total 1000, quantity 10, cost 80 and 5% discount
            // give rate 100 then 95, profit 150, and 18.75% on cost (150/800) or 15% on price
            // (150/1000).
            string strText = "";
            double dblQuantity = 0; double dblCost = 0; double dblSalesRate = 0;
            double dblProfitRate = 0;
            double dblItemProfit = 0;
            double dblTotalPrice = 0;
            double dblTransactionProfit = 0;
            double dblTransactionValue = 0;
            double dblDiscRate = 0;
            try
            {
                //Validate current item
                if (lboDetails.Count > intRowItem && boOption.ShowItemProfit)
                {
                    dblSalesRate = lboDetails[intRowItem].ItemNetPrice;
                    dblCost = lboDetails[intRowItem].ItemCostAmount;
                    dblQuantity = lboDetails[intRowItem].ItemQuantity;
                    // A zero quantity is counted as 1, which avoids dividing by zero and treats
                    // the row as a single unit.
                    if (dblQuantity == 0)
                    {
                        dblQuantity = 1;
                    }
                    dblDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(txtDiscRate.Text);
                    dblTotalPrice = lboDetails[intRowItem].ItemTotalAmount;

                    //Calculate total transaction items value for profit rate calculation
                    dblTransactionValue = dblCost * dblQuantity;
                    dblSalesRate = dblTotalPrice / dblQuantity;
                    if (dblDiscRate != 0)
                    {
                        dblSalesRate = dblSalesRate - dblSalesRate * dblDiscRate / 100;
                    }
                    dblItemProfit = (dblSalesRate - dblCost) * dblQuantity;
                    // The rate is a percentage of either cost value or row total, chosen by
                    // ProfitRateCostBased. A zero base leaves the rate at 0 rather than dividing.
                    if (boOption.ProfitRateCostBased == true)
                    {
                        if (dblTransactionValue != 0)
                        {
                            dblProfitRate = dblItemProfit / dblTransactionValue * 100;
                        }
                    }
                    else
                    {
                        if (dblTotalPrice != 0)
                        {
                            dblProfitRate = dblItemProfit / dblTotalPrice * 100;
                        }
                    }

                    strText = "Item Pt : " + BasicTools.BLL.BLCommon.AmountFormat(dblItemProfit);
                    strText = strText + " (" + BasicTools.BLL.BLCommon.AmountFormat(dblProfitRate) + "%)";

                    //Total of Transaction Items
                    dblProfitRate = 0;
                    dblItemProfit = 0;
                    dblTotalPrice = 0;
                    dblTransactionValue = 0;
                    foreach (BOTransSalesGroupDetails boItem in lboDetails)
                    { 
                        dblSalesRate = boItem.ItemNetPrice;
                        dblCost = boItem.ItemCostAmount;
                        dblQuantity = boItem.ItemQuantity;
                        if (dblQuantity == 0)
                        {
                            dblQuantity = 1;
                        }

                        dblSalesRate = boItem.ItemTotalAmount / dblQuantity;
                        if (dblDiscRate != 0)
                        {
                            // The same form-level discount rate is applied to every row.
                            dblSalesRate = dblSalesRate - dblSalesRate * dblDiscRate / 100;
                        }

                        dblItemProfit = dblItemProfit + (dblSalesRate - dblCost) * dblQuantity;
                        dblTotalPrice = dblTotalPrice + boItem.ItemTotalAmount;
                        dblTransactionValue = dblTransactionValue + dblCost * dblQuantity;
                    }
                    if (boOption.ProfitRateCostBased == true)
                    {
                        if (dblTransactionValue != 0)
                        {
                            dblProfitRate = dblItemProfit / dblTransactionValue * 100;
                        }
                    }
                    else
                    {
                        if (dblTotalPrice != 0)
                        {
                            dblProfitRate = dblItemProfit / dblTotalPrice * 100;
                        }
                    }
                    if (!string.IsNullOrEmpty(strText))
                    {
                        strText = strText + "\n";
                    }
                    strText = strText + "Total Pt : " + BasicTools.BLL.BLCommon.AmountFormat(dblItemProfit);
                    strText = strText + " (" + BasicTools.BLL.BLCommon.AmountFormat(dblProfitRate) + "%)";
                }

                lblProfitAmount.Text = strText;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowItemProfitAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowItemSalesPrices(int intRowItem)
        {
            // Fills three price labels for one row: MRP and MOP, retail and dealer prices, and
            // member and branch prices. The price-type codes shown come from
            // BOGeneralOption.PriceTypes. An index past the end of lboDetails clears all three
            // labels.
            string strTextPrice = "";
            string strTextModel = "";
            string strTextBranch = "";
            try
            {
                //Validate current item
                if (lboDetails.Count > intRowItem)
                {
                    strTextPrice = "MRP : " + BasicTools.BLL.BLCommon.AmountFormat(lboDetails[intRowItem].MaxRetailPrice);
                    strTextPrice = strTextPrice + "\nMOP : " + BasicTools.BLL.BLCommon.AmountFormat(lboDetails[intRowItem].MinOperatingPrice);
                    //General price details
                    strTextModel = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode + ": " +  BasicTools.BLL.BLCommon.AmountFormat(lboDetails[intRowItem].RetailSalesPrice);
                    strTextModel = strTextModel + "\n";
                    strTextModel = strTextModel + BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode + ": " +  BasicTools.BLL.BLCommon.AmountFormat(lboDetails[intRowItem].DealerSalesPrice);

                    strTextBranch = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode + ": " +  BasicTools.BLL.BLCommon.AmountFormat(lboDetails[intRowItem].MemberSalesPrice);
                    strTextBranch = strTextBranch + "\n";
                    strTextBranch = strTextBranch + BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode + ": " +  BasicTools.BLL.BLCommon.AmountFormat(lboDetails[intRowItem].BranchSalesPrice);
                }

                lblMaxPrice.Text = strTextPrice;
                lblPriceCustomer.Text = strTextModel;
                lblPriceMember.Text = strTextBranch;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowItemSalesPrices", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool ItemRepeatValidation(int intCurRow)
        {
            // Checks whether the row at intCurRow repeats another row with the same item, unit and
            // batch, and records the decision on that row's detail object. ValidationNumber is 2
            // when repetition is accepted and 3 when the row is to merge, with MergeItemRow
            // holding the 1-based row to merge into. The method returns true unless an exception
            // occurs; the outcome is carried only by the detail fields.
            bool blnResult = true;
            string strMsg = ""; 
            BOTransSalesGroupDetails boItem = new BOTransSalesGroupDetails();
            try
            {

                // The check is skipped only when repetition is enabled with no warning; in that
                // case repeats are accepted without any marking.
                if (!boOption.ItemRepeat.Enabled || boOption.ItemRepeat.Warning)
                {
                    // A current row outside the list, such as a blank grid row, is not checked.
                    if (lboDetails.Count > 0 && lboDetails.Count > intCurRow)
                    {
                        boItem = lboDetails[intCurRow];
                        for (int intRow = 0; intRow < lboDetails.Count; intRow++)
                        {
                            if (intRow != intCurRow)
                            {
                                //Check item number and unit number
                                if (lboDetails[intRow].ItemNumber == boItem.ItemNumber && lboDetails[intRow].UnitNumber == boItem.UnitNumber && lboDetails[intRow].BatchNumber == boItem.BatchNumber)
                                {
                                    // The merge row and validation number are reset at each match
                                    // before a new decision is recorded.
                                    boItem.MergeItemRow = 0;
                                    boItem.ValidationNumber = 0;
                                    boItem.ValidationNote = "Item Repetition";
                                    strMsg = "Selected item alredy entered in row " + (intRow + 1);
                                    // With the warning option on, a popup is shown first and the
                                    // row is provisionally marked as an accepted repetition.
                                    if (boOption.ItemRepeat.Warning)
                                    {
                                        egcItems.dgcMain.PopupMessage(strMsg, "Item Repetition", true);
                                        boItem.ValidationNumber = 2;
                                    } 

                                    if (boOption.ItemRepeat.Enabled)
                                    {
                                        // When repetition is enabled the user decides. Yes keeps
                                        // the row and the loop goes on, so each later matching row
                                        // asks again. No marks a merge with the matched row and
                                        // returns at once.
                                        if (MessageBox.Show("Selected item alredy entered in row " + (intRow + 1) + ".\nDo you want to allow item repetition?\n(If you select NO, this item will merge with existing item)", "Item Repetition", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            //Save with repetition
                                            boItem.ValidationNumber = 2;
                                        }
                                        else
                                        {
                                            //merge
                                            boItem.MergeItemRow = intRow + 1;
                                            boItem.ValidationNumber = 3;
                                            return blnResult;
                                        }
                                    }
                                    else
                                    {
                                        //merge
                                        strMsg = "Selected item alredy entered in row " + (intRow + 1) + ".\nCan not allow item repetition, merging with existing item";
                                        // When repetition is not enabled the row always merges
                                        // with the first matching row. With the warning on the
                                        // user must acknowledge a message box; otherwise a popup
                                        // shows for 3000 milliseconds.
                                        if (boOption.ItemRepeat.Warning)
                                        { 
                                            MessageBox.Show(strMsg, "Item Repetition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        } 
                                        else
                                        {
                                            egcItems.dgcMain.PopupMessage(strMsg, "Item Repetition", true, 3000);
                                        }
                                        boItem.MergeItemRow = intRow + 1;
                                        boItem.ValidationNumber = 3;
                                        return blnResult;
                                    }
                                }
                            }
                        }
                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                // Failures are recorded through objErr rather than a message box, and the false
                // result lets the caller tell a failed check from a completed one.
                objErr.SetError(-1, "ItemRepeatValidation", ex.Message);
                return false;
            }
        }


    }
}
