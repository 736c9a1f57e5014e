/*
 * Keeps the sales entry form's figures consistent as the user edits item rows, discounts, expenses
 * and round-off. RefreshObjectList copies one grid row into its detail object and then redraws
 * that row. CalculateColumnTotal refreshes the footer totals of both grids and then cascades
 * through commission, discount and transaction-amount recalculation. Most calculations read their
 * inputs from the footer header texts of egcItems.dgvTotal and egcService.dgvTotal by fixed column
 * index, so those footers must be current before they run. CalculateTransAmount always ends by
 * setting blnEdited, and NewDetails checks that flag before clearing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using BasicTools.BLL;
using BasicTools.UIL;
using TransTools.BOL;
using TransTools.BLL;
using TransTools.DAL;
using Accounts.UIL;
using Accounts.BOL;
using UserControls.UIL;
using UserControls.BOL;
using MasterTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using MasterTools.BLL;
using ExtraAccess.BLL;


namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region - Methods

        /// <summary>
        /// Validates user entered data in MainItemList and refreshes BO objects in item list
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                // Both the grid and lboDetails must hold the row; if either is shorter, the call
                // does nothing. Columns are looked up by name, so renaming a grid column makes its
                // lookup fail here, and the failure is shown in the message box below.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    // Each cell is unboxed into the matching property of the detail object at the
                    // same index, so row order in the grid and in lboDetails must match.
                    lboDetails[intRowIndex].ItemName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].ItemCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].HSNCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value, 250);
                    lboDetails[intRowIndex].BatchCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value, 250);
                    lboDetails[intRowIndex].UnitCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value, 250);
                    lboDetails[intRowIndex].PriceTypeCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["PriceType"].Value, 250);
                    lboDetails[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value);
                    lboDetails[intRowIndex].ItemNetPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceInc"].Value);
                    lboDetails[intRowIndex].ItemUnitPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceExc"].Value);
                    lboDetails[intRowIndex].ExtraPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ExtraPrice"].Value);
                    lboDetails[intRowIndex].NetUnitPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["NetUnitPrice"].Value);
                    lboDetails[intRowIndex].ItemQuantity = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value);
                    lboDetails[intRowIndex].DiscQuantity = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DiscQuantity"].Value);
                    lboDetails[intRowIndex].GrossAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value);
                    lboDetails[intRowIndex].ItemDiscRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DiscRate"].Value);
                    lboDetails[intRowIndex].ItemDiscAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DiscAmount"].Value);
                    lboDetails[intRowIndex].SpecialDiscRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscRate"].Value);
                    lboDetails[intRowIndex].SpecialDiscAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscAmount"].Value);
                    lboDetails[intRowIndex].ItemNetAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value);
                    lboDetails[intRowIndex].SalesTaxRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value);
                    lboDetails[intRowIndex].SalesTaxAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value);
                    lboDetails[intRowIndex].ItemCessRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value);
                    lboDetails[intRowIndex].ItemCessAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value);
                    lboDetails[intRowIndex].AddCessRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["AddCessRate"].Value);
                    lboDetails[intRowIndex].AddCessAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["AddCessAmount"].Value);
                    lboDetails[intRowIndex].ItemTotalAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value);
                    lboDetails[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    // The ExpiryDate cell is read twice: once as the text the user typed, and once
                    // through UnboxDateExpiry into a date value.
                    lboDetails[intRowIndex].ExpiryDateInfo = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value, 250);
                    lboDetails[intRowIndex].ItemExpiryDate = BLCommon.UnboxDateExpiry(egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value);
                    lboDetails[intRowIndex].ItemRemarks = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value, 250);
                    lboDetails[intRowIndex].ItemIncenRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemIncenRate"].Value);
                    lboDetails[intRowIndex].ItemCommRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCommRate"].Value);
                    lboDetails[intRowIndex].LedgerCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["LedgerCode"].Value, 250);
                    lboDetails[intRowIndex].IGSTRate= BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value);
                    lboDetails[intRowIndex].IGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value);
                    lboDetails[intRowIndex].CGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value);
                    lboDetails[intRowIndex].CGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value);
                    lboDetails[intRowIndex].SGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value);
                    lboDetails[intRowIndex].SGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value);

                    int intColNum = egcItems.dgcMain.GridColumns[intColIndex].Number;
                    // After the object is filled, RefreshControl writes the row back to the grid
                    // from that object.
                    RefreshControl(intRowIndex);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the copy is reported with the method name as the caption and is
                // not rethrown, so the caller goes on.
                MessageBox.Show(ex.Message, "RefreshObjectList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshing combined column totals of corresponding item entry grid
        /// *** 27-02-2021
        /// for each calculate ItemCommission
        /// </summary>
        /// <param name="bytGridType">Determines whether the amount is from items entry or service entry. 2-service, 1-item</param>
        private void CalculateColumnTotal(byte bytGridType)
        {
            try
            {
                // Both grids recompute their footer totals first, because every method called
                // below reads its figures from those footer header texts.
                egcItems.ShowColumnTotal();
                egcService.ShowColumnTotal();

                // The order matters: commission can rewrite the expense boxes that the transaction
                // amount adds in. CalculateDiscountAmount already ends with CalculateTransAmount,
                // so the call after it repeats that step on the same values.
                CalculateItemCommission();
                CalculateDiscountAmount();
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateColumnTotal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds up incentive, commission, sales expense and other expense over every detail row,
        /// and copies the sums into the header boxes. An empty list gives zeros.
        /// </summary>
        private void CalculateItemCommission()
        {
            double dblItemIncentive = 0.0;
            double dblItemCommission = 0.0;
            double dblItemSalesExpense = 0.0;
            double dblItemOtherExpense = 0.0;
            try
            {
                foreach (BOTransInventoryDetails boItem in lboDetails)
                {
                    dblItemIncentive += boItem.ItemIncenAmount;
                    dblItemCommission += boItem.ItemCommAmount;
                    dblItemSalesExpense += boItem.SalesExpAmount;
                    dblItemOtherExpense += boItem.OtherExpAmount;
                }
                // The expense boxes are overwritten from the item sums only when the matching
                // option is set; otherwise the user's typed values stay.
                if (boOption.SalesExpFromMaster)
                {
                    txtExpenses.Text = dblItemSalesExpense.AmountFormat();
                }
                if (boOption.OtherExpFromMaster)
                {
                    txtOtherCharges.Text = dblItemOtherExpense.AmountFormat();
                }
                // A zero (or blank) rate box means the rate is not being used, so the amount box
                // takes the sum of the per-item amounts. A non-zero rate leaves the amount box
                // untouched.
                if (txtIncRate.Text.UnboxDouble() == 0)
                {
                    txtIncAmount.Text = dblItemIncentive.AmountFormat();
                }
                if (txtComRate.Text.UnboxDouble() == 0)
                {
                    txtComAmount.Text = dblItemCommission.AmountFormat();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateSalesCommission", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// /calculating discount rate from discount amount
        /// </summary>
        private void CalculateDiscountRate()
        {
            double dblDiscRate = 0.0;
            double dblTotalAmount = 0.0;
            double dblDiscountAmount = 0.0;
            try
            {
                // Column 28 of the item footer and column 18 of the service footer are added to
                // give the base that the discount percentage applies to.
                dblTotalAmount = egcItems.dgvTotal.Columns[28].HeaderText.UnboxDouble();
                dblTotalAmount += egcService.dgvTotal.Columns[18].HeaderText.UnboxDouble();

                dblDiscountAmount = txtDiscAmount.Text.UnboxDouble();
                // A zero base leaves the rate at 0 rather than dividing by zero. For example, an
                // amount of 60 on items 1000 plus service 200 gives 60 / 1200 * 100 = 5.
                if (dblTotalAmount != 0)
                {
                    dblDiscRate = (dblDiscountAmount/dblTotalAmount) * 100;
                }
                // The rate is shown to four decimals. The typed discount amount is kept, and only
                // the transaction amount is recomputed.
                txtDiscRate.Text = Math.Round(dblDiscRate, 4).ToString();
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateDiscountRate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Calculate discount amount from discount rate
        /// </summary>
        private void CalculateDiscountAmount()
        {
            double dblDiscRate = 0.0;
            double dblDiscountAmount = 0.0;
            double dblTotalAmount = 0.0;
            try
            {
                // This is the reverse of CalculateDiscountRate on the same base. For example, a
                // rate of 5 on 1200 gives 60, passed through AmountRound before it is shown.
                dblTotalAmount = egcItems.dgvTotal.Columns[28].HeaderText.UnboxDouble();
                dblTotalAmount += egcService.dgvTotal.Columns[18].HeaderText.UnboxDouble();
                dblDiscRate = txtDiscRate.Text.UnboxDouble();
                dblDiscountAmount = BLCommon.AmountRound((dblTotalAmount * dblDiscRate / 100));
                txtDiscAmount.Text = dblDiscountAmount.AmountFormat();
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateDiscountAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// to calculate DiscRate
        /// </summary>
        private void CalculateSpecialDiscountRate()
        {
            double dblTotalMRP = 0;
            double dblSpDiscAmount = 0;
            double dblSpDiscRate = 0;
            try
            {
                // The special discount rate uses footer column 16 of the item grid as its base,
                // not the items-plus-service base that the ordinary discount uses.
                dblTotalMRP = egcItems.dgvTotal.Columns[16].HeaderText.UnboxDouble();
                dblSpDiscAmount = txtSpDiscAmount.Text.UnboxDouble();
                if (dblTotalMRP != 0)
                {
                    // For example, 50 typed against a column-16 total of 1000 gives 5, which is
                    // then rounded to four decimals for display.
                    dblSpDiscRate = dblSpDiscAmount / dblTotalMRP * 100;
                }
                txtSpDiscRate.Text = Math.Round(dblSpDiscRate, 4).ToString();
                // The rate just derived drives the per-row recalculation, so the amount box is
                // finally rewritten from the rows rather than kept as typed.
                CalculateSpecialDiscountAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateSpecialDiscountRate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CalculateSpecialDiscountAmount()
        {
            double dblSpDiscAmount = 0.0;
            try
            {
                // The rate from the box is handed to blItems, which recalculates the special
                // discount on a list built from lboDetails.
                blItems.SpecialDiscRate = txtSpDiscRate.Text.UnboxDouble();
                blItems.CalculateSpecialDiscount(lboDetails.Cast<BOTransInventoryDetails>().ToList());

                // Every row is redrawn from its detail object so the grid shows the new per-row
                // special discount before the footer is totalled.
                for (int i = 0; i < lboDetails.Count; i++)
                {
                    RefreshControl(i);
                }
                // Recomputes the footers and the whole cascade. Footer column 20 then holds the
                // summed special discount, and that sum replaces the amount box.
                CalculateColumnTotal(1);
                dblSpDiscAmount = egcItems.dgvTotal.Columns[20].HeaderText.UnboxDouble();
                txtSpDiscAmount.Text = dblSpDiscAmount.AmountFormat();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateSpecialDiscountAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// To calculate the net amount by deducting special d.....
        /// </summary>
        private void CalculateTransAmount()
        {
            // Builds the final bill amount, the cash balance, the goods and service caption and
            // the footer summaries from footer totals, header boxes and the detail rows.
            double dblRoundOff = 0.0;
            double dblDiscountAmount = 0.0;
            double dblItemTotal = 0.0;
            double dblExpenses = 0.0;
            double dblOtherCharges = 0.0;
            double dblAdvance = 0.0;
            double dblTransAmount = 0.0;
            double dblCashReceived = 0.0;
            double dblTotalQty = 0;
            double dblFreeQty = 0;
            double dblSpecialDiscAmount = 0;
            double dblGoodsTotal = 0;
            double dblServiceTotal = 0;
            double dblMRPAmount = 0;
            double dblGrossAmount = 0;
            double dblNetAmount = 0;

            try
            {
                try
                {
                    dblItemTotal = egcItems.dgvTotal.Columns[28].HeaderText.UnboxDouble();
                    dblServiceTotal = egcService.dgvTotal.Columns[18].HeaderText.UnboxDouble();
                    dblExpenses = txtExpenses.Text.UnboxDouble();
                    dblOtherCharges = txtOtherCharges.Text.UnboxDouble();
                    dblDiscountAmount = txtDiscAmount.Text.UnboxDouble();

                    // Transaction amount = goods + expenses + other charges + services - discount.
                    // For example, 1000 + 50 + 0 + 200 - 100 = 1150.
                    dblTransAmount = dblItemTotal + dblExpenses + dblOtherCharges + dblServiceTotal - dblDiscountAmount;

                    // In manual mode the typed round-off is added as it is. Otherwise blHead
                    // rounds the amount in place through ref and returns the adjustment, but only
                    // when the amount is above RoundOffLimit; at or below the limit the round-off
                    // box is left as it was.
                    if (boOption.RoundOffMethod == (byte)eRoundOffMethod.Manual)
                    {
                        dblRoundOff = txtRoundOff.Text.UnboxDouble();
                        dblTransAmount += dblRoundOff;
                    }
                    else if (dblTransAmount > boOption.RoundOffLimit)
                    {
                        dblRoundOff = blHead.RoundTransactionAmount(ref dblTransAmount, boOption.RoundOffMethod);
                        txtRoundOff.Text = BLCommon.AmountFormat(BLCommon.AmountRound(dblRoundOff));
                    }
                    txtTransAmount.Text = BLCommon.AmountFormat(dblTransAmount);

                    dblAdvance = txtAdvance.Text.UnboxDouble();
                    dblCashReceived = txtCashReceived.Text.UnboxDouble();
                    // Balance due = transaction amount - advance - cash received. For example,
                    // 1150 - 150 - 500 = 500.
                    txtCashBalance.Text = BLCommon.AmountFormat(dblTransAmount - dblAdvance - dblCashReceived);
                    lblTotalAmount.Text = "Goods Total Rs." + BLCommon.AmountFormat(dblItemTotal) + "\n" + "Service Total Rs." + BLCommon.AmountFormat(dblServiceTotal);

                    // This copies the summed special discount back into its box, so every
                    // recalculation keeps the box equal to footer column 20.
                    dblSpecialDiscAmount = egcItems.dgvTotal.Columns[20].HeaderText.UnboxDouble();
                    txtSpDiscAmount.Text = BLCommon.AmountFormat(dblSpecialDiscAmount);
                    // When item grid column 9 is visible, footer columns 9, 13 and 12 are rebuilt
                    // from the detail objects. They hold quantity times MRP, times unit price and
                    // times net price, replacing whatever ShowColumnTotal put there.
                    if (egcItems.dgcMain.Columns[9].Visible == true)
                    {
                        dblMRPAmount = 0;
                        dblGrossAmount = 0;
                        dblNetAmount = 0;
                        for (int i = 0; i < lboDetails.Count; i++)
                        {
                            dblMRPAmount += lboDetails[i].MaxRetailPrice * lboDetails[i].ItemQuantity;
                            dblNetAmount += lboDetails[i].ItemNetPrice * lboDetails[i].ItemQuantity;
                            dblGrossAmount += lboDetails[i].ItemUnitPrice * lboDetails[i].ItemQuantity;
                        }
                        egcItems.dgvTotal.Columns[9].HeaderText = BLCommon.AmountFormat(dblMRPAmount);
                        egcItems.dgvTotal.Columns[13].HeaderText = BLCommon.AmountFormat(dblGrossAmount);
                        egcItems.dgvTotal.Columns[12].HeaderText = BLCommon.AmountFormat(dblNetAmount);
                    }
                    dblTotalQty = 0;
                    // Rows with a fractional unit type, or none, add their quantity. Any other
                    // unit type counts as one line. dblFreeQty adds the raw quantity of every row.
                    for (int i = 0; i < lboDetails.Count; i++)
                    {
                        if (lboDetails[i].UnitTypeNumber == (byte)EnumItemUnitType.Fractional || lboDetails[i].UnitTypeNumber == (byte)EnumItemUnitType.None)
                        {
                            dblTotalQty += lboDetails[i].ItemQuantity;
                        }
                        else
                        {
                            dblTotalQty += 1;
                        }
                        dblFreeQty += lboDetails[i].ItemQuantity;
                    }

                    string strQuantitySummary = "";
                    // For example, a fractional row of 2.5 and another row of 3 give 2.5 + 1 = 3.5
                    // and 2.5 + 3 = 5.5, shown as "3.5/5.5". When the two sums are equal, only one
                    // number is shown.
                    strQuantitySummary = Math.Round(dblTotalQty, 3) + "/" + Math.Round(dblFreeQty, 3);
                    if (dblFreeQty == dblTotalQty)
                    {
                        strQuantitySummary = Math.Round(dblFreeQty, 3) + "";
                    }
                    egcItems.dgvTotal.Columns[10].HeaderText = strQuantitySummary;
                }
                catch (Exception ex)
                {
                    // The inner catch reports the error, and the outer finally still runs, so the
                    // edited flag is set even when the calculation fails.
                    MessageBox.Show(ex.Message, "CalculateTransAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Every recalculation marks the form as edited. After any total refresh,
                // NewDetails will therefore ask before discarding the entry.
                blnEdited = true;
            }
        }

        #endregion - Methods

        #region - IWinChildTranBase Members

        /// <summary>
        /// Clears the form for a new entry, asking first whenever blnEdited is set. Answering No
        /// leaves everything as it was.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                if (blnEdited == true)
                {
                    if (MessageBox.Show("Are you sure to clear this window?\nUnsaved changes will be lost, continue?", "New", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                Clear();
                // Focus goes to the header tab and its main page. The TAB keystroke sent next then
                // moves focus on to the next control on that page.
                tabHeader.Focus();
                tabPageMain.Focus();

                SendKeys.Send("{TAB}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion IWinChildTranBase Members
    }
}
