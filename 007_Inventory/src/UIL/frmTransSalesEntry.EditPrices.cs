/*
 * Sets up a sales entry form from its series settings and handles context-menu requests to unlock
 * price and discount fields for editing. SeriesSettingsAssignment reads the series of boHead. It
 * applies the GSTIN and phone requirements to the item and head transaction options and may switch
 * the selected price type. All four edit handlers use the same gate. When the option's Enabled
 * flag is false and the signed-in user's type number is above the option's LetUser limit, another
 * user must authenticate with a type number at or below that limit before a grid cell or text
 * boxes become writable, so a lower type number counts as higher privilege.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GeneralTools.BLL;
using GeneralTools.BOL;
using BasicTools.BLL;
using Accounts.BOL;
using UserControls.BLL;
using UserControls.UIL;
using MasterTools.BLL;
using GeneralTools.EAL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.EAL;
using MasterTools.BOL;
using Inventory.BOL;
using Inventory.BLL;



namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {

        #region Assigning Functions - Master Controls

        // General

        private void SeriesSettingsAssignment()
        {
            // Holds the price type selected before the settings are applied, so that
            // SelectPriceType runs only when the selection actually changes.
            int intCurrentPriceType = 0;
            BLMstrSeries blSeries = new BLMstrSeries();
            BOSeriesDetails boSeriesDetails = new BOSeriesDetails();
            Inventory.BLL.BLMstrSeriesSettings blSetSeries = new Inventory.BLL.BLMstrSeriesSettings();

            try
            {
                // The series details give the series type and the base GSTIN and phone flags,
                // which the series settings below can then raise.
                boSeriesDetails = blSeries.FindOtherDetails(boHead.SeriesNumber);
                TransSeriesType = boSeriesDetails.SeriesTypeNumber;


                // The settings object is cleared before its keys are set, so values left from an
                // earlier series or transaction type are not read back as this one's.
                boSetSeries.ClearDetails();
                boSetSeries.SeriesNumber = boHead.SeriesNumber;
                boSetSeries.TransTypeNumber = boHead.TransTypeNumber;
                // FindSeriesSettings receives boSetSeries keyed by series and transaction type,
                // and its GSTIN, phone and price type fields are read afterwards.
                blSetSeries.FindSeriesSettings(boSetSeries);

                // Settings can only switch a requirement on. Example: series flag 0 and setting 1
                // makes it required, while series flag 1 and setting 0 leaves it required.
                if (boSetSeries.GSTINRequired == 1)
                {
                    boSeriesDetails.GSTINRequired = 1;
                }

                if (boSetSeries.PhoneRequired == 1)
                {
                    boSeriesDetails.PhoneRequired = 1;
                }

                // The item options are always updated, but the head options only when present,
                // because blHead.TransOptions may be null at this point.
                blItems.TransOptions.GSTINRequired = BLCommon.CheckByteToBool(boSeriesDetails.GSTINRequired);
                blItems.TransOptions.PhoneRequired = BLCommon.CheckByteToBool(boSeriesDetails.PhoneRequired);

                if (blHead.TransOptions != null)
                {
                    blHead.TransOptions.GSTINRequired = BLCommon.CheckByteToBool(boSeriesDetails.GSTINRequired);
                    blHead.TransOptions.PhoneRequired = BLCommon.CheckByteToBool(boSeriesDetails.PhoneRequired);
                }
               
                intCurrentPriceType = BLCommon.UnboxInteger(cboPriceType.SelectedValue);


                // A zero price type in the settings keeps the user's selection. Example: the combo
                // is on 2 and the setting is 3, so the combo moves to 3 and SelectPriceType runs.
                // With a setting of 2 the combo is reassigned without the call, and with 0 it is
                // untouched.
                if (boSetSeries.PriceTypeNumber != 0)
                {
                    cboPriceType.SelectedValue = boSetSeries.PriceTypeNumber;

                    if (intCurrentPriceType != boSetSeries.PriceTypeNumber)
                    {
                        SelectPriceType();
                    }
                }
            }
            catch (Exception errException)
            {
                // Errors are shown in a box titled with the method name and are not rethrown, so
                // the caller carries on with whatever was assigned before the failure.
                MessageBox.Show(errException.Message, "SeriesSettingsAssignment", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       

        #endregion

        #region Assigning Functions - Transaction Control

        // Items

        private void cmsEditItemPrice_Click(object sender, EventArgs e)
        {
            int intCurrRow;
            int intCurrCol;

            try
            {
                // Nothing happens when the grid has no current cell.
                if (egcItems.dgcMain.CurrentCell != null)
                {
                    intCurrRow = egcItems.dgcMain.CurrentCell.RowIndex;
                    intCurrCol = egcItems.dgcMain.CurrentCell.ColumnIndex;

                    // Only the inclusive and exclusive unit price columns can be unlocked; any
                    // other cell just gets a hint message.
                    if (intCurrCol == (int)eColTransSales.UnitPriceInc || intCurrCol == (int)eColTransSales.UnitPriceExc)
                    {
                        //check option enabled or not
                        if (!OptionInventory.Sales.PriceEdit.Enabled)
                        {
                            // check whether user type is admin or not
                            if (BOGlobal.UserTypeNumber > OptionInventory.Sales.PriceEdit.LetUser)
                            {
                                // Reached only when price editing is not generally enabled and the
                                // signed-in user's type number exceeds LetUser. Example: with
                                // LetUser 2 a type 3 user is prompted, and a type 1 supervisor who
                                // authenticates unlocks the cell.
                                BOUserLogin boLogin = new BOUserLogin();
                                // A failed authentication ends the handler without any message.
                                boLogin = EAGeneralTools.UserAuthentication();

                                if (boLogin.LoginSuccess)
                                {
                                    // The authorizing user is checked against the same LetUser
                                    // limit as the signed-in user.
                                    if (boLogin.UserTypeNumber <= OptionInventory.Sales.PriceEdit.LetUser)
                                    {
                                        // Only the current cell is made writable, not the whole
                                        // column.
                                        egcItems.dgcMain.CurrentCell.ReadOnly = false; // ReadOnly column property disabled
                                        // The grid row index is used directly into lboDetails, so
                                        // the detail list must stay in grid row order. The
                                        // approving user and the price before the edit are stored
                                        // on that row's detail.
                                        lboDetails[intCurrRow].UserNumberPriceEdit = boLogin.UserNumber;

                                        if (intCurrCol == (int)eColTransSales.UnitPriceInc || intCurrCol == (int)eColTransSales.UnitPriceExc)
                                            lboDetails[intCurrRow].PriceBeforeEdit = lboDetails[intCurrRow].ItemUnitPrice;
                                    }
                                    else
                                    {
                                        MessageBox.Show("This user level is not autherized to edit price", "Edit Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                // Here the signed-in user is already within the limit, and only a
                                // message is shown without changing the cell's ReadOnly state.
                                // When PriceEdit.Enabled is true the handler does nothing at all.
                                MessageBox.Show("You have the privilege to edit price", "Edit Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select the UnitPrice cell to edit price", "Edit Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception errException)
            {
                MessageBox.Show(errException.Message, "CMS EditItemPrice Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same gate as price editing, but under the DiscountEdit option and limited to
        /// the discount rate and amount columns.
        /// </summary>
        private void cmsEditItemDiscount_Click(object sender, EventArgs e)
        {
            int intCurrRow;
            int intCurrCol;

            try
            {
                if (egcItems.dgcMain.CurrentCell != null)
                {
                    intCurrRow = egcItems.dgcMain.CurrentCell.RowIndex;
                    intCurrCol = egcItems.dgcMain.CurrentCell.ColumnIndex;

                    if (intCurrCol == (int)eColTransSales.DiscRate || intCurrCol == (int)eColTransSales.DiscAmount)
                    {
                        //check option enabled or not
                        if (!OptionInventory.Sales.DiscountEdit.Enabled)
                        {
                            // check whether user type is admin or not
                            if (BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                            {
                                BOUserLogin boLogin = new BOUserLogin();
                                boLogin = EAGeneralTools.UserAuthentication();

                                if (boLogin.LoginSuccess)
                                {
                                    if (boLogin.UserTypeNumber <= OptionInventory.Sales.DiscountEdit.LetUser)
                                    {
                                        egcItems.dgcMain.CurrentCell.ReadOnly = false; // ReadOnly column property disabled
                                        // DiscBeforeEdit is taken from ItemDiscAmount whichever
                                        // discount column is selected, so the saved value is
                                        // always an amount, never a rate.
                                        lboDetails[intCurrRow].UserNumberDiscount = boLogin.UserNumber;

                                        if (intCurrCol == (int)eColTransSales.DiscRate || intCurrCol == (int)eColTransSales.DiscAmount)
                                            lboDetails[intCurrRow].DiscBeforeEdit = lboDetails[intCurrRow].ItemDiscAmount;
                                    }
                                    else
                                    {
                                        MessageBox.Show("This user level is not autherized to edit discount", "Edit Discount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                // As with prices, an already privileged user only sees this
                                // message and the cell is not unlocked here.
                                MessageBox.Show("You have the privilege to edit discount", "Edit Discount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select the discount Rate or Amount cell to edit discount", "Edit Discount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception errException)
            {
                MessageBox.Show(errException.Message, "CMS EditItemDiscount Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Charges and Discounts


        private void cmsEditTransDiscount_Click(object sender, EventArgs e)
        {
            // Unlocks the transaction-level discount boxes under the DiscountEdit gate, with no
            // cell or column check. If the option is enabled, the user is already privileged, or
            // the login fails, nothing is shown.
            try
            {
                //check option enabled or not
                if (!OptionInventory.Sales.DiscountEdit.Enabled)
                {
                    // check whether user type is admin or not
                    if (BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                    {
                        BOUserLogin boLogin = new BOUserLogin();
                        boLogin = EAGeneralTools.UserAuthentication();

                        if (boLogin.LoginSuccess)
                        {
                            if (boLogin.UserTypeNumber <= OptionInventory.Sales.DiscountEdit.LetUser)
                            {
                                // Rate and amount are unlocked together, so either can be entered.
                                txtDiscRate.ReadOnly = false;
                                txtDiscAmount.ReadOnly = false;
                            }
                            else
                            {
                                MessageBox.Show("This user level is not autherized to edit price", "Edit Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception errException)
            {
                MessageBox.Show(errException.Message, "CMS  Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same DiscountEdit gate as the transaction discount, but unlocks the special
        /// discount boxes instead.
        /// </summary>
        private void cmsEditSpecialDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                //check option enabled or not
                if (!OptionInventory.Sales.DiscountEdit.Enabled)
                {
                    // check whether user type is admin or not
                    if (BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                    {
                        BOUserLogin boLogin = new BOUserLogin();
                        boLogin = EAGeneralTools.UserAuthentication();

                        if (boLogin.LoginSuccess)
                        {
                            if (boLogin.UserTypeNumber <= OptionInventory.Sales.DiscountEdit.LetUser)
                            {
                                // Rate and amount are unlocked as a pair, as for the transaction
                                // discount.
                                txtSpDiscRate.ReadOnly = false;
                                txtSpDiscAmount.ReadOnly = false;
                            }
                            else
                            {
                                MessageBox.Show("This user level is not autherized to edit price", "Edit Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception errException)
            {
                MessageBox.Show(errException.Message, "CMS  Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose, not from a finalizer,
            // and then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
