/*
 * Keeps the purchase form's item grid and its list of detail objects in step one row at a time,
 * and handles the debtor ledger fields and the amount boxes at the foot of the form.
 * RefreshObjectList reads a grid row into lboDetails and then calls RefreshControl, which writes
 * that object back into the same row, so the cells show the values as the object holds them.
 * Typing a ledger code into txtDebtor runs FindAccountsDetails on validation, which looks up the
 * key number, stores it in txtDebtor.Tag and, when found, has PopulateAccountsDetails fill the
 * name, address, GST, state and remarks fields. Discount, expense and charge boxes recompute the
 * transaction amount through CalculateTransAmount, and cash received updates the cash balance.
 * Every method catches its own exceptions and shows the message in a box instead of passing it on.
 */
using System;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.DAL;
using BasicTools.UIL;
using BasicTools.BOL;

using MasterTools;
using MasterTools.BLL;
using MasterTools.BOL;

using TransTools;
using TransTools.BLL;
using TransTools.DAL;
using TransTools.BOL;

using UserControls.UIL;
using UserControls.BLL;

using GeneralTools.BLL;
using GeneralTools.DAL;
using GeneralTools.UIL;
using GeneralTools.BOL;


using DataAccess.BLL;
using DataAccess.BOL;

using Inventory.UIL;
using Inventory.BLL;
using Inventory.DAL;
using Inventory.BOL;

using Accounts.UIL;
using Accounts.BLL;
using Accounts.DAL;
using Accounts.BOL;

using ServiceInvoice.BLL;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region + Items grid control +
        /// <summary>
        /// Copies one detail object from lboDetails into the grid row with the same index, field by
        /// field, through the BLCommon unbox helpers so null or odd values become plain strings and
        /// doubles in the cells.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                // The grid and the object list are indexed in parallel; if either is too short for
                // this index the method does nothing at all, so a row with no backing object is
                // left as it is.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    // String fields go through UnboxString with a limit argument of 250, and
                    // numeric fields through UnboxDouble; keep the same helper per column as
                    // RefreshObjectList uses, or values will change type on each round trip.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].SerialNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                    // ItemNumber is written to the grid here, but RefreshObjectList does not read
                    // it back, so edits made in that cell are not kept in the object.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].HSNCode, 250);

                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].UnitCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].BatchCode, 250);

                    // Grid column names differ from property names in several places: MRPrice
                    // holds MaxRetailPrice, UnitPriceInc holds ItemNetPrice and UnitPriceExc holds
                    // ItemUnitPrice.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].MaxRetailPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceInc"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceExc"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemUnitPrice);

                    egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscQuantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].DiscQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].GrossAmount);

                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SpecialDiscRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SpecialDiscAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetAmount);

                    // The GSTRate and GSTAmount columns are fed from SalesTaxRate and
                    // SalesTaxAmount, while the split IGST, CGST and SGST values have their own
                    // columns further down.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["AddCessRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].AddCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["AddCessAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].AddCessAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscRateAfterTax"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].DiscRateAfterTax);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscAmountAfterTax"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].DiscAmountAfterTax);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemTotalAmount);

                    egcItems.dgcMain.Rows[intRowIndex].Cells["WastageRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].WastageRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["WastageQuantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].WastageQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["PackingExpRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].PackingExpRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["PackingExpAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].PackingExpAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["OtherExpRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].OtherExpRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["OtherExpAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].OtherExpAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostAmount);
                    // Only the text form of the expiry date, ExpiryDateInfo, is shown; the parsed
                    // ItemExpiryDate kept by RefreshObjectList is not written back to the grid.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ExpiryDateInfo, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemRemarks, 250);

                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTAmount);

                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemSalesPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemSalesPrice);
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "RefreshControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the cells of one grid row into the matching object in lboDetails, then rewrites
        /// the row from that object, so whatever the unbox helpers turned the typed values into is
        /// what the user sees afterwards.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                // Same parallel-index guard as RefreshControl: when the grid or the list has no
                // entry at this index, no object is updated.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    // The serial number is read back as an integer, although RefreshControl writes
                    // it as a string; a cell holding text that is not a number comes back in
                    // whatever form UnboxInteger gives for it.
                    lboDetails[intRowIndex].SerialNumber = BLCommon.UnboxInteger(egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value);
                    lboDetails[intRowIndex].ItemName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].ItemCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].HSNCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value, 250);
                    lboDetails[intRowIndex].BatchCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value, 250);
                    lboDetails[intRowIndex].UnitCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value, 250);

                    lboDetails[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value);
                    lboDetails[intRowIndex].ItemNetPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceInc"].Value);
                    lboDetails[intRowIndex].ItemUnitPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceExc"].Value);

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
                    lboDetails[intRowIndex].DiscRateAfterTax = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DiscRateAfterTax"].Value);
                    lboDetails[intRowIndex].DiscAmountAfterTax = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DiscAmountAfterTax"].Value);
                    lboDetails[intRowIndex].ItemTotalAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value);

                    lboDetails[intRowIndex].WastageRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["WastageRate"].Value);
                    lboDetails[intRowIndex].WastageQuantity = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["WastageQuantity"].Value);
                    lboDetails[intRowIndex].PackingExpRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["PackingExpRate"].Value);
                    lboDetails[intRowIndex].PackingExpAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["PackingExpAmount"].Value);
                    lboDetails[intRowIndex].OtherExpRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["OtherExpRate"].Value);
                    lboDetails[intRowIndex].OtherExpAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["OtherExpAmount"].Value);
                    lboDetails[intRowIndex].ItemCostRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value);
                    lboDetails[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    lboDetails[intRowIndex].ExpiryDateInfo = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value, 250);
                    // The same ExpiryDate cell feeds two properties: the raw text into
                    // ExpiryDateInfo and a date parsed by UnboxDateExpiry into ItemExpiryDate, so
                    // both stay in step with one edit.
                    lboDetails[intRowIndex].ItemExpiryDate = BLCommon.UnboxDateExpiry(egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value);
                    lboDetails[intRowIndex].ItemRemarks = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value, 250);

                    lboDetails[intRowIndex].IGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value);
                    lboDetails[intRowIndex].IGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value);
                    lboDetails[intRowIndex].CGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value);
                    lboDetails[intRowIndex].CGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value);
                    lboDetails[intRowIndex].SGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value);
                    lboDetails[intRowIndex].SGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value);

                    lboDetails[intRowIndex].ItemSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemSalesPrice"].Value);
                }
                eColTransPurchase eGridPurchColumn = (eColTransPurchase)egcItems.dgcMain.GridColumns[intColIndex].Number;
                // Called after the guard as well as inside it; when the index is out of range
                // RefreshControl applies the same check and does nothing.
                RefreshControl(intRowIndex);
            }
            catch (Exception objException)
            {
                // Any exception raised while reading cells or columns stops the method here, so
                // RefreshControl is not reached and the grid row keeps the values the user typed.
                MessageBox.Show(objException.Message, "RefreshObjectList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Opens the customer search through SearchCustomer; any error it throws is shown with the
        /// caption "BTN Click".
        /// </summary>
        private void btnSearchDebtor_Click(object sender, EventArgs e)
        {
            try
            {
                SearchCustomer();
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts creating a new customer through CreateCustomer; errors are shown in the same way
        /// as for the search button.
        /// </summary>
        private void btnCreateDebtor_Click(object sender, EventArgs e)
        {
            try
            {
                CreateCustomer();
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the ledger code typed into txtDebtor when the box loses focus, but only when its
        /// text was edited, so moving through the box without typing does no lookup.
        /// </summary>
        private void txtDebtor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            long lngCount = 0;

            try
            {
                if (txtDebtor.TextEdited)
                {
                    // FindAccountsDetails returns the ledger's key number, or 0 when the text is
                    // empty, the code is unknown or the lookup fails.
                    lngCount = FindAccountsDetails();
                    // An empty box is accepted and leaves the form without a debtor; a non-empty
                    // code that finds no ledger cancels the validation, which keeps the focus in
                    // txtDebtor until the code is fixed or cleared.
                    if (!string.IsNullOrEmpty(txtDebtor.Text) && lngCount == 0)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Invalid ledger code", "Search Ledger", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the customer fields from the ledger with the given key number and builds the hover
        /// text for txtDebtor from the ledger's remarks and, when the option is on, its current
        /// balance.
        /// </summary>
        private void PopulateAccountsDetails(long lngAccNumber)
        {
            double dblBalance = 0;
            string strText = "";
            string strRemarks = "";


            BLReportAccounts blReport = new BLReportAccounts();
            BLMstrLedgerDetails blLedger = new BLMstrLedgerDetails();
            BOMstrLedgerDetails boLedger = new BOMstrLedgerDetails();
            
            try
            {
                // A key number of 0 means no ledger, so every field is left untouched.
                if (lngAccNumber != 0)
                {
                    boLedger = blLedger.FindDetails(lngAccNumber);

                    txtDebtor.Tag = lngAccNumber.ToString();
                    // The typed text is replaced with the ledger's own Code, so the box shows the
                    // stored form of the code after a successful lookup.
                    txtDebtor.Text = boLedger.boLedger.Code;
                    txtCustName.Text = boLedger.boLedger.Name;
                    strRemarks = boLedger.boLedger.Remarks;
                    txtCustAddress.Text = boLedger.HouseName;
                    txtGSTNumber.Text = boLedger.GSTNumber;
                    txtCustPlace.Text = boLedger.LedgerPlace;
                    txtCustPhone.Text = boLedger.PhoneNumber;
                    txtCustPost.Text = boLedger.LedgerPost;
                    txtPINCustomer.Text = boLedger.PostalCode;

                    if (boLedger.StateNumber != 0)
                    {
                        cboState.SelectedValue = (byte)boLedger.StateNumber;      // for Mono, which matches a combo value by type: state numbers are tinyint
                        // Runs only after the combo is set, so SelectStateCode sees the ledger's
                        // state; a StateNumber of 0 leaves the current state selection as it is.
                        SelectStateCode();
                    }

                    if (!string.IsNullOrEmpty(strRemarks))
                    {
                        // For example remarks "Cash only" become "Remarks : Cash only"; with the
                        // balance option on and balance text T, the final text is "Remarks : Cash
                        // only", a newline, then "Ledger Balance : T".
                        strRemarks = "Remarks : " + strRemarks;
                    }

                    if (boOption.LedgerBalance)
                    {
                        // LedgerBalanceText gives the balance as of BOGlobal.DateToday as text,
                        // and also passes the numeric balance back through dblBalance, which is
                        // not used further here.
                        strText = blReport.LedgerBalanceText(lngAccNumber, BOGlobal.DateToday, ref dblBalance);
                        // The newline is added only when remarks are already present, so a ledger
                        // with no remarks gets just the balance line.
                        if (!string.IsNullOrEmpty(strRemarks)) { strRemarks += "\n"; }
                        strRemarks += "Ledger Balance : " + strText;
                    }

                    // The validation title and text are set only when there is something to show;
                    // otherwise whatever values they held before are kept.
                    if (!string.IsNullOrEmpty(strRemarks))
                    {
                        txtDebtor.ValidationTitle = txtCustName.Text;
                        txtDebtor.ValidationText = strRemarks;
                    }
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "PopulateAccountsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Pressing Enter, key character 13, in the account type combo moves the focus to the items
        /// grid; other keys are left to the combo.
        /// </summary>
        private void cboAccType_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((int)(e.KeyChar) == 13)
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "CBO KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the transaction amount whenever the expenses box is validated; it never
        /// cancels, so any value is accepted here.
        /// </summary>
        private void txtExpenses_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the expenses box: recomputes the transaction amount and never cancels
        /// validation.
        /// </summary>
        private void txtOtherCharges_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns the discount rate into a discount amount on the total shown in the totals grid,
        /// then recomputes the transaction amount; nothing happens unless the rate text was edited.
        /// </summary>
        private void txtDiscRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double dblDiscRate = 0;
            double dblDiscAmt = 0;
            double dblTotal = 0;

            try
            {
                if (txtDiscRate.TextEdited)
                {
                    // The base total is read from the header text of column 28 of the totals grid,
                    // so this index must stay in step with the layout of dgvTotal.
                    dblTotal = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[28].HeaderText);
                    dblDiscRate = BLCommon.UnboxDouble(txtDiscRate.Text);
                    // For example a total of 1000 and a rate of 5 give 1000 * 5 / 100 = 50, which
                    // is passed through AmountRound and shown through AmountFormat.
                    dblDiscAmt = BLCommon.AmountRound((dblTotal * dblDiscRate / 100));
                    txtDiscAmount.Text = BLCommon.AmountFormat(dblDiscAmt);

                    // Runs after txtDiscAmount is set, so CalculateTransAmount works with the new
                    // discount amount.
                    CalculateTransAmount();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates the cash balance on every change to the cash received box, even while the user
        /// is still typing.
        /// </summary>
        private void txtCashReceived_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Balance is the transaction amount minus the cash received, for example 500 - 200
                // = 300; the result goes through Convert.ToString with no amount formatting, and
                // it is negative when more cash is received than the amount.
                txtCashBalance.Text = Convert.ToString(BLCommon.UnboxDouble(txtTransAmount.Text) - BLCommon.UnboxDouble(txtCashReceived.Text));
                // Any change to the cash received box sets blnEdited to true, even if the balance
                // comes out the same.
                blnEdited = true;
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Looks up the ledger whose code is in txtDebtor and returns its key number, filling the
        /// customer fields when one is found.
        /// </summary>
        private long FindAccountsDetails()
        {
            long lngCount = 0;
            string strText = "";

            BOMstrLedger boLedger = new BOMstrLedger();
            BLMstrLedger blLedger = new BLMstrLedger();

            try
            {
                strText = Convert.ToString(txtDebtor.Text);
                // With empty text no lookup is done, txtDebtor.Tag keeps its previous value and 0
                // is returned.
                if (!string.IsNullOrEmpty(strText))
                {
                    // The code is trimmed before the lookup, so spaces typed around it do not stop
                    // a match.
                    boLedger.Code = txtDebtor.Text.Trim();
                    lngCount = blLedger.FindKeyNumber(boLedger);
                    // The Tag is written even when the lookup gives 0, which replaces any account
                    // number left from an earlier lookup.
                    txtDebtor.Tag = lngCount.ToString();
                    if (lngCount != 0)
                    {
                        PopulateAccountsDetails(lngCount);
                    }
                }
                return lngCount;
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On an error the message is shown and 0 is returned, so a non-empty code then
                // also fails the check in txtDebtor_Validating and the user sees its "Invalid
                // ledger code" message as well.
                return 0;
            }
        }
    }
}
