/*
 * Manages the purchase form's item grid layouts, its header fields and its running totals. The two
 * grid methods build column arrays and hand them to the item grid control: one for the popup
 * lookup and one for the dropdown. HeadFieldSettings reads one settings row per header field for
 * the transaction type and sets each field's caption, visibility, tab stop and lock state.
 * CalculateColumnTotal refreshes both grids' total rows and then calls CalculateTransAmount, which
 * reads those totals and the charge boxes and writes the transaction amount, round-off, cash
 * balance and quantity summary. When the item grid has rows, CalculateTransAmount goes on to
 * CalculateCostAmount and ShowAmountDifference. Every recalculation sets blnEdited, which
 * NewDetails checks before it clears the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.UIL;
using GeneralTools.BLL;
using GeneralTools.UIL;
using Inventory.BLL;
using Inventory.BOL;
using MasterTools.BLL;
using TransTools.BLL;
using TransTools.BOL;
using UserControls.BLL;
using UserControls.UIL;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region Grid Settings

        /// <summary>
        /// Builds the eight-column layout for the item grid's popup lookup from a string table and
        /// assigns it to egcItems.GridColumnPopup. A zero width hides a column, which is how the
        /// cost and stock options take effect.
        /// </summary>
        private void GridColumnItemLookup()
        {
            int I;
            string[,] strCols;
            DGVColumn[] dgvColumns = new DGVColumn[8];

            try
            {
                // Each row holds the column name, its number, its title, its width, an entry that
                // is not read, and a format entry. The number and width are parsed with
                // Convert.ToInt16, so they must stay numeric strings.
                strCols = new string[,] {
                    {"SlNumber", "0", "SlNo", "40", "", ""}
                    , {"CodeColumn", "1", "Code", "100", "", ""}
                    , {"NameColumn", "2", "Description", "250", "", ""}
                    , {"MaxRetailPrice", "3", "MRP", "80", "", "1"}
                    , {"SalesPrice", "4", "Price", "80", "", "1"}
                    , {"CurrentStock", "5", "Stock", "80", "", "1"}
                    , {"ItemCostPrice", "6", "Cost", "80", "", "1"}
                    , {"NumberColumn", "7", "ItemNumber", "0", "", ""}
                };

                // Hidden columns keep their place in the array and their Order, so the indexes
                // used below stay the same whatever the options are.
                if (!boOption.ShowItemCost)
                {
                    strCols[6, 3] = "0";
                }

                if (!boOption.ShowItemStock)
                {
                    strCols[5, 3] = "0";
                }

                // Every column starts focusable, locked, visible and right-aligned. Its Order
                // equals its row index, so the popup shows the columns in table order.
                for (I = 0; I < 8; I++)
                {
                    dgvColumns[I] = new DGVColumn();
                    dgvColumns[I].Focus = true;
                    dgvColumns[I].Locked = true;
                    dgvColumns[I].Visible = true;
                    dgvColumns[I].Order = I;
                    dgvColumns[I].Name = strCols[I, 0];
                    dgvColumns[I].Title = strCols[I, 2];
                    dgvColumns[I].Number = Convert.ToInt16(strCols[I, 1]);
                    dgvColumns[I].Width = Convert.ToInt16(strCols[I, 3]);
                    // A zero width turns Visible off. This always hides the NumberColumn, whose
                    // width is "0" in the table, and it hides cost or stock when their option
                    // turned them off above.
                    if (dgvColumns[I].Width == 0)
                    {
                        dgvColumns[I].Visible = false;
                    }

                    dgvColumns[I].Align = DataGridViewContentAlignment.MiddleRight;
                    // Reads the format from the last entry of each row. The price, stock and cost
                    // rows carry "1" and the text rows do not.
                    dgvColumns[I].Format = BLCommon.UnboxByte(strCols[I, 5]);
                }

                // Only the code and description columns go back to left alignment. Every other
                // column, including the serial number, stays right-aligned.
                dgvColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                dgvColumns[2].Align = DataGridViewContentAlignment.MiddleLeft;
                // The control is given the layout only if every row was built. An exception
                // earlier leaves the previous layout in place and shows only a message box.
                egcItems.GridColumnPopup = dgvColumns;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the six-column width layout for the item grid's dropdown and assigns it to
        /// egcItems.GridColumnWidth. Only the search-string column and, when the stock option is
        /// on, the column at index 3 get a width. The rest stay at zero and are hidden.
        /// </summary>
        private void GridColumnItemDropdown()
        {
            int I;
            int intWidth = 100;
            string[,] strCols;
            DGVWidth[] dgvWidth = new DGVWidth[6];

            try
            {
                // Each row holds the column name, its width, an entry that is not read, and a
                // format entry. The width of the search-string column is replaced below, so its
                // "100" is only a placeholder for the loop.
                strCols = new string[,] {
                    {"SlNumber", "0", "", ""}
                    , {"dgvColSearchString", "100", "", ""}
                    , {"ItemCode", "0", "", ""}
                    , {"RetailPrice", "0", "", "1"}
                    , {"CurrentStock", "0", "", "1"}
                    , {"dgvColSearchValue", "0", "", ""}
                };

                // With ShowItemStock on, index 3 gets 20 and the search column drops from 100 to
                // 80, so the two visible widths still total 100. With the option off, only the
                // search column shows, at 100.
                if (boOption.ShowItemStock)
                {
                    strCols[3, 1] = "20";
                    intWidth -= 20;
                }

                strCols[1, 1] = intWidth.ToString();

                for (I = 0; I < 6; I++)
                {
                    dgvWidth[I] = new DGVWidth();
                    dgvWidth[I].Name = strCols[I, 0];
                    // A column whose width is zero is marked not visible. No other property here
                    // makes a column visible, so a nonzero width alone decides that it shows.
                    dgvWidth[I].Width = Convert.ToInt16(strCols[I, 1]);
                    if (dgvWidth[I].Width == 0)
                    {
                        dgvWidth[I].Visible = false;
                    }

                    dgvWidth[I].Align = DataGridViewContentAlignment.MiddleRight;
                    // The format is a flag taken from the last entry through CheckByteToBool,
                    // unlike the byte format used in the lookup layout.
                    dgvWidth[I].Format = BLCommon.CheckByteToBool(strCols[I, 3]);
                }

                // Only the search-string column is left-aligned. The price, stock and value
                // columns stay right-aligned.
                dgvWidth[1].Align = DataGridViewContentAlignment.MiddleLeft;
                egcItems.GridColumnWidth = dgvWidth;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemDropdown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Form Options and Settings

        /// <summary>
        /// Applies the header field settings for boHead.TransTypeNumber. Each row's ColumnNumber
        /// picks a label and its input controls. The row's caption becomes the label text, its view
        /// flag sets visibility, its focus flag sets TabStop, and its lock flag sets ReadOnly on
        /// text boxes or clears Enabled on combo boxes and buttons.
        /// </summary>
        private void HeadFieldSettings()
        {
            int intColNo = 0;
            string strCaption = "";
            bool blnViwWidth = false;
            bool blnLocked = false;
            bool blnFocus = false;
            DataTable dtbTable = new DataTable();

            try
            {
                dtbTable = new BLConfigSettingsColumn().GetHeadSettingsTable(boHead.TransTypeNumber);
                // A null table returns before the forced settings at the end, so the series,
                // number and date fields keep their designer state. An empty table skips the loop
                // but still applies the forced settings.
                if (dtbTable == null) return;

                // Rows are applied in table order. If two rows share a ColumnNumber, the later one
                // wins. Numbers with no case below, such as 13 to 20 or 43, are read but change
                // nothing.
                for (int I = 0; I < dtbTable.Rows.Count; I++)
                {
                    intColNo = BLCommon.UnboxInteger(dtbTable.Rows[I]["ColumnNumber"]);
                    strCaption = BLCommon.UnboxString(dtbTable.Rows[I]["ValueViewCaption"], 250);
                    // The three flags are stored as bytes and turned into booleans by
                    // CheckByteToBool. ValueViewWidth is used only as a show or hide switch, not
                    // as a size.
                    blnViwWidth = BLCommon.CheckByteToBool(dtbTable.Rows[I]["ValueViewWidth"]);
                    blnLocked = BLCommon.CheckByteToBool(dtbTable.Rows[I]["ValueColumnLocked"]);
                    blnFocus = BLCommon.CheckByteToBool(dtbTable.Rows[I]["ValueColumnFocus"]);

                    switch (intColNo)
                    {
                        // Combo boxes such as the series cannot be made read-only, so a locked
                        // combo box is disabled instead. A disabled combo box also cannot be
                        // changed with the keyboard.
                        case 1:
                        lblSeries.Visible = blnViwWidth;
                        lblSeries.Text = strCaption;
                        cboSeries.Visible = blnViwWidth;
                        cboSeries.TabStop = blnFocus;
                        cboSeries.Enabled = !blnLocked; break;

                        case 2:
                        lblNumber.Visible = blnViwWidth;
                        lblNumber.Text = strCaption;
                        txtTransNumber.Visible = blnViwWidth;
                        txtTransNumber.TabStop = blnFocus;
                        txtTransNumber.ReadOnly = blnLocked; break;

                        case 3:
                        lblDate.Visible = blnViwWidth;
                        lblDate.Text = strCaption;
                        mskTransDate.Visible = blnViwWidth;
                        mskTransDate.TabStop = blnFocus;
                        mskTransDate.ReadOnly = blnLocked; break;

                        case 4:
                        // The debtor's search and create buttons follow the same view and lock
                        // flags as the debtor text box, so locking the debtor also stops it from
                        // being changed through those buttons.
                        lblDebtor.Visible = blnViwWidth;
                        lblDebtor.Text = strCaption;
                        txtDebtor.Visible = blnViwWidth;
                        txtDebtor.TabStop = blnFocus;
                        txtDebtor.ReadOnly = blnLocked;
                        btnSearchDebtor.Visible = blnViwWidth;
                        btnSearchDebtor.Enabled = !blnLocked;
                        btnCreateDebtor.Visible = blnViwWidth;
                        btnCreateDebtor.Enabled = !blnLocked; break;

                        case 5:
                        lblCustName.Visible = blnViwWidth;
                        lblCustName.Text = strCaption;
                        txtCustName.Visible = blnViwWidth;
                        txtCustName.TabStop = blnFocus;
                        txtCustName.ReadOnly = blnLocked; break;

                        case 6:
                        lblCustAddress.Visible = blnViwWidth;
                        lblCustAddress.Text = strCaption;
                        txtCustAddress.Visible = blnViwWidth;
                        txtCustAddress.TabStop = blnFocus;
                        txtCustAddress.ReadOnly = blnLocked; break;

                        case 7:
                        // Only the GST search button's visibility follows this row. Its Enabled
                        // state is not set here.
                        lblGSTNumber.Visible = blnViwWidth;
                        lblGSTNumber.Text = strCaption;
                        txtGSTNumber.Visible = blnViwWidth;
                        txtGSTNumber.TabStop = blnFocus;
                        txtGSTNumber.ReadOnly = blnLocked;
                        btnGSTSearch.Visible = blnViwWidth; break;

                        case 8:
                        lblCustPhone.Visible = blnViwWidth;
                        lblCustPhone.Text = strCaption;
                        txtCustPhone.Visible = blnViwWidth;
                        txtCustPhone.TabStop = blnFocus;
                        txtCustPhone.ReadOnly = blnLocked; break;

                        case 9:
                        lblCustPlace.Visible = blnViwWidth;
                        lblCustPlace.Text = strCaption;
                        txtCustPlace.Visible = blnViwWidth;
                        txtCustPlace.TabStop = blnFocus;
                        txtCustPlace.ReadOnly = blnLocked; break;

                        case 10:
                        lblPriceType.Visible = blnViwWidth;
                        lblPriceType.Text = strCaption;
                        cboPriceType.Visible = blnViwWidth;
                        cboPriceType.TabStop = blnFocus;
                        cboPriceType.Enabled = !blnLocked; break;

                        case 11:
                        lblState.Visible = blnViwWidth;
                        lblState.Text = strCaption;
                        cboState.Visible = blnViwWidth;
                        cboState.TabStop = blnFocus;
                        cboState.Enabled = !blnLocked; break;

                        case 12:
                        lblAccType.Visible = blnViwWidth;
                        lblAccType.Text = strCaption;
                        cboAccType.Visible = blnViwWidth;
                        cboAccType.TabStop = blnFocus;
                        cboAccType.Enabled = !blnLocked; break;

                        case 21:
                        lblDocNumber.Visible = blnViwWidth;
                        lblDocNumber.Text = strCaption;
                        txtDocNumber.Visible = blnViwWidth;
                        txtDocNumber.TabStop = blnFocus;
                        txtDocNumber.ReadOnly = blnLocked; break;

                        case 22:
                        lblDocDate.Visible = blnViwWidth;
                        lblDocDate.Text = strCaption;
                        mskDocDate.Visible = blnViwWidth;
                        mskDocDate.TabStop = blnFocus;
                        mskDocDate.ReadOnly = blnLocked; break;

                        case 23:
                        lblDocAmount.Visible = blnViwWidth;
                        lblDocAmount.Text = strCaption;
                        txtDocAmount.Visible = blnViwWidth;
                        txtDocAmount.TabStop = blnFocus;
                        txtDocAmount.ReadOnly = blnLocked; break;

                        case 33:
                        lblIncentive.Visible = blnViwWidth;
                        lblIncentive.Text = strCaption;
                        txtIncAmount.Visible = blnViwWidth;
                        txtIncAmount.TabStop = blnFocus;
                        txtIncAmount.ReadOnly = blnLocked; break;

                        case 34:
                        lblCommission.Visible = blnViwWidth;
                        lblCommission.Text = strCaption;
                        txtComAmount.Visible = blnViwWidth;
                        txtComAmount.TabStop = blnFocus;
                        txtComAmount.ReadOnly = blnLocked; break;

                        case 35:
                        lblExpenses.Visible = blnViwWidth;
                        lblExpenses.Text = strCaption;
                        txtExpenses.Visible = blnViwWidth;
                        txtExpenses.TabStop = blnFocus;
                        txtExpenses.ReadOnly = blnLocked; break;

                        case 36:
                        lblOtherCharges.Visible = blnViwWidth;
                        lblOtherCharges.Text = strCaption;
                        txtOtherCharges.Visible = blnViwWidth;
                        txtOtherCharges.TabStop = blnFocus;
                        txtOtherCharges.ReadOnly = blnLocked; break;

                        case 37:
                        // One settings row controls both the discount rate box and the discount
                        // amount box, so they are always shown, locked and tab-stopped together.
                        // The special discount and tender cases work the same way.
                        lblDiscount.Visible = blnViwWidth;
                        lblDiscount.Text = strCaption; 
                        txtDiscRate.Visible = blnViwWidth;
                        txtDiscRate.TabStop = blnFocus;
                        txtDiscRate.ReadOnly = blnLocked;
                        txtDiscAmount.Visible = blnViwWidth;
                        txtDiscAmount.TabStop = blnFocus;
                        txtDiscAmount.ReadOnly = blnLocked; break;

                        case 38:
                        lblSpDiscount.Visible = blnViwWidth;
                        lblSpDiscount.Text = strCaption;
                        txtSpDiscRate.Visible = blnViwWidth;
                        txtSpDiscRate.TabStop = blnFocus;
                        txtSpDiscRate.ReadOnly = blnLocked;
                        txtSpDiscAmount.Visible = blnViwWidth;
                        txtSpDiscAmount.TabStop = blnFocus;
                        txtSpDiscAmount.ReadOnly = blnLocked; break;

                        case 39:
                        lblRoundOff.Visible = blnViwWidth;
                        lblRoundOff.Text = strCaption;
                        txtRoundOff.Visible = blnViwWidth;
                        txtRoundOff.TabStop = blnFocus;
                        txtRoundOff.ReadOnly = blnLocked; break;

                        case 40:
                        // The received and balance boxes share one row. The balance box is also
                        // rewritten by CalculateTransAmount whatever its ReadOnly state.
                        lblTender.Visible = blnViwWidth;
                        lblTender.Text = strCaption;
                        txtCashReceived.Visible = blnViwWidth;
                        txtCashReceived.TabStop = blnFocus;
                        txtCashReceived.ReadOnly = blnLocked;
                        txtCashBalance.Visible = blnViwWidth;
                        txtCashBalance.TabStop = blnFocus;
                        txtCashBalance.ReadOnly = blnLocked; break;

                        case 41:
                        lblTransRemarks.Visible = blnViwWidth;
                        lblTransRemarks.Text = strCaption;
                        txtTransRemarks.Visible = blnViwWidth;
                        txtTransRemarks.TabStop = blnFocus;
                        txtTransRemarks.ReadOnly = blnLocked; break;

                        case 42:
                        lblDescription.Visible = blnViwWidth;
                        lblDescription.Text = strCaption;
                        txtDescription.Visible = blnViwWidth;
                        txtDescription.TabStop = blnFocus;
                        txtDescription.ReadOnly = blnLocked; break;
                        
                        case 44:
                        lblTCSAmount.Visible = blnViwWidth;
                        lblTCSAmount.Text = strCaption;
                        txtTCSAmount.Visible = blnViwWidth;
                        txtTCSAmount.TabStop = blnFocus;
                        txtTCSAmount.ReadOnly = blnLocked; break;

                        case 45:
                        lblKFCAmount.Visible = blnViwWidth;
                        lblKFCAmount.Text = strCaption;
                        txtKFCAmount.Visible = blnViwWidth;
                        txtKFCAmount.TabStop = blnFocus;
                        txtKFCAmount.ReadOnly = blnLocked; break;
                    }
                }

                // After the settings are applied, the series, number and date fields are forced
                // visible and the transaction number is forced read-only. A configuration cannot
                // hide them or make the number editable.
                lblDate.Visible = true;
                lblSeries.Visible = true;
                lblNumber.Visible = true;
                cboSeries.Visible = true;
                mskTransDate.Visible = true;
                txtTransNumber.Visible = true;
                txtTransNumber.ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Control Functions

        /// <summary>
        /// Refreshes the column totals of the item and service grids before CalculateTransAmount
        /// runs. That order matters because CalculateTransAmount reads its gross figures from the
        /// header text of those total rows, so without the refresh it would use stale totals.
        /// </summary>
        private void CalculateColumnTotal(byte bytGridType)
        {
            try
            {
                egcItems.ShowColumnTotal();
                egcService.ShowColumnTotal();
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateColumnTotal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works out the transaction amount from the grid totals and the charge and discount boxes.
        /// It then applies round-off, shows the cash balance and the goods and service totals,
        /// writes the quantity summary into the item total row, and, when items exist, updates
        /// costs and the document difference.
        /// </summary>
        private void CalculateTransAmount()
        {
            double dblRoundOff = 0;
            double dblDiscAmount = 0;
            double dblItemGross = 0;
            double dblExpenses = 0;
            double dblOtherCharges = 0;
            double dblServiceGross = 0;
            double dblTransAmount = 0;
            double dblCashReceived = 0;
            double dblTCSAmount = 0;
            double dblKFCAmount = 0;
            
            // dblQuantityTotal is only set to zero here and is not reset before the loop below, so each
            // call starts its sum from zero.
            double dblQuantityCount = 0.0d, dblQuantityTotal = 0.0d;
                       
            string strQuantitySummary = "";

            try
            {
                // Gross amounts come from the header text of total-row columns: column 28 for
                // items here and column 18 for services below. They are valid only after
                // ShowColumnTotal has filled them.
                dblItemGross = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[28].HeaderText);
                dblDiscAmount = BLCommon.UnboxDouble(txtDiscAmount.Text);
                dblExpenses = BLCommon.UnboxDouble(txtExpenses.Text);
                dblOtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
                dblTCSAmount = BLCommon.UnboxDouble(txtTCSAmount.Text);
                dblKFCAmount = BLCommon.UnboxDouble(txtKFCAmount.Text);
                // For example, items 1000, expenses 50, other charges 20, TCS 5, KFC 0 and
                // discount 25 give 1050. A service gross of 200 then makes 1250. Commission and
                // incentive are not part of this sum.
                dblTransAmount = dblItemGross + dblExpenses + dblOtherCharges + dblTCSAmount + dblKFCAmount - dblDiscAmount;

                dblServiceGross = BLCommon.UnboxDouble(Convert.ToString(egcService.dgvTotal.Columns[18].HeaderText));
                dblTransAmount += dblServiceGross;

                // When RoundOffMethod is 4, the round-off typed by the user is added as is and the
                // box is left alone. With any other method the round-off is worked out and written
                // back into the box.
                if (boOption.RoundOffMethod == 4)
                {
                    dblRoundOff = BLCommon.UnboxDouble(txtRoundOff.Text);
                    dblTransAmount += dblRoundOff;
                }
                else
                {
                    // Rounding happens only when the amount is above RoundOffLimit. At or below
                    // the limit, txtRoundOff keeps its old text and is not added, so the displayed
                    // round-off can disagree with the amount.
                    if (dblTransAmount > boOption.RoundOffLimit)
                    {
                        // RoundTransactionAmount changes dblTransAmount through the ref parameter
                        // and returns the round-off it applied. That value is rounded and
                        // formatted for display only.
                        dblRoundOff = blHead.RoundTransactionAmount(ref dblTransAmount, boOption.RoundOffMethod);
                        txtRoundOff.Text = BLCommon.AmountFormat(BLCommon.AmountRound(dblRoundOff));
                    }
                }

                txtTransAmount.Text = BLCommon.AmountFormat(dblTransAmount);
                dblCashReceived = BLCommon.UnboxDouble(txtCashReceived.Text);
                // The balance is the amount minus the cash received and can go negative. For
                // example, an amount of 1250 with 1300 received shows -50.
                txtCashBalance.Text = BLCommon.AmountFormat(dblTransAmount - dblCashReceived);
                lblTotalAmount.Text = "Goods Total Rs." + BLCommon.AmountFormat(dblItemGross) + "\nService Total Rs." + BLCommon.AmountFormat(dblServiceGross);

                // dblQuantityCount counts quantity for unit types 0 and 1 and counts every other line as 1.
                // dblQuantityTotal adds every line's quantity. For example, lines of 2.5 (type 1) and 3
                // (type 2) give "3.5/5.5". When both sums match, only one figure is shown.
                dblQuantityCount = 0.0d;
                for (int I = 0; I < lboDetails.Count; I++)
                {
                    if (lboDetails[I].UnitTypeNumber == 1 || lboDetails[I].UnitTypeNumber == 0)
                    {
                        dblQuantityCount += lboDetails[I].ItemQuantity;
                    }
                    else
                    {
                        dblQuantityCount++;
                    }
                    dblQuantityTotal += lboDetails[I].ItemQuantity;
                }
                // Both figures are rounded to three decimals for display only. The equality test
                // below compares the unrounded sums.
                strQuantitySummary = Math.Round(dblQuantityCount, 3).ToString() + "/" + Math.Round(dblQuantityTotal, 3).ToString();
                if (dblQuantityTotal == dblQuantityCount)
                {
                    strQuantitySummary = Math.Round(dblQuantityTotal, 3).ToString();
                }

                egcItems.dgvTotal.Columns[10].HeaderText = strQuantitySummary;

                // Cost and difference checks run only when the item grid has rows.
                // CalculateCostAmount reads txtTransAmount, so they must come after the amount is
                // written above.
                if (egcItems.dgcMain.Rows.Count > 0)
                {
                    CalculateCostAmount();
                    ShowAmountDifference();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateTransAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // blnEdited is set even when an exception occurred, so any recalculation,
                // including one during loading, makes NewDetails ask for confirmation.
                blnEdited = true;
            }
        }

        /// <summary>
        /// Compares the document amount with the transaction amount, both rounded to whole units,
        /// and reports any gap. Nothing is cleared when the amounts match, so an earlier status or
        /// tooltip is left as it was.
        /// </summary>
        private void ShowAmountDifference()
        {
            double dblDifference = 0;
            double dblTransAmount = 0;
            double dblDocAmount = 0;
            string strMessage = "";

            try
            {
                dblTransAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                dblDocAmount = BLCommon.UnboxDouble(txtDocAmount.Text);

                // Because both are rounded before subtracting, 1249.6 against 1250 gives no
                // difference. A document amount of 1200 against 1250.4 gives 50.
                dblDocAmount = Math.Round(dblDocAmount, 0);
                dblTransAmount = Math.Round(dblTransAmount, 0);
                dblDifference = Math.Abs(dblDocAmount - dblTransAmount);

                if (dblDifference > 0)
                {
                    // The status shows even when the document amount is blank or zero. In that
                    // case the difference equals the rounded transaction amount.
                    if (lblStatus != null) lblStatus.Text = "Amount Difference : " + dblDifference.ToString("0.00");

                    // The tooltip on the document amount appears only when both amounts are
                    // positive, so an unfilled document amount gets a status message but no
                    // tooltip.
                    if (dblDocAmount > 0 && dblTransAmount > 0)
                    {
                        strMessage = "A difference of - " + BLCommon.AmountFormat(dblDifference) + " - found\nbetween document and transaction amount";
                        txtDocAmount.ShowToolTipText(strMessage, "Difference");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowAmountDifference", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Pricing
        /// <summary>
        /// Copies the header charges and amounts into boHead and, when CostAutoCalc is on, has
        /// blHead spread them into line costs. It then checks each line's cost against its previous
        /// purchase price and records a validation note and row state.
        /// </summary>
        private void CalculateCostAmount()
        {
            long lngItemNumber = 0;
            long lngTransHeadNumber = 0;
            byte bytValidationState = 0;
            string strValidationNote = "";

            try
            {
                // The item total comes from the same column-28 header that CalculateTransAmount
                // reads, and the transaction amount comes from the box it has just written, so
                // this must run after that method fills them.
                boHead.ItemTotalAmount = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[28].HeaderText);
                boHead.InvoiceExpense = BLCommon.UnboxDouble(txtExpenses.Text);
                boHead.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
                boHead.CommissionAmount = BLCommon.UnboxDouble(txtComAmount.Text);
                boHead.IncentiveAmount = BLCommon.UnboxDouble(txtIncAmount.Text);
                boHead.InvoiceTCSAmount = BLCommon.UnboxDouble(txtTCSAmount.Text);
                boHead.InvoiceKFCAmount = BLCommon.UnboxDouble(txtKFCAmount.Text);
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);

                Cursor.Current = Cursors.WaitCursor;

                if (boOption.CostAutoCalc)
                {
                    // The line list is attached to boHead before the calculation, so
                    // blHead.CalculateCostAmount works on the same detail objects that the loop
                    // below reads.
                    boHead.TransDetails = lboDetails;
                    blHead.CalculateCostAmount(boHead);
                }

                for (int I = 0; I < lboDetails.Count; I++)
                {
                    RefreshControl(I);
                    // The previous price is fetched only while boPricePrevious is null and then
                    // stays on the line, so later recalculations reuse it and do not query again.
                    if (lboDetails[I].boPricePrevious == null)
                    {
                        lngTransHeadNumber = boHead.TransHeadNumber;
                        lngItemNumber = lboDetails[I].ItemNumber;
                        lboDetails[I].boPricePrevious = new BLTransItemPrice().PreviousItemPrice(lngTransHeadNumber, lngItemNumber);
                    }

                    bytValidationState = 0;
                    strValidationNote = "";
                    // The costs are compared only when both are nonzero. For example, 105 against
                    // a previous 100 gives state 3 and the "greater" note, 95 gives state 4 and
                    // the "less" note, and equal costs or a zero cost give state 0 and an empty
                    // note.
                    if (lboDetails[I].ItemCostAmount != 0 && lboDetails[I].boPricePrevious.ItemCostAmount != 0)
                    {
                        if (lboDetails[I].ItemCostAmount > lboDetails[I].boPricePrevious.ItemCostAmount)
                        {
                            bytValidationState = 3;
                            strValidationNote = "Cost is greater than previous transaction";
                        }
                        else if (lboDetails[I].ItemCostAmount < lboDetails[I].boPricePrevious.ItemCostAmount)
                        {
                            bytValidationState = 4;
                            strValidationNote = "Cost is less than previous transaction";
                        }
                    }

                    lboDetails[I].ValidationNote = strValidationNote;
                    // RowValueState is set right after RefreshControl is called with the same
                    // index. The state and note are also reset on each pass, so an earlier value
                    // does not carry over to a line that no longer differs.
                    egcItems.RowValueState = bytValidationState;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateCostAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The default cursor comes back in finally, so an error in the lookup or
                // calculation does not leave the wait cursor showing.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Button Functions

        /// <summary>
        /// Clears the form for a new entry, asking first when blnEdited is set. Because
        /// CalculateTransAmount sets that flag on every run, any form whose totals have been
        /// calculated asks before clearing.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                if (blnEdited)
                {
                    // Answering No returns without clearing, so the form and its data stay as they
                    // were.
                    if (MessageBox.Show("Are you sure to clear this window?\nUnsaved changes will be lost, continue?", "New", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Clear runs before the focus moves, so the cursor lands in the debtor box of the
                // emptied form.
                Clear();
                txtDebtor.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
