/*
 * Event handlers and helpers for the sales entry form: they keep the service grid and the
 * lboServices list in step, look up or create the debtor as a member or as a ledger customer
 * depending on EnableMemberCard, and recalculate totals, discounts, incentives, commissions and
 * cash balance as fields change. Changes to series, price type or state compare the stored
 * TransSeriesType, TransPriceType or TransInterState value before and after. Only when it differs
 * do they ask the item grid, and for series and state also the service grid, to recalculate. Every
 * handler catches its own exceptions and shows them in a message box instead of letting them reach
 * the event loop.
 */
using System;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

using GeneralTools.BOL;

using UserControls.UIL;

using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;
using Inventory.UIL;

using Accounts.BOL;
using Accounts.EAL;

using Member.BOL;
using Member.EAL;

using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region - Service Invoice -

        /// <summary>
        /// Copies one service object from lboServices into the grid row at the same index, cell by
        /// cell, so the grid shows what the object holds after a calculation.
        /// </summary>
        private void RefreshControlService(int intRowIndex)
        {
            try
            {
                // The row is written only when both the grid and the list have an entry at this
                // index; if either is shorter, the call does nothing.
                if (egcService.dgcMain.Rows.Count > intRowIndex && lboServices.Count > intRowIndex)
                {
                    egcService.dgcMain.Rows[intRowIndex].Cells["ServiceName"].Value = lboServices[intRowIndex].ServiceName;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ServiceCode"].Value = lboServices[intRowIndex].ServiceCode;
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemQuantity"].Value = lboServices[intRowIndex].ItemQuantity;
                    // Grid and object names differ here: PriceExclude takes ItemUnitRate,
                    // PriceInclusive takes ItemNetRate, and further down GSTRate and GSTAmount
                    // take ItemTaxRate and ItemTaxAmount.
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

                    // ServiceNumber goes to the grid only; RefreshObjectListService does not read
                    // it back, so the object keeps whatever number it already had.
                    egcService.dgcMain.Rows[intRowIndex].Cells["ServiceNumber"].Value = lboServices[intRowIndex].ServiceNumber;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshControlService", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverse of RefreshControlService: reads the grid row's cells back into the service
        /// object at the same index, using the same cell-to-property pairing. There is no bounds
        /// check, so a row index past either collection raises an exception that the catch below
        /// shows as a message.
        /// </summary>
        private void RefreshObjectListService(int intRowIndex, int intColIndex)
        {
            try
            {
                // String cells go through UnboxString with 250 as its second argument and numeric
                // cells through UnboxDouble, so the object receives typed values rather than the
                // raw cell objects.
                lboServices[intRowIndex].ServiceName = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["ServiceName"].Value, 250);
                lboServices[intRowIndex].ServiceCode = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["ServiceCode"].Value, 250);
                lboServices[intRowIndex].ItemQuantity = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemQuantity"].Value);
                lboServices[intRowIndex].ItemUnitRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["PriceExclude"].Value);
                lboServices[intRowIndex].ItemNetRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["PriceInclusive"].Value);

                lboServices[intRowIndex].GrossAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemGrossAmount"].Value);
                lboServices[intRowIndex].ItemDiscRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemDiscRate"].Value);
                lboServices[intRowIndex].ItemDiscAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemDiscAmount"].Value);
                lboServices[intRowIndex].ItemNetAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemNetAmount"].Value);

                lboServices[intRowIndex].ItemTaxRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value);
                lboServices[intRowIndex].ItemTaxAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value);
                lboServices[intRowIndex].ItemCessRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value);
                lboServices[intRowIndex].ItemCessAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value);

                lboServices[intRowIndex].ItemKFCRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["KFCRate"].Value);
                lboServices[intRowIndex].ItemKFCAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["KFCAmount"].Value);

                lboServices[intRowIndex].ItemTotalAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemTotalAmount"].Value);
                lboServices[intRowIndex].ItemDescription = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["ItemDescription"].Value, 250);

                lboServices[intRowIndex].HSNCode = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value, 250);
                lboServices[intRowIndex].IGSTRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value);
                lboServices[intRowIndex].IGSTAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value);
                lboServices[intRowIndex].CGSTRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value);
                lboServices[intRowIndex].CGSTAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value);
                lboServices[intRowIndex].SGSTRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value);
                lboServices[intRowIndex].SGSTAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshObjectListService", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Chooses the debtor search by the general option: the member search when member cards are
        /// enabled, the ledger customer search otherwise.
        /// </summary>
        private void btnSearchDebtor_Click(object sender, EventArgs e)
        {
            try
            {
                if (BOGeneralOption.EnableMemberCard == true)
                {
                    SearchMember();
                }
                else
                {
                    SearchCustomer();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same switch as the search button, but opens the member or customer creation screen
        /// instead.
        /// </summary>
        private void btnCreateDebtor_Click(object sender, EventArgs e)
        {
            try
            {
                if (BOGeneralOption.EnableMemberCard == true)
                {
                    CreateMember();
                }
                else
                {
                    CreateCustomer();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a box the user actually edited is looked up, so leaving an unchanged debtor box
        /// costs no search. FindAccountsDetails returns the ledger key, and 0 means no match.
        /// </summary>
        private void txtDebtor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            long lngMstrKey = 0;
            ErrorProvider erp = new ErrorProvider();
            try
            {
                if (txtDebtor.TextEdited == true)
                {
                    lngMstrKey = FindAccountsDetails();

                    // Setting Cancel keeps focus in the debtor box. For example, typed text with
                    // key 0 is rejected, whereas an empty box with key 0 passes, so the debtor can
                    // be cleared.
                    if ((string.IsNullOrEmpty(txtDebtor.Text) == false && lngMstrKey == 0))
                    {
                        e.Cancel = true;
                        MessageBox.Show("Invalid ledger code", "Search Ledger", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pressing Enter in the account type list jumps straight to the item grid, skipping the
        /// fields between.
        /// </summary>
        private void cboAccType_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recalculates the transaction amount on every validation, edited or not, so expenses
        /// always count in the total.
        /// </summary>
        private void txtExpenses_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the expenses box: other charges feed CalculateTransAmount each time the box is
        /// left.
        /// </summary>
        private void txtOtherCharges_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An edited rate drives the discount amount; the amount box's handler works the other way,
        /// amount to rate.
        /// </summary>
        private void txtDiscRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtDiscRate.TextEdited == true)
                {
                    CalculateDiscountAmount();
                }

                // The lock runs after the recalculation, so the value just typed still counts.
                // Example: with editing disabled and LetUser 2, a user of type 3 gets both boxes
                // read-only, while a user of type 2 or lower keeps them editable.
                if (OptionInventory.Sales.DiscountEdit.Enabled == false && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                {
                    txtDiscRate.ReadOnly = true;
                    txtDiscAmount.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirror of the rate handler: an edited amount recomputes the rate, followed by the same
        /// lock rule for both discount boxes.
        /// </summary>
        private void txtDiscAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtDiscAmount.TextEdited == true)
                {
                    CalculateDiscountRate();
                }

                if (OptionInventory.Sales.DiscountEdit.Enabled == false && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                {
                    txtDiscRate.ReadOnly = true;
                    txtDiscAmount.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every keystroke, not on leaving the box, so the balance follows the cash typed;
        /// it also marks the form as edited.
        /// </summary>
        private void txtCashReceived_TextChanged(object sender, EventArgs e)
        {
            try
            {
                blnEdited = true;
                CalculateCashBalance();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The rate box passes false and the amount box passes true, telling
        /// CalculateSalesIncentive which of the pair the user changed.
        /// </summary>
        private void txtIncRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtIncRate.TextEdited == true)
                {
                    CalculateSalesIncentive(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Amount side of the incentive pair; see the rate handler for the flag.
        /// </summary>
        private void txtIncAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtIncAmount.TextEdited == true)
                {
                    CalculateSalesIncentive(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pairing as the incentive boxes: the rate box passes false to
        /// CalculateSalesCommission.
        /// </summary>
        private void txtComRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtComRate.TextEdited == true)
                {
                    CalculateSalesCommission(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Amount side of the commission pair, passing true.
        /// </summary>
        private void txtComAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtComAmount.TextEdited == true)
                {
                    CalculateSalesCommission(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks a typed member code when the box was edited. Lookup is by code, so
        /// FindMemberDetails is called with false, and a found member fills the form through
        /// PopulateMemberDetails.
        /// </summary>
        private void txtMemCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Starting at true lets an empty code pass without a lookup, so the member box can be
            // left blank.
            bool blnFound = true;
            try
            {
                if (txtMemCode.TextEdited == true)
                {
                    if (string.IsNullOrEmpty(txtMemCode.Text) == false)
                    {
                        blnFound = FindMemberDetails(txtMemCode.Text, false);
                    }
                    
                    // FindMemberDetails also returns false when it hits an exception, so the user
                    // then sees its error message followed by this one, and focus stays in the
                    // box.
                    if (blnFound == false)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Invalid member code", "Search Ledger", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Committed only by user selection, not by setting the value in code, so loading a
        /// transaction does not trigger a series change.
        /// </summary>
        private void cboSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                SelectSeries();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Committed by user selection only; the work is in SelectPriceType.
        /// </summary>
        private void cboPriceType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                SelectPriceType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Committed by user selection only; the work is in SelectStateCode.
        /// </summary>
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
        /// Checks the GST number against the two-character state code from the state box and puts
        /// any error text on the box's validation properties. The event is never cancelled, so the
        /// user can leave the box with a number that failed the check.
        /// </summary>
        private void txtGSTNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BOGSTNumber boGST = new BOGSTNumber();
            try
            {
                // Clearing first means an earlier error does not linger once the box is emptied or
                // the number passes.
                txtGSTNumber.ValidationText = "";
                if (string.IsNullOrEmpty(txtGSTNumber.Text) == false)
                {
                    boGST.GSTNumber = txtGSTNumber.Text;
                    // The state code is the last two characters of the state text; for example, a
                    // text ending in "07" gives "07". A state text shorter than two characters
                    // makes Substring throw, and the catch shows it.
                    boGST.StateCode = cboState.Text.Substring(cboState.Text.Length - 2);

                    blHead.CheckGSTNumberValidity(boGST);
                    txtGSTNumber.ValidationTitle = "GST Validation";
                    txtGSTNumber.ValidationText = blHead.objErr.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After validation, a GST number entered while the customer name is still blank is used to
        /// look up the ledger's phone and tax details.
        /// </summary>
        private void txtGSTNumber_Validated(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtGSTNumber.Text) == false && string.IsNullOrEmpty(txtCustName.Text) == true)
                {
                    FindLedgerPhoneTax(2);
                }

                if (txtGSTNumber.TextEdited == true)
                {
                    // Recorded only for edited text, so a number loaded with a transaction leaves
                    // TransGSTEntered as it was.
                    TransGSTEntered = string.IsNullOrEmpty(txtGSTNumber.Text) == false ? true : false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region - Member -

        /// <summary>
        /// Looks up a member either by number (blnNumber true) or by code, fills the form when
        /// found and returns whether it was found. SearchMember uses the number path and the member
        /// code box uses the code path.
        /// </summary>
        private bool FindMemberDetails(string strMemKeyValue, bool blnNumber)
        {
            bool blnRetValue = false;
            long lngMemberNumber = 0;

            BOMstrMember boMember = new BOMstrMember();
            Member.BLL.BLMstrMember blMember = new Member.BLL.BLMstrMember();
            try
            {
                if (blnNumber == true)
                {
                    lngMemberNumber = BLCommon.UnboxLongInt(strMemKeyValue);
                    boMember = blMember.FindDetails(lngMemberNumber);
                    // On the number path, FindDetails returns a member object and its EditMode
                    // flag serves as the found result.
                    blnRetValue = boMember.EditMode;
                }
                else
                {
                    // An empty code on the code path skips the lookup and returns false.
                    if (string.IsNullOrEmpty(strMemKeyValue) == false)
                    {
                        boMember.Code = BLCommon.UnboxString(strMemKeyValue, 250);
                        blnRetValue = blMember.FindDetails_Code(boMember);
                    }
                }

                if (blnRetValue == true)
                {
                    PopulateMemberDetails(boMember);
                }
                
                return blnRetValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindMemberDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Errors return false, so callers treat a failed lookup the same as a member that
                // was not found.
                return false;
            }
        }

        /// <summary>
        /// Keys on the debtor box: F8 searches and F10 creates, always as ledger customers whatever
        /// the member card option, and Escape clears the box.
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
        /// Member box counterpart: F8 searches members, F10 creates one, and Escape clears the
        /// code.
        /// </summary>
        private void txtMemCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    SearchMember();
                }
                else if (e.KeyCode == Keys.F10)
                {
                    CreateMember();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // The customer name is cleared along with the code because FindMemberDetails
                    // fills it from the member.
                    txtMemCode.ClearValue();
                    txtCustName.ClearValue();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion - Member -

        #region - Grid -

        /// <summary>
        /// Enter on the tab control moves focus into the grid of the selected page, matched by page
        /// name; any other page name leaves focus where it is.
        /// </summary>
        private void tabInvoice_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (tabInvoice.SelectedTab.Name == "tabPageItem")
                    {
                        egcItems.dgcMain.Focus();
                    }
                    else if (tabInvoice.SelectedTab.Name == "tabPageService")
                    {
                        egcService.dgcMain.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TAB KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same routing when the tab control gains focus, so tabbing into it lands directly in the
        /// active grid. A null selected tab is skipped.
        /// </summary>
        private void tabInvoice_Enter(object sender, EventArgs e)
        {
            try
            {
                if (tabInvoice.SelectedTab != null)
                {
                    if (tabInvoice.SelectedTab.Name == "tabPageItem")
                    {
                        egcItems.dgcMain.Focus();
                    }
                    else if (tabInvoice.SelectedTab.Name == "tabPageService")
                    {
                        egcService.dgcMain.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TAB KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion - Grid -

        #region - Other Functions -

        /// <summary>
        /// Applies a newly chosen series, but only to a new transaction; in edit mode the number
        /// and series settings stay as loaded.
        /// </summary>
        private void SelectSeries()
        {
            byte bytTransSeriesType = 0;
            try
            {
                if (blnEditMode == false)
                {
                    // The series type is saved before SeriesSettingsAssignment runs, because that
                    // is where the new series' type gets applied, and the two are compared
                    // afterwards.
                    bytTransSeriesType = TransSeriesType;
                    boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                    // The series number must be on boHead before NextTransNumber is asked, since
                    // the next number is taken for that series; the item logic is given the same
                    // series number.
                    txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                    blItems.TransSeriesNumber = boHead.SeriesNumber;

                    SeriesSettingsAssignment();

                    // Both grids are recalculated only when the series type actually changed;
                    // switching between two series of the same type keeps the existing line
                    // values.
                    if (TransSeriesType != bytTransSeriesType)
                    {
                        ReCalculateColumnItem(eReCalcTypeItem.SeriesType);
                        ReCalculateColumnService(eReCalcTypeService.SeriesType);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectSeries", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the chosen price type and, if it differs from the previous one, recalculates the
        /// item grid. The service grid is not recalculated for a price type change.
        /// </summary>
        private void SelectPriceType()
        {
            byte bytOldPriceType = 0;
            try
            {
                bytOldPriceType = TransPriceType;
                TransPriceType = BLCommon.UnboxByte(cboPriceType.SelectedValue);

                if (TransPriceType != bytOldPriceType)
                {
                    ReCalculateColumnItem(eReCalcTypeItem.PriceType);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectPriceType", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes whether the sale is interstate. Only when that flips do both grids
        /// recalculate, since choosing another state on the same side changes nothing.
        /// </summary>
        private void SelectStateCode()
        {
            bool blnTransInterState = false;
            try
            {
                blnTransInterState = TransInterState;
                TransInterState = CheckInterState();

                if (TransInterState != blnTransInterState)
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
        /// Opens the multi-column member search, then loads the chosen member by number through
        /// FindMemberDetails.
        /// </summary>
        private void SearchMember()
        {
            string strMemberNumber = "";
            try
            {
                BasicTools.UIL.frmSearchMultipleColumn frmMulSearch = new BasicTools.UIL.frmSearchMultipleColumn();
                frmMulSearch.dtDataSearch = new Member.BLL.BLMstrMember().SearchMembers();
                frmMulSearch.ShowDialog();

                // The chosen number is turned into a string here and back into a long inside
                // FindMemberDetails, because that method takes its key as a string for both paths.
                strMemberNumber = BLCommon.UnboxString(frmMulSearch.lngMstrNumber, 250);
                frmMulSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                FindMemberDetails(strMemberNumber, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchMember", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the member creation screen under the parent form. Focus then returns to the member
        /// code box, so a code typed there afterwards goes through its validation and lookup.
        /// </summary>
        private void CreateMember()
        {
            try
            {
                Member.EAL.EAMember.MemberMasters(2, this.ParentForm);
                txtMemCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateMember", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the ledger search over the invoice ledgers, with three column widths summing to
        /// 100, then loads the chosen ledger's details and puts focus back on the debtor box.
        /// </summary>
        private void SearchCustomer()
        {
            long lngLedgerNumber = 0;

            try
            {
                BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();
                frmSearch.ColumnWidth = new LookupColumnWidth(45, 20, 35);
                frmSearch.dtDataSearch = new Accounts.BLL.BLMstrLedger().ListInvoiceLedgers();
                frmSearch.ShowDialog();
                lngLedgerNumber = frmSearch.lngMstrNumber;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                // The chosen ledger number is stored in the debtor box's Tag as a string before
                // the details are loaded. If the dialog is closed without a choice, it returns 0:
                // the Tag is kept, and the look-up ignores 0.
                if (lngLedgerNumber != 0) txtDebtor.Tag = lngLedgerNumber.ToString();
                SearchAccountsDetails(lngLedgerNumber);
                txtDebtor.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchCustomer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the customer creation dialog with a fixed ledger group and the accounts
        /// letter-case setting, then loads the new ledger through SearchAccountsDetails, the same
        /// path as a search result.
        /// </summary>
        private void CreateCustomer()
        {
            long lngLedgerNumber = 0;

            frmCreateCustomer Ledger = new frmCreateCustomer();
            try
            {
                Ledger.LedgerGroupNumber = 28;
                Ledger.LetterCasing = (BasicTools.BOL.eLetterCase)Accounts.BOL.BOSettingAccounts.LetterCaseLedger;
                Ledger.ShowDialog();
                lngLedgerNumber = Ledger.LedgerNumber;
                Ledger.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                // The ledger number read after the dialog closes is passed on as it is, so
                // cancelling creation goes through the same look-up as a search with no choice.
                SearchAccountsDetails(lngLedgerNumber);
                txtDebtor.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateCustomer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion - Other Functions -
    }
}
