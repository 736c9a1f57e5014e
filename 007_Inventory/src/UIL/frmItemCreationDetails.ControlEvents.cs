/*
 * Event handlers and price helpers for the item-creation form. They load an existing item when its
 * code is edited, pass the toolbar buttons on to the New, Save, Find and Delete routines, check
 * the item name, GST rate and expiry date, and change an item's basic unit, the letter case of
 * item names and the item picture. Price data moves in a chain: purchase price and cost rate give
 * the cost amount (CalculateItemCost); the cost amount and each grid row's profit rate give that
 * row's sales price (CalculateItemPrice); the prices then give the margin rate and margin amount.
 * Row 0's SalesPrice in dgvItemPrice is passed as the maximum retail price in every calculation.
 * The handlers share the form's boMain and blMain, the PriceChanged flag that any price edit sets,
 * and blnSaveImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using Member.BOL;
using MasterTools.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using BasicTools.BOL;
using BasicTools.BLL;
using Inventory.BOL;
using Inventory.BLL;
using System.Linq;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;


namespace Inventory.UIL
{
    public partial class frmItemCreationDetails : Form, IWinChildMaster
    {
        #region Control Methods

        #region EntryDetails

        /// <summary>
        /// Runs when the item code box loses focus. If the code was edited, it is looked up, and
        /// when a non-zero item number comes back, that item is loaded with FindDetails. A result
        /// of 0 leaves the form as typed, so a code with no match can be entered for a new item.
        /// Any exception ends the handler without a message.
        /// </summary>
        private void txtItemCode_Validating(object sender, CancelEventArgs e)
        {
            Int64 lngItemNumber = 0;

            try
            {
                // The TextEdited check means tabbing through an unchanged code does not run the
                // lookup or reload the item.
                if (txtItemCode.TextEdited)
                {
                    lngItemNumber = blMain.FindItemNumber(txtItemCode.Text);

                    if (lngItemNumber != 0)
                    {
                        FindDetails(lngItemNumber);
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        private void txtHSNCode_Validating(object sender, CancelEventArgs e)  
        {
        }
        
        /// <summary>
        /// Copies the item, BAR, EAN and PLU codes into boMain and asks blMain to check them.
        /// Returns an empty string when the check passes, the text in BLMaster.objErr when it
        /// fails, or the exception message if something throws.
        /// </summary>
        private string ItemCodeValidation()
        {
            bool blnChk = false;
            string strValidation = "";

            try
            {
                // All four codes are copied first because the check receives boMain, not the text
                // boxes.
                boMain.ItemCode = txtItemCode.Text.ToString();
                boMain.BARCode = txtBARCode.Text.ToString();
                boMain.EANCode = txtEANCode.Text.ToString();
                boMain.PLUCode = txtPLUCode.Text.ToString();

                blnChk = blMain.ItemCodeValidation(boMain);
                if (!blnChk)
                {
                    // The reason for a failure comes from the static BLMaster.objErr, not from the
                    // return value, so it has to be read right after the check.
                    strValidation = MasterTools.BLL.BLMaster.objErr.ErrorMessage;
                }
                return strValidation;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Works like ItemCodeValidation for the cost price: the text of txtCostAmount is parsed
        /// with UnboxDouble into boMain.ItemCostPrice, then blMain checks it. It returns an empty
        /// string, the objErr text or the exception message.
        /// </summary>
        private string ItemPriceValidation()
        {
            bool blnChk = false;
            string strValidation = "";

            try
            {
                boMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text.ToString());
                blnChk = blMain.ItemPriceValidation(boMain);
                if (!blnChk)
                {
                    strValidation = MasterTools.BLL.BLMaster.objErr.ErrorMessage;
                }
                return strValidation;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Runs when an HSN code is picked in the search box. It loads that code's master record by
        /// the picked number and copies the GST rate and the cess, KFC and additional cess rates
        /// into the tax fields. If the loaded record is not in edit mode, it returns without
        /// touching any field.
        /// </summary>
        private void txtHSNCode_ItemSelected(object sender, MasterTools.BOL.SearchItemEventArgs e)
        {
            BOMstrHSNCode boDetails = new BOMstrHSNCode();
            BLMstrHSNCode blDetails = new BLMstrHSNCode();

            try
            {
                boDetails = blDetails.FindDetails(txtHSNCode.NumberColumn);
                if (!boDetails.EditMode)
                {
                    return;
                }
                if (boDetails.EditMode)
                {
                    // The GST rate is written as combo text. cboGSTRate_Validating later checks
                    // that text against the combo's data source.
                    cboGSTRate.Text = boDetails.GSTRate.ToString();
                    txtCessRate.Text = BLCommon.AmountFormat(boDetails.CessRate);
                    txtKFCRate.Text = BLCommon.AmountFormat(boDetails.KFCRate);
                    txtAddCess.Text = BLCommon.AmountFormat(boDetails.AddCess);
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region KeyDown Events
        /// <summary>
        /// The toolbar handlers below only call the form's New, Save, Find and Delete routines. Any
        /// exception they raise ends the click without a message.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                NewDetails();
            }
            catch (Exception ex)
            { }
        }
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the item code box first makes the control being edited raise its
                // Validating and Validated events. Its value and any prices recalculated from it
                // are then in place before SaveDetails runs.
                txtItemCode.Focus();
                SaveDetails();
            }
            catch (Exception ex)
            { }
        }
        private void tsbFind_Click(object sender, EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception ex)
            { }
        }
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDetails();
            }
            catch (Exception ex)
            { }
        }

        #endregion

        #region ItemName Events
        /// <summary>
        /// If the name was edited, it is trimmed into boMain and checked for duplicates, and the
        /// box's ValidationText is then set from BLMaster.objErr. An empty or blank name skips the
        /// check and leaves ValidationText as it was.
        /// </summary>
        private void txtItemName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (txtItemName.TextEdited)
                {
                    boMain.ItemName = txtItemName.Text.Trim();

                    if (!string.IsNullOrEmpty(boMain.ItemName))
                    {
                        blMain.CheckNameDuplication(boMain);
                        txtItemName.ValidationText = MasterTools.BLL.BLMaster.objErr.ErrorMessage;
                    }
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region Tax code Events
        /// <summary>
        /// F5 reloads the GST rate list from the HSN code master into the combo. F10 only sets
        /// DisplayMember to "NameColumn" again and does not reload.
        /// </summary>
        private void cboGSTRate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F5)
                {
                    cboGSTRate.DataSource = new BLMstrHSNCode().ListGSTRates();
                    cboGSTRate.DisplayMember = "NameColumn";
                }
                if (e.KeyCode == Keys.F10)
                {
                    cboGSTRate.DisplayMember = "NameColumn";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Grid Events

        /// <summary>
        /// Runs after a price grid cell is edited. An edit to ProfitRate computes that row's
        /// SalesPrice, an edit to SalesPrice works back to its ProfitRate, and other columns do
        /// neither. An edit on row 0 also recalculates the margin rate and amount. The local boMain
        /// and blMain hide the form fields of the same names, so the item's own business object is
        /// not touched here.
        /// </summary>
        private void dgvItemPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bool blnEdit = false;
            BOPriceCalculation boMain = new BOPriceCalculation();
            BLMstrPriceGroup blMain = new BLMstrPriceGroup();

            // PriceChanged is set before the try block, so it stays set even if a calculation
            // below throws.
            PriceChanged = true;
            try
            {
                // If nothing is selected in cboCalculation, the method reads as 0 and falls back
                // to method 1.
                boMain.PriceCalculation = BLCommon.UnboxByte(cboCalculation.SelectedValue);

                if (boMain.PriceCalculation == 0)
                {
                    //It is not changing in combobox, so changing later
                    boMain.PriceCalculation = 1;
                }

                boMain.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                boMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);
                // Row 0's SalesPrice is passed as MaxRetailPrice whichever row was edited.
                boMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                
                if (e.ColumnIndex == dgvItemPrice.Columns["ProfitRate"].Index)
                {
                    boMain.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", e.RowIndex].Value);
                    // The new SalesPrice is written only when PriceCalculation returns true; on
                    // false the cell keeps its old value.
                    blnEdit = blMain.PriceCalculation(boMain);
                    if (blnEdit)
                    {
                        dgvItemPrice["SalesPrice", e.RowIndex].Value = boMain.ItemSalesPrice;
                    }
                }
                else if (e.ColumnIndex == dgvItemPrice.Columns["SalesPrice"].Index)
                {
                    boMain.ItemSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", e.RowIndex].Value);
                    blnEdit = blMain.PriceReverseCalculation(boMain);
                    if (blnEdit)
                    {
                        dgvItemPrice["ProfitRate", e.RowIndex].Value = boMain.ProfitRate;
                    }
                }

                // Row 0's SalesPrice is read again here because an edit to row 0's ProfitRate has
                // just replaced it. For example, if row 0's profit rate changes, the line above
                // writes a new row 0 price, and the margin is then worked out from that new price,
                // not from the one read at the start.
                if (e.RowIndex == 0)
                {
                    boMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    blnEdit = blMain.MarginAmountCalculation(boMain);

                    if (blnEdit)
                    {
                        txtMarginRate.Text = BLCommon.AmountFormat(boMain.MarginRate);
                        txtMarginAmount.Text = BLCommon.AmountFormat(boMain.MarginAmount);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        
        #region Price Group Details
        
        /// <summary>
        /// Selecting a price group first copies the group's rates into the grid and then
        /// recalculates every sales price. The order matters because CalculateItemPrice reads
        /// ProfitRate from the grid.
        /// </summary>
        private void txtPriceGroup_ItemSelected(object sender, MasterTools.BOL.SearchItemEventArgs e)
        {
            try
            {
                CalculateGroupPrice();
                CalculateItemPrice();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT ItemSelected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void txtPriceGroup_Validated(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Changing the calculation method asks before recalculating. If the user answers No, the
        /// prices stay as they are, but the combo keeps the new method, and later grid edits and
        /// recalculations use it.
        /// </summary>
        private void cboCalculation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do you want to re-calculate item price?", "Recalculate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CalculateItemPrice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Item Price
        /// <summary>
        /// Loads the selected price group, sets cboCalculation to the group's calculation method,
        /// and copies the group's profit, discount, incentive and commission rates into each grid
        /// row. Which set a row gets depends on its PriceTypeNumber. A row whose type matches none
        /// of the six cases keeps its values. Returns true on completion; if anything throws, it
        /// shows a message and returns false.
        /// </summary>
        private bool CalculateGroupPrice()
        {
            int  intGroupNumber = 0, intDGVPriceNumber = 0;
            BOMstrPriceGroup boCalculation = new BOMstrPriceGroup();
            BLMstrPriceGroup blCalculation = new BLMstrPriceGroup();

            try
            {
                // The search box's NumberColumn is cast to int and used as the price group number.
                intGroupNumber = (int)txtPriceGroup.NumberColumn;
                boCalculation = blCalculation.FindDetails(intGroupNumber);
                cboCalculation.SelectedValue = boCalculation.PriceCalculation;

                for (int intRow = 0; intRow < dgvItemPrice.Rows.Count; intRow++)
                {
                    intDGVPriceNumber = BLCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intRow].Value);
                    switch (intDGVPriceNumber)
                    {
                        case (int)BOItemPriceType.MaximumRetailPrice:
                            dgvItemPrice["ProfitRate", intRow].Value = boCalculation.ProfitRateMaxPrice;
                            dgvItemPrice["Discount", intRow].Value = boCalculation.DiscRateMaxPrice;
                            dgvItemPrice["Incentive", intRow].Value = boCalculation.IncenRateMaxPrice;
                            dgvItemPrice["Commission", intRow].Value = boCalculation.CommRateMaxPrice;
                            break;
                        case (int)BOItemPriceType.CustomerPrice:
                            dgvItemPrice["ProfitRate", intRow].Value = boCalculation.ProfitRateCustomer;
                            dgvItemPrice["Discount", intRow].Value = boCalculation.DiscRateCustomer;
                            dgvItemPrice["Incentive", intRow].Value = boCalculation.IncenRateCustomer;
                            dgvItemPrice["Commission", intRow].Value = boCalculation.CommRateCustomer;
                            break;
                        case (int)BOItemPriceType.MemberPrice:
                            dgvItemPrice["ProfitRate", intRow].Value = boCalculation.ProfitRateMember;
                            dgvItemPrice["Discount", intRow].Value = boCalculation.DiscRateMember;
                            dgvItemPrice["Incentive", intRow].Value = boCalculation.IncenRateMember;
                            dgvItemPrice["Commission", intRow].Value = boCalculation.CommRateMember;
                            break;
                        case (int)BOItemPriceType.DealerPrice:
                            dgvItemPrice["ProfitRate", intRow].Value = boCalculation.ProfitRateDealer;
                            dgvItemPrice["Discount", intRow].Value = boCalculation.DiscRateDealer;
                            dgvItemPrice["Incentive", intRow].Value = boCalculation.IncenRateDealer;
                            dgvItemPrice["Commission", intRow].Value = boCalculation.CommRateDealer;
                            break;
                        case (int)BOItemPriceType.BranchPrice:
                            dgvItemPrice["ProfitRate", intRow].Value = boCalculation.ProfitRateBranch;
                            dgvItemPrice["Discount", intRow].Value = boCalculation.DiscRateBranch;
                            dgvItemPrice["Incentive", intRow].Value = boCalculation.IncenRateBranch;
                            dgvItemPrice["Commission", intRow].Value = boCalculation.CommRateBranch;
                            break;
                        case (int)BOItemPriceType.MOP:
                            dgvItemPrice["ProfitRate", intRow].Value = boCalculation.ProfitRateMinPrice;
                            dgvItemPrice["Discount", intRow].Value = boCalculation.DiscRateMinPrice;
                            dgvItemPrice["Incentive", intRow].Value = boCalculation.IncenRateMinPrice;
                            dgvItemPrice["Commission", intRow].Value = boCalculation.CommRateMinPrice;
                            break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateGroupPrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Works out the cost amount from the purchase price and cost rate with
        /// PriceCostCalculation. On success it shows the cost and recalculates every sales price,
        /// because CalculateItemPrice reads the cost from txtCostAmount. It returns true even when
        /// PriceCostCalculation returns false; only an exception gives false.
        /// </summary>
        private bool CalculateItemCost()
        {
            bool blnRet = false;
            BOPriceCalculation boCalculation = new BOPriceCalculation();
            BLMstrPriceGroup blCalculation = new BLMstrPriceGroup();

            try
            {
                boCalculation.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                boCalculation.CostRate = BLCommon.UnboxDouble(txtCostRate.Text);

                blnRet = blCalculation.PriceCostCalculation(boCalculation);
                if (blnRet)
                {
                    // The cost goes into the box formatted by AmountFormat, and CalculateItemPrice
                    // parses it back with UnboxDouble, so the sales prices use the displayed
                    // value.
                    txtCostAmount.Text = BLCommon.AmountFormat(boCalculation.ItemCostPrice);

                    // Calculate item price if cost changed the price has to be changed
                    CalculateItemPrice();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateCostPrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Recalculates each grid row's SalesPrice from its ProfitRate, the purchase price and the
        /// cost amount, then recalculates the margin rate and amount. A row whose calculation
        /// returns false keeps its old price. Called after a cost change, a price group selection
        /// or a confirmed method change.
        /// </summary>
        private bool CalculateItemPrice()
        {
            bool blnRet = false;
            BOPriceCalculation boCalculation = new BOPriceCalculation();
            BLMstrPriceGroup blCalculation = new BLMstrPriceGroup();

            // As in the cell-edit handler, the flag is set before the try block, so it stays set
            // even if the recalculation fails.
            PriceChanged = true;
            try
            {
                boCalculation.PriceCalculation = BLCommon.UnboxByte(cboCalculation.SelectedValue);

                if (boCalculation.PriceCalculation == 0)
                {
                    //It is not changing in combobox, so changing later
                    boCalculation.PriceCalculation = 1;
                }

                boCalculation.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                boCalculation.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);

                // Row 0 is handled first, and its SalesPrice is read again on every pass. Rows
                // after it therefore get the newly computed row 0 price as MaxRetailPrice. For
                // example, with three rows, row 0's price is replaced when i is 0, and rows 1 and
                // 2 then both receive that new value.
                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    boCalculation.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    boCalculation.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", i].Value);
                    blnRet = blCalculation.PriceCalculation(boCalculation);
                    if (blnRet)
                    {
                        dgvItemPrice["SalesPrice", i].Value = boCalculation.ItemSalesPrice;
                    }
                }
                // The margin is worked out from the object left by the last pass, whose
                // MaxRetailPrice is row 0's updated price. With an empty grid the loop does not
                // run, and MaxRetailPrice and ProfitRate are never set here.
                blnRet = blCalculation.MarginAmountCalculation(boCalculation);
                if (blnRet)
                {
                    txtMarginRate.Text = BLCommon.AmountFormat(boCalculation.MarginRate);
                    txtMarginAmount.Text = BLCommon.AmountFormat(boCalculation.MarginAmount);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateItemPrice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Paints each grid row's background with the colour set for its price type in
        /// BOGeneralOption.PriceTypes. CustomerPrice rows take the RetailPrice colour and MOP rows
        /// take the MinOperatePrice colour. A colour value of 0 means none is set, and those rows
        /// keep their current background. A non-zero value is turned into a colour with
        /// Color.FromArgb.
        /// </summary>
        private void ChangeColumeColour()
        {
            int intColour = 0,intColumnNumber=0;

            try
            {
                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    // The colour is reset for each row so one row's colour cannot carry over to
                    // the next.
                    intColour = 0;
                    intColumnNumber = BLCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", i].Value);
                    if (intColumnNumber == (int)BOItemPriceType.MaximumRetailPrice && BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour!=0)
                    {
                        intColour= BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour;
                    }
                    else if (intColumnNumber == (int)BOItemPriceType.CustomerPrice && BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour!=0)
                    {
                        intColour = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour;
                    }
                    else if (intColumnNumber == (int)BOItemPriceType.MemberPrice && BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour != 0)
                    {
                        intColour = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour;
                    }
                    else if (intColumnNumber == (int)BOItemPriceType.DealerPrice && BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour != 0)
                    {
                        intColour = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour;
                    }
                    else if (intColumnNumber == (int)BOItemPriceType.BranchPrice && BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour != 0)
                    {
                        intColour = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour;
                    }
                    else if (intColumnNumber == (int)BOItemPriceType.MOP && BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                    {
                        intColour = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour;
                    }
                    if (intColour != 0)
                    {
                        dgvItemPrice.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(intColour);
                    }
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ChangeColumeColour", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Item Cost
        
        /// <summary>
        /// If the purchase price was edited, prices are marked as changed and the cost amount and
        /// then all sales prices are recalculated. The Validated event fires after validation has
        /// succeeded and focus has left the box.
        /// </summary>
        private void txtPurchPrice_Validated(object sender, EventArgs e)
        {
            
            try
            {
                if (txtPurchPrice.TextEdited == true)
                {
                    PriceChanged = true;
                    CalculateItemCost();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same chain as for the purchase price: an edited cost rate gives a new cost amount and
        /// then new sales prices.
        /// </summary>
        private void txtCostRate_Validated(object sender, EventArgs e)
        {
            try
            {
                if (txtCostRate.TextEdited==true)
                {
                    PriceChanged = true;
                    CalculateItemCost();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Runs the chain in reverse when the cost amount itself is typed. The cost rate is worked
        /// back from the purchase price and the new cost with CostRateCalculation, and then all
        /// sales prices are recalculated from the typed cost. The prices are recalculated even if
        /// the rate calculation returns false.
        /// </summary>
        private void txtCostAmount_Validated(object sender, EventArgs e)
        {
            bool blnErr = false;
            BOPriceCalculation boCalculation = new BOPriceCalculation();
            BLMstrPriceGroup blCalculation = new BLMstrPriceGroup();

            try
            {
                if (txtCostAmount.TextEdited == true)
                {
                    PriceChanged = true;

                    boCalculation.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                    boCalculation.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);
                    boCalculation.CostRate = BLCommon.UnboxDouble(txtCostRate.Text);
                    // Row 0's SalesPrice is passed as the maximum retail price, as in the other
                    // calculations.
                    boCalculation.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);

                    blnErr = blCalculation.CostRateCalculation(boCalculation);
                    if (blnErr)
                    {
                        // The cost rate is written with plain ToString, not AmountFormat, so it
                        // shows unformatted.
                        txtCostRate.Text = boCalculation.CostRate.ToString();
                    }

                    CalculateItemPrice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Additional Tax
        
        /// <summary>
        /// Checks the typed GST rate against the combo's data source. A failure only shows a
        /// tooltip; e.Cancel is not set, so focus can still leave the combo. RemoveAll clears any
        /// earlier tip first, so an old message does not stay on screen. A data source that is not
        /// a DataTable makes the cast throw, and the catch shows that as a message.
        /// </summary>
        private void cboGSTRate_Validating(object sender, CancelEventArgs e)
        {
            double dblTaxRate = 0;
            bool blnOk = false;

            try
            {
                tipMain.RemoveAll();
                dblTaxRate = BLCommon.UnboxDouble(cboGSTRate.Text);
                blnOk = blMain.TaxRateValidation(dblTaxRate, (DataTable)cboGSTRate.DataSource);
                if (!blnOk)
                {
                    tipMain.Show("Invalid tax rate", cboGSTRate, 10, -60);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO Validating", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region ExpiryDate
        
        /// <summary>
        /// An empty expiry date is accepted without a check. The format check receives the text by
        /// ref, but whatever it leaves in strDate is not written back to the box. A bad format
        /// shows a validation balloon with the accepted formats; it does not cancel the event.
        /// </summary>
        private void txtExpiryDate_Validating(object sender, CancelEventArgs e)
        {
            string strDate = "";
            bool blnOk = false;

            try
            {
                strDate = txtExpiryDate.Text;
                if (!string.IsNullOrEmpty(strDate))
                {
                    blnOk = GeneralTools.BLL.BLGeneralTools.CheckExpiryDateFormat(ref strDate);
                    if (!blnOk)
                    {
                        txtExpiryDate.ValidationTitle = "Expiry Date Format";
                        txtExpiryDate.ValidationText = "Please enter expiry date either in MM/YY or DD/MM/YYYY format";
                        txtExpiryDate.ShowValidation();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region BasicUnit
        /// <summary>
        /// Clears the unit selection and enables or disables the unit label, combo and button
        /// together according to chkEditUnit. When editing is turned on, it loads the unit list and
        /// preselects the loaded item's current basic unit.
        /// </summary>
        private void chkEditBasicUnit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The selection is cleared first, so when editing is turned off no earlier unit is
                // left selected.
                cboEditUnit.SelectedIndex = -1;
                lblEditUnit.Enabled = chkEditUnit.Checked;
                cboEditUnit.Enabled = chkEditUnit.Checked;
                btnEditUnit.Enabled = chkEditUnit.Checked;

                if (chkEditUnit.Checked)
                {
                    // The unit list is loaded each time editing is turned on, so units added since
                    // the last load appear.
                    cboEditUnit.DataSource = new Inventory.BLL.BLMstrUnits().SearchDetails();
                    cboEditUnit.SelectedValue = boMain.UnitNumberBasic;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CHK CheckedChanged", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// After a confirmation, changes the loaded item's basic unit from its current unit to the
        /// one chosen in cboEditUnit. The local boMain and blMain hide the form fields; this.boMain
        /// is the loaded item. On success, unit editing is turned off and the form is reset with
        /// NewDetails. On failure, the message comes from BLItemBasicUnitEditing.objErr.
        /// </summary>
        private void btnEditUnit_Click(object sender, EventArgs e)
        {
            bool blnChk = false;
            BOItemBasicUnitEditing boMain = new BOItemBasicUnitEditing();
            BLItemBasicUnitEditing blMain = new BLItemBasicUnitEditing();

            try
            {
                // The change is offered only when an item is loaded in edit mode; otherwise the
                // user is asked to select one first.
                if (this.boMain.EditMode)
                {
                    if (MessageBox.Show("Are you sure to change Basic Unit of selected item?", "EditBasicUnit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        boMain.ItemNumber = this.boMain.ItemNumber;
                        boMain.UnitNumberOld = this.boMain.UnitNumberBasic;

                        boMain.UnitNumberNew = BLCommon.UnboxInteger(cboEditUnit.SelectedValue);

                        blnChk = blMain.SaveDetails(boMain);
                        if (blnChk)
                        {
                            MessageBox.Show("Basic Unit changed successfully", "EditBasicUnit", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            chkEditUnit.Checked = false;
                            NewDetails();
                        }
                        else
                        {
                            MessageBox.Show(BLItemBasicUnitEditing.objErr.ErrorMessage, "EditBasicUnit", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select an item to change Basic Unit", "EditBasicUnit", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EditBasicUnit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Item Price

        /// <summary>
        /// On entering the price tab for an item whose BatchEnabled is 1, shows a tooltip near the
        /// batch price button for 10000 ms. It says that prices for batch items must be set per
        /// batch.
        /// </summary>
        private void tabPagePrice_Enter(object sender, EventArgs e)
        {
            string strMsg = "";

            try
            {
                if (boMain.BatchEnabled == 1)
                {
                    strMsg = "Batch is enabled for this item, so set the price of the batch.";
                    strMsg += "\nPrice defined here will not be displayed in sales or any other transaction";
                    strMsg += "\nClick on this ''Batch Price'' button to change item batch price";
                    tipMain.Show(strMsg, tabPagePrice, btnBatchPrice.Left, -100, 10000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TabPage Enter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Pare Lower Upper Case
        /// <summary>
        /// Asks before changing the letter case of item names. The case number comes from the
        /// clicked menu item's Tag, and the question uses that eLetterCase name with underscores
        /// turned into spaces, so a name written A_B shows as "A B". The finally block restores the
        /// default cursor whether the change succeeds, fails or throws.
        /// </summary>
        private void tsmCaseUpper_Click(object sender, EventArgs e)
        {
            byte byteLetterCase = 0;
            bool blnOk = false;
            string strMsg = "";

            try
            {
                byteLetterCase = BLCommon.UnboxByte(((ToolStripMenuItem)sender).Tag);
                strMsg = ((BasicTools.BOL.eLetterCase)byteLetterCase).ToString().Replace("_", " ");
                if (MessageBox.Show("Are you sure to change all Item Name to '" + strMsg + "'?", "Change Case", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Only the case number is passed, so the change is not tied to the item on
                    // screen. False from the call replaces the success text with a failure
                    // message.
                    blnOk = blMain.ChangeItemNameLetterCase(byteLetterCase);
                    strMsg = "Changing Item Name case completed successfully";
                    if (!blnOk)
                    {
                        strMsg = "Can not change the Item Name case";
                    }
                    MessageBox.Show(strMsg, "Change Case", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void tsmCaseSentence_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Picture
        /// <summary>
        /// Lets the user pick a jpg, jpeg, png or bmp file and shows it zoomed in picMember. It
        /// sets blnSaveImage to record that a new image was chosen. If the dialog is cancelled,
        /// nothing changes.
        /// </summary>
        private void btnImgAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            try
            {
                fileDlg.Filter = "Image Files(jpg, png, bmp)|*.jpg; *.jpeg; *.png;; *.bmp;";

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    blnSaveImage = true;
                    // The background image is cleared so only the chosen picture shows behind the
                    // zoomed image.
                    picMember.BackgroundImage = null;
                    picMember.Image = Image.FromFile(fileDlg.FileName);
                    picMember.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        #endregion
    }
}
