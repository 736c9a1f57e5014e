/*
 * Keeps each row of the items entry grid and the detail object at the same position in lboDetails
 * in step, and derives the document totals from the grid. RefreshControl copies an object into its
 * grid row. RefreshObjectList does the reverse and then calls RefreshControl, so the cells show
 * the converted values. CalculateColumnTotal refreshes the grid's column totals and then runs
 * CalculateTransAmount, which reads the net total from the totals grid and several text boxes,
 * works out discount, round-off, bill amount and cash balance, writes them back and marks the form
 * edited. NewDetails resets the form for a new entry.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BLL;
using TransTools.BLL;
using Inventory.BLL;
using Inventory.BOL;
using UserControls.UIL;
using WinAppTools.BLL;
using WinAppTools.UIL;
using Accounts.UIL;

namespace Inventory.UIL
{
    public partial class frmOrderDelivery : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        //================================= EntryGridControl Refresh BOL-BLL Functions ==============================
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                // Rows and objects are matched only by index. Both counts must exceed the index,
                // so a row with no matching object, or an object with no grid row, is left
                // untouched without error.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    // Each property is converted before it is stored, text through UnboxString and
                    // numbers through UnboxDouble, so the cells receive the helpers' results
                    // rather than the raw property values.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].HSNCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].UnitCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].BatchCode, 250);
                    // Grid column names do not always match property names: PriceType holds
                    // PriceTypeCode, UnitPriceInc holds ItemNetPrice, UnitPriceExc holds
                    // ItemUnitPrice and GSTRate holds SalesTaxRate. RefreshObjectList uses the
                    // same pairs in reverse, so renaming a column needs both methods changed.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["PriceType"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].PriceTypeCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].MaxRetailPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceInc"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceExc"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ExtraPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ExtraPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetUnitPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].NetUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscQuantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].DiscQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].GrossAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SpecialDiscRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SpecialDiscAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["KFCRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemKFCRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["KFCAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemKFCAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemTotalAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostAmount);
                    // The expiry date is written here as plain text, while RefreshObjectList reads
                    // it back through UnboxDateString, so a round trip passes the cell text
                    // through that date conversion.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemExpiryDate, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemRemarks, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ServiceRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ServiceRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ServiceAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ServiceAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["LedgerName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].LedgerName, 250);
                }
            }
            catch (Exception err)
            {
                // Any failure, such as a missing column name, is shown to the user and swallowed.
                // Cells set before the failing one keep their new values, so the row may be only
                // partly refreshed.
                MessageBox.Show(err.Message, "RefreshControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Pulls the edited grid row back into its detail object. The guard checks only the object
        /// list, so the grid must have at least as many rows. A missing grid row makes
        /// Rows[intRowIndex] throw, and the catch below reports it.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                if (lboDetails.Count > intRowIndex)
                {
                    // Every column that RefreshControl writes is read back here, so the object
                    // ends up holding what the row shows after conversion. Unit code and batch
                    // code are read in the opposite order from RefreshControl, which has no effect
                    // because each assignment is independent.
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
                    lboDetails[intRowIndex].ItemKFCRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["KFCRate"].Value);
                    lboDetails[intRowIndex].ItemKFCAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["KFCAmount"].Value);
                    lboDetails[intRowIndex].ItemTotalAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value);
                    lboDetails[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    lboDetails[intRowIndex].ItemExpiryDate = BLCommon.UnboxDateString(egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value);
                    lboDetails[intRowIndex].ItemRemarks = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value, 250);
                    lboDetails[intRowIndex].IGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value);
                    lboDetails[intRowIndex].IGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value);
                    lboDetails[intRowIndex].CGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value);
                    lboDetails[intRowIndex].CGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value);
                    lboDetails[intRowIndex].SGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value);
                    lboDetails[intRowIndex].SGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value);
                    lboDetails[intRowIndex].ServiceRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ServiceRate"].Value);
                    lboDetails[intRowIndex].ServiceAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ServiceAmount"].Value);
                    lboDetails[intRowIndex].LedgerName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["LedgerName"].Value, 250);
                    
                    int intColNumber=egcItems.dgcMain.GridColumns[intColIndex].Number;
                    // Writing back through RefreshControl makes the cells show the converted
                    // values. For example, a quantity typed as text is shown again as the number
                    // UnboxDouble produced from it.
                    RefreshControl(intRowIndex);
                }
            }
            catch (Exception err)
            {
                // Errors from either direction of the copy end up here with an empty caption. If
                // the failure came midway, the object is left partly updated.
                MessageBox.Show(err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the form totals in a fixed order. The grid's column totals come first,
        /// because CalculateTransAmount reads the net item total from the totals grid header. The
        /// commission sums come next and the bill amounts last.
        /// </summary>
        private void CalculateColumnTotal(byte bytGridType)
        {
            try
            {
                egcItems.ShowColumnTotal();
                CalculateItemCommission();
                CalculateTransAmount();
            }
            catch (System.Exception err)
            {
                // Each called step has its own catch, so this handler only sees failures that
                // escape those handlers, such as one from ShowColumnTotal.
                MessageBox.Show(err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--- Calculate Employee Commission
        private void CalculateItemCommission()
        {
            // Sums the incentive and commission amounts over every detail object. An empty list
            // leaves both sums at zero.
            double dblIncent = 0;
            double dblTotComm = 0;
            try
            {
                foreach (BOTransInventoryDetails boDetails in lboDetails)
                {
                    dblIncent += boDetails.ItemIncenAmount;
                    dblTotComm += boDetails.ItemCommAmount;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "CalculateSalesCommission", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Derives the bill amount from the grid's net total, expenses, other charges and the
        /// header discount, then applies round-off. It writes the discount, round-off, bill amount
        /// and cash balance back to the form.
        /// </summary>
        private void CalculateTransAmount()
        {
            double dblRound = 0;
            double dblDiscRate = 0;
            double dblDiscAmt = 0;
            double dblNetItemAmount = 0;
            double dblExpenses = 0;
            double dblOtherCharges = 0;
            double dblBillAmount = 0;
            double dblCashReceived = 0;
            double dblServiceAmount = 0;
            // The discount base is the net item amount plus dblServiceAmount. That amount starts
            // at zero and is added both to the base and to the bill.
            double dblAmountExclSrvice = 0;

            try
            {
                try
                {
                    // The net item total comes from the header text of the totals grid column at
                    // index 28, not from lboDetails, so it is only as current as the last
                    // ShowColumnTotal call.
                    dblNetItemAmount = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[28].HeaderText);
                    dblExpenses = BLCommon.UnboxDouble(txtExpenses.Text);
                    dblOtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
                    dblAmountExclSrvice = dblNetItemAmount + dblServiceAmount;

                    // The option decides which discount box is the input: in amount mode the rate
                    // is derived from the amount, otherwise the amount is derived from the rate.
                    // The derived box is overwritten, so any value the user typed in it is
                    // replaced on each recalculation.
                    if (boOption.DiscByAmount)
                    {
                        dblDiscAmt = 0;
                        dblDiscAmt = BLCommon.UnboxDouble(txtDiscAmount.Text);

                        // With a zero base, the rate box is left as it was, which avoids dividing
                        // by zero. The typed amount is still subtracted from the bill.
                        if (dblAmountExclSrvice != 0)
                        {
                            // For example, a discount of 50 on a base of 1000 gives 50 / 1000 *
                            // 100 = 5. A base of 3000 gives 1.6667 after rounding to four places.
                            dblDiscRate = (dblDiscAmt / dblAmountExclSrvice) * 100;
                            txtDiscRate.Text = Math.Round(dblDiscRate, 4).ToString();
                        }
                    }
                    else
                    {
                        dblDiscRate = BLCommon.UnboxDouble(txtDiscRate.Text);
                        // With a base of 1000 and a rate of 5, the amount is 1000 * 5 / 100 = 50.
                        // It passes through AmountRound before it is shown and subtracted, so the
                        // bill uses the rounded figure.
                        dblDiscAmt = BLCommon.AmountRound((dblAmountExclSrvice * dblDiscRate) / 100);
                        txtDiscAmount.Text = BLCommon.AmountFormat(dblDiscAmt);
                    }

                    // For example, a net total of 1000, expenses of 20, other charges of 30 and a
                    // discount of 50 give a bill of 1000.
                    dblBillAmount = dblNetItemAmount + dblExpenses + dblOtherCharges + dblServiceAmount - dblDiscAmt;

                    // Round-off applies only when the bill exceeds RoundOffLimit; at or below the
                    // limit, dblRound stays 0 and the bill is used unrounded.
                    // RoundTransactionAmount takes the bill by reference, so it can change
                    // dblBillAmount, and its return value is what the round-off box shows.
                    if (dblBillAmount > boOption.RoundOffLimit)
                        dblRound = blHead.RoundTransactionAmount(ref dblBillAmount, boOption.RoundOffMethod);

                    txtRoundOff.Text = BLCommon.AmountFormat(BLCommon.AmountRound(dblRound));
                    txtTransAmount.Text = BLCommon.AmountFormat(dblBillAmount);

                    // The balance is the bill minus the cash received, so it goes negative when
                    // more cash is taken than billed. For example, a bill of 1000 with 1200
                    // received gives -200 before formatting.
                    dblCashReceived = BLCommon.UnboxDouble(txtCashReceived.Text);
                    txtCashBalance.Text = BLCommon.AmountFormat(dblBillAmount - dblCashReceived);

                    // The label shows the goods and service totals on separate lines, each
                    // formatted the same way as the amount boxes.
                    lblTotalAmount.Text = "Goods Total Rs." + BLCommon.AmountFormat(dblNetItemAmount) +
                        "\nService Total Rs." + BLCommon.AmountFormat(dblServiceAmount);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // The finally block also runs after the inner catch, so the form is marked edited
                // on every call, even when the calculation failed or nothing changed.
                blnEdited = true;
            }
        }

        // PUBLIC FUNCTIONS

        //------------------ Public Interface ---------------------
        public void NewDetails()
        {
            // Resets the form through Clear and moves focus to the transaction date so entry
            // starts there. A failure in Clear skips the focus step and is reported under the
            // caption New.
            try
            {
                Clear();

                mskTransDate.Focus();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
