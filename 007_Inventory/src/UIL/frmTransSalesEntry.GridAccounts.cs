/*
 * Drives the item and service grids of a sales entry form and fills the customer section from
 * ledger, member, phone, tax-number and vehicle lookups. Item-grid handlers take the current row's
 * object from lboDetails, which is kept index-aligned with the grid rows, hand edits to blItems,
 * then refresh that row and recompute totals. Service-grid handlers keep lboServices aligned the
 * same way by adding and removing objects as rows are added and removed, and route edits and
 * validation through blService. Customer lookups run FindAccountsDetails or FindLedgerPhoneTax,
 * then SearchAccountsDetails and PopulateAccountsDetails, and end in ShowCustomerWarning.
 * ShowCustomerWarning reads the credit terms left in boHead and the ledger number left in
 * txtDebtor.Tag by the populate methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using BasicTools.BOL;             
using BasicTools.BLL;
using MasterTools.BOL;
using MasterTools.BLL;
using MasterTools.UIL;
using GeneralTools.BOL;
using GeneralTools.BLL;      
using DataAccess.BOL;
using Inventory.BOL;
using Inventory.BLL;
using Inventory.UIL;
using ServiceInvoice.BOL;
using ServiceInvoice.BLL;
using Member.BOL;
using Member.BLL;
using Accounts.BOL;
using Accounts.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : System.Windows.Forms.Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {

        #region  '********** GENERAL EVENTS **********

        #region  '********** CONTROL EVENTS **********

        #region  '********** EGC ITEMS **********
        
        /// <summary>
        /// Dispatches the item grid's function keys: F2 unlocks quantity, F4 opens sales history,
        /// F5 reloads the item lookup, F8 re-applies the chosen lookup, Shift+F9 copies values
        /// down, F10 creates an item, and Tab on quantity checks for a repeated item.
        /// </summary>
        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            int intRow = 0;
            int intCol = 0;
            int intFromRow = 0;
            int intToRow = 0;
            int intTemp = 0;

            try {

                // With no current row, intRow and intCol stay 0, so the branches below behave as
                // if the first column of the first row were current.
                if (this.egcItems.dgcMain.CurrentRow != null) {
                    intRow = this.egcItems.dgcMain.CurrentRow.Index;
                    intCol = this.egcItems.dgcMain.CurrentCell.ColumnIndex;
                }

                // Edit Quantity
                if (e.KeyCode == Keys.F2) {

                    // F2 only clears ReadOnly on the DisplayQuantity column, and nothing in this
                    // handler sets it back.
                    if (intCol == (int)eColTransBasic.DisplayQuantity) {
                        // Only for the display quantity column
                        this.egcItems.dgcMain.Columns[(int)eColTransBasic.DisplayQuantity].ReadOnly = false;
                    }

                    // Sales Transaction for latest days
                } else if (e.KeyCode == Keys.F4) {

                    // Shift+F4 opens the summary and plain F4 opens previous sales; the key event
                    // arguments are passed on as the click handler's EventArgs.
                    if (e.Shift == true) 
                        this.cmsSalesSummary_Click(sender, e);
                    else
                        this.cmsSalesPrevious_Click(sender, e);

                    // Refresh the items list
                } else if (e.KeyCode == Keys.F5) {

                    // Refresh the Item Name Lookup
                    Cursor.Current = Cursors.WaitCursor;
                    // The wait cursor set just above is restored in the finally block, so it is
                    // reset even if the reload throws.
                    BLMstrItems blItemLookup = new BLMstrItems();
                    this.egcItems.dgcMain.GridColumns[(int)eColTransBasic.ItemName].LookupData = blItemLookup.SearchStockPriceList();
                    this.egcItems.dgcMain.PopupMessage("Item list refreshed successfully", "Items", true);

                    // Quick Edit Items Master
                } else if (e.KeyCode == Keys.F8)
                {
                    // F8 acts only when a detail object exists for the row, the cursor is on
                    // ItemName or ItemNumber, and the lookup was not cancelled. intCol is then
                    // forced to ItemName, so CellEditCompleted always receives the ItemName column
                    // whichever of the two was current. The row refresh, totals and the three info
                    // panels follow in the same order as in RowEnter.
                    if (this.lboDetails.Count > intRow && (intCol == (int)eColTransBasic.ItemName || intCol == (int)eColTransBasic.ItemNumber) && !this.egcItems.dgcMain.LookupCancel) {
                        intCol = (int)eColTransBasic.ItemName;
                        this.lboDetails[intRow].ItemNumber = this.egcItems.dgcMain.GridColumns[intCol].LookupValue;
                        this.lboDetails[intRow].ItemName = this.egcItems.dgcMain.GridColumns[intCol].LookupString;
                        blItems.CellEditCompleted(this.lboDetails[intRow], intCol);
                        this.RefreshControl(intRow);
                        this.CalculateColumnTotal((byte)eCalculationType.ItemValues);
                        this.ShowItemCostAndStock(intRow);
                        this.ShowItemProfitAmount(intRow);
                        this.ShowItemSalesPrices(intRow);
                    }

                    // Copy to other rows
                } else if (e.KeyCode == Keys.F9)
                {
                    // Shift+F9 copies the first selected row's value into every selected row, for
                    // these five columns only. Example: selecting from row 5 up to row 2 gives
                    // intFromRow 5 and intToRow 2; the swap turns this into 2..5, and row 2's
                    // value is copied into rows 2, 3, 4 and 5.
                    if (e.Shift == true) {
                        switch (intCol) {
                            case (int)eColTransBasic.ItemQuantity:
                            case (int)eColTransSales.DiscRate:
                            case (int)eColTransSales.GSTRate:
                            case (int)eColTransSales.CessRate:
                            case (int)eColTransSales.AddCessRate:

                                // The order of SelectedCells follows the direction of the
                                // selection, which is why the indexes are swapped below; the
                                // source is the lower row index, not necessarily the current
                                // cell's row.
                                intFromRow = this.egcItems.dgcMain.SelectedCells[0].RowIndex;
                                intToRow = this.egcItems.dgcMain.SelectedCells[this.egcItems.dgcMain.SelectedCells.Count - 1].RowIndex;

                                if (intFromRow > intToRow) {
                                    intTemp = intFromRow;
                                    intFromRow = intToRow;
                                    intToRow = intTemp;
                                }
                                // The loop includes both ends, so the source row itself is also
                                // passed through CellEditCompleted and refreshed.
                                for (int rwIndex = intFromRow; rwIndex <= intToRow; rwIndex++) {
                                    // by rwIndex
                                    if (intCol == (int)eColTransBasic.ItemQuantity) {
                                        this.lboDetails[rwIndex].ItemQuantity = this.lboDetails[intFromRow].ItemQuantity;
                                    } else if (intCol == (int)eColTransSales.DiscRate) {
                                        this.lboDetails[rwIndex].ItemDiscRate = this.lboDetails[intFromRow].ItemDiscRate;
                                    } else if (intCol == (int)eColTransSales.GSTRate) {
                                        // For the GST column, each target row gets the source
                                        // row's SalesTaxRate written into its TaxRateCache
                                        // property.
                                        this.lboDetails[rwIndex].TaxRateCache = this.lboDetails[intFromRow].SalesTaxRate;
                                    } else if (intCol == (int)eColTransSales.CessRate) {
                                        this.lboDetails[rwIndex].ItemCessRate = this.lboDetails[intFromRow].ItemCessRate;
                                    } else if (intCol == (int)eColTransSales.AddCessRate) {
                                        this.lboDetails[rwIndex].AddCessRate = this.lboDetails[intFromRow].AddCessRate;
                                    }
                                    blItems.CellEditCompleted(this.lboDetails[rwIndex], intCol);
                                    this.RefreshControl(rwIndex);
                                }

                                // Totals are recalculated once after all copied rows have been
                                // refreshed, rather than once per row.
                                this.CalculateColumnTotal((byte)eCalculationType.ItemValues);
                                break;
                        }
                    }

                    // Create a new item in Items Master
                } else if (e.KeyCode == Keys.F10) {
                    CreateNewItem();

                    // Repetition of Item 
                } else if (e.KeyCode == Keys.Tab && intCol == (int)eColTransBasic.ItemQuantity & this.lboDetails.Count > 0 && this.lboDetails.Count > intRow) {

                    ItemRepeatValidation(intRow);

                    if (this.lboDetails[intRow].MergeItemRow != 0) {
                        MergeItemRepetition(intRow);
                        this.egcItems.dgcMain.CurrentCell = this.egcItems.dgcMain[(int)eColTransBasic.ItemNumber, intRow];
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{TAB}");
                    }
                }

            } catch (Exception exp) {

                // Any failure in a key branch ends in this message box, and the finally block
                // resets the cursor for every branch.
                MessageBox.Show(exp.Message, "EGC KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Pressing Enter (character 13) in the ItemNumber column moves the current cell to
        /// ItemName in the same row.
        /// </summary>
        private void egcItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            try {

                if (e.KeyChar == 13 && this.egcItems.dgcMain.CurrentCell.ColumnIndex == (int)eColTransBasic.ItemNumber)
                    this.egcItems.dgcMain.CurrentCell = this.egcItems.dgcMain[(int)eColTransBasic.ItemName, this.egcItems.dgcMain.CurrentCell.RowIndex];

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC : KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }

        /// <summary>
        /// The jump to ItemNumber of the first row happens only while the current cell has no
        /// uncommitted edit, so returning to the grid in the middle of an edit keeps the cursor
        /// where it was.
        /// </summary>
        private void egcItems_Enter(object sender, EventArgs e)
        {
            try {

                if (this.egcItems.dgcMain.IsCurrentCellDirty == false) {
                    // Set the cell position
                    this.egcItems.dgcMain.Focus();

                    this.egcItems.dgcMain.CurrentCell = this.egcItems.dgcMain[(int)eColTransBasic.ItemNumber, 0];
                }
                


            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC Enter", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }

        /// <summary>
        /// Each time a row is entered, the cost, stock, profit and price displays are refreshed for
        /// that row's index.
        /// </summary>
        private void egcItems_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try {

                ShowItemCostAndStock(e.RowIndex);
                ShowItemProfitAmount(e.RowIndex);
                ShowItemSalesPrices(e.RowIndex);

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC RowEnter", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }
        
        /// <summary>
        /// Runs the item row checks through blItems.RowItemValidations and copies the row's
        /// ValidationNumber into the grid's RowValueState. Values above 1 pop up the row's
        /// ValidationNote. Both counts are checked because a grid row can exist without a matching
        /// detail object. Any exception is discarded without a message.
        /// </summary>
        private void egcItems_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            string strMessage = "";

            try {

                if (this.egcItems.dgcMain.Rows.Count > e.RowIndex) {
                    if (this.lboDetails.Count > e.RowIndex) {

                        // Set the row state
                        blItems.RowItemValidations(this.lboDetails[e.RowIndex]);
                        this.egcItems.RowValueState = this.lboDetails[e.RowIndex].ValidationNumber;

                        // Show Validation note
                        if (this.egcItems.RowValueState > 1) {
                            strMessage = this.lboDetails[e.RowIndex].ValidationNote;
                            this.egcItems.dgcMain.PopupMessage(strMessage, "Row Validated", true);
                        }
                    }
                }


            } catch (Exception) {
            }
        }

        /// <summary>
        /// A click on the column named SlNumber, compared in upper case, shows that row's
        /// ValidationNote again, but only while the first grid column is Locked.
        /// </summary>
        private void egcItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try {

                if (this.egcItems.dgcMain.Rows.Count > e.RowIndex) {
                    if (this.lboDetails.Count > e.RowIndex) {
                        if (this.egcItems.GridColumns[e.ColumnIndex].Name.ToUpper() == "SLNUMBER" && this.egcItems.GridColumns[0].Locked) {
                            this.egcItems.dgcMain.PopupMessage(this.lboDetails[e.RowIndex].ValidationNote, "Validation Note", true);
                        }
                    }
                }

            } catch (Exception) {
            }
        }
        #endregion


        #region "TEXT AND NUMBERS"
        /// <summary>
        /// Resolves the code typed in txtDebtor to a ledger number through FindKeyNumber and loads
        /// that ledger's details when found. The Tag is written even when the result is 0, so an
        /// unknown code leaves "0" in the Tag. It returns 0 for empty text, an unknown code, or an
        /// exception.
        /// </summary>
        private long FindAccountsDetails()
        {
            long lngDebNumber = 0;
            string strDebCode = "";
            BOMstrLedger boSearchLedger = new BOMstrLedger();
            BLMstrLedger blDebtor = new BLMstrLedger();

            try {

                // Try extracting the Dtor Code
                strDebCode = BLCommon.UnboxString(txtDebtor.Text, 250);
                if (!string.IsNullOrEmpty(strDebCode)) {

                    boSearchLedger.Code = strDebCode;
                    lngDebNumber = blDebtor.FindKeyNumber(boSearchLedger);

                    this.txtDebtor.Tag = lngDebNumber.ToString();
                    if (lngDebNumber != 0) 
                        SearchAccountsDetails(lngDebNumber);

                }

                return lngDebNumber;

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "FindAccountsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// bytFindType 1 reads the phone box and any other value reads the GST box, and the same
        /// value goes to SearchCustomerPhoneTax as the search kind. When member cards are enabled,
        /// the text is first searched as a member phone, for both kinds, and a member with a
        /// non-zero number fills the form instead of the ledger.
        /// </summary>
        private void FindLedgerPhoneTax(byte bytFindType)      // Phone=1, Tax=2
        {
            string strSearchText = "";

            BOMstrMember boMemberFound = new BOMstrMember();
            BOMstrLedgerDetails boAccount = new BOMstrLedgerDetails();

            try {

                if (bytFindType == 1)
                    strSearchText = BLCommon.UnboxString(this.txtCustPhone.Text, 250);
                else
                    strSearchText = BLCommon.UnboxString(this.txtGSTNumber.Text, 250);

                if (!string.IsNullOrEmpty(strSearchText)) {

                    if (BOGeneralOption.EnableMemberCard == true) {
                        boMemberFound = blHead.SearchMemberPhone(strSearchText);
                        if (boMemberFound != null) {
                            if (boMemberFound.Number != 0) 
                                this.PopulateMemberDetails(boMemberFound);
                        }
                    }
                        

                    // Search phone only if member not found
                    if (boMemberFound == null || boMemberFound.Number == 0) {
                        boAccount = blHead.SearchCustomerPhoneTax(strSearchText, bytFindType, (int)eAccGroups.Debtors);
                        // Details are applied only when the returned account has a non-empty
                        // PhoneNumber, so a match without a phone number leaves the form
                        // unchanged.
                        if (string.IsNullOrEmpty(BLCommon.UnboxString(boAccount.PhoneNumber, 250)) == false)
                            PopulateAccountsDetails(boAccount);
                    }
                }

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "FindLedgerPhone", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Only non-empty entries of four characters or fewer are replaced with the result of
        /// blHead.SearchVehicleNumber; a longer entry, for example one of ten characters, is kept
        /// as typed.
        /// </summary>
        private void FindVehicleNumber()
        {
            string strVehNumber = "";

            try {

                strVehNumber = BLCommon.UnboxString(this.txtVehNumber.Text, 250);

                // Number is found in the accounts head list
                if (!string.IsNullOrEmpty(strVehNumber)) {
                    if (strVehNumber.Length <= 4) {
                        // Search from item master for vehicle numbers
                        this.txtVehNumber.Text = blHead.SearchVehicleNumber(strVehNumber);
                    }
                }

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "FindVehicleNumber", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        #endregion 

        #endregion 

        #region "PROGRAMMATIC FUNCTIONS"

        #region "ACCCOUNTS"

        /// <summary>
        /// Loads the full ledger details for a non-zero number, fills the form through
        /// PopulateAccountsDetails, and then resolves the area code's name. A zero number leaves
        /// everything unchanged.
        /// </summary>
        private void SearchAccountsDetails(long lngAccNumber)
        {
            BOMstrAreaCodes boArea = new BOMstrAreaCodes();
            BOMstrLedgerDetails boDebtor = new BOMstrLedgerDetails();
            MasterTools.BLL.BLMasterDetail blMaster = new MasterTools.BLL.BLMasterDetail();
            BLMstrLedgerDetails blLedgerDetails = new BLMstrLedgerDetails();

            try {

                if (lngAccNumber != 0) {

                    boDebtor = blLedgerDetails.FindDetails(lngAccNumber);

                    PopulateAccountsDetails(boDebtor);

                    // Area Code
                    if (boDebtor.AreaCodeNumber != 0) {
                        boArea.Number = boDebtor.AreaCodeNumber;
                        // The return value is not used; the code reads boArea.Name afterwards, so
                        // it relies on FindDetails filling the object it is given.
                        blMaster.FindDetails(boArea);
                        this.txtAreaCode.Text = boArea.Name;
                    }

                    // TabStop starts from blnAccTypeFocus and is forced on for any account type
                    // other than Credit, so it ends up false only when that flag is false and the
                    // type is Credit.
                    cboAccType.TabStop = this.blnAccTypeFocus;
                    if (BLCommon.UnboxInteger(cboAccType.SelectedValue) != (byte)TransTools.BOL.eAccTypeMain.Credit)
                        cboAccType.TabStop = true;

                }

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "SearchAccountsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }

        /// <summary>
        /// Copies a ledger's details into the customer text boxes and its credit terms into boHead,
        /// applies price type, state, series, agent and salesman when they are non-zero, and
        /// finishes with ShowCustomerWarning.
        /// </summary>
        private void PopulateAccountsDetails(BOMstrLedgerDetails boDebtor)
        {
            long lngAccNumber = 0;

            try {

                // These fields and LedgerNumberDebtor are cleared before the null check, so a null
                // boDebtor leaves the credit terms and debtor number reset while the text boxes
                // keep their old contents.
                boHead.CreditDays = 0;
                boHead.CreditLimit = 0;
                boHead.LedgerBalance = 0;
                boHead.LedgerRemarks = "";

                // Reset the Opening Blance set in cmsSalesSummery
                this.blItems.LedgerNumberDebtor = 0;

                if (boDebtor != null) {

                    lngAccNumber = boDebtor.boLedger.Number;
                    this.blItems.LedgerNumberDebtor = lngAccNumber;     // Set the Opening Balance
                    txtDebtor.Tag = boDebtor.boLedger.Number.ToString();
                    txtDebtor.Text = boDebtor.boLedger.Code;
                    txtCustName.Text = boDebtor.boLedger.Name;
                    txtCustAddress.Text = boDebtor.HouseName;
                    txtGSTNumber.Text = boDebtor.GSTNumber;
                    txtCustPlace.Text = boDebtor.LedgerPlace;
                    txtCustPhone.Text = boDebtor.PhoneNumber;
                    txtCustPost.Text = boDebtor.LedgerPost;
                    txtPINCustomer.Text = boDebtor.PostalCode;
                    txtCustEmail.Text = boDebtor.EmailAddress;
                    txtKMDistance.Text = boDebtor.LedgerDistance;

                    boHead.CreditDays = boDebtor.LedgerCreditDays;
                    boHead.CreditLimit = boDebtor.LedgerCreditLimit;
                    boHead.LedgerRemarks = boDebtor.boLedger.Remarks;

                    // Price type, state, agent and salesman are changed only when the ledger holds
                    // a non-zero value, so otherwise the earlier selections stay as they were.
                    if (boDebtor.PriceTypeNumber != 0) {
                        cboPriceType.SelectedValue = (int)boDebtor.PriceTypeNumber;    // for Mono, which matches a combo value by type: the price type list holds ints
                        this.SelectPriceType();
                }
                   
                    if (boDebtor.StateNumber != 0) {
                        cboState.SelectedValue = (byte)boDebtor.StateNumber;    // and the state list bytes
                        this.SelectStateCode();
                    }

                    // The series is changed only when not in edit mode, so opening an existing
                    // entry never moves it to another series. The value is passed without a cast,
                    // unlike the price type and state.
                    if (boDebtor.SeriesNumber != 0 && this.blnEditMode == false) {
                        cboSeries.SelectedValue = boDebtor.SeriesNumber;
                        this.SelectSeries();
                    }

                    if (boDebtor.LedgerNumberAgent != 0) {
                        this.lupAgentName.NumberColumn = boDebtor.LedgerNumberAgent;
                        this.lupAgentName.NameColumn = boDebtor.LedgerNameAgent;
                        this.lupAgentName.CodeColumn = boDebtor.LedgerCodeAgent;
                    }

                    if (boDebtor.LedgerNumberSalesman != 0) {
                        this.lupSalesman.NumberColumn = boDebtor.LedgerNumberSalesman;
                        this.lupSalesman.NameColumn = boDebtor.LedgerNameSalesman;
                        this.lupSalesman.CodeColumn = boDebtor.LedgerCodeSalesman;
                    }

                    // Cached as the transaction is not affected
                    this.TransGSTEntered = !string.IsNullOrEmpty(txtGSTNumber.Text);

                    // Runs after CreditDays, CreditLimit, LedgerRemarks and txtDebtor.Tag are set
                    // above, because the warning reads all four.
                    ShowCustomerWarning();

                }

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "PopulateAccountsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }

        /// <summary>
        /// Fills the customer section from a ledger number in the same way as
        /// PopulateAccountsDetails, but with fewer fields. It leaves post, PIN, email, distance,
        /// price type, agent, salesman and blItems.LedgerNumberDebtor untouched. A zero number only
        /// clears the credit fields in boHead.
        /// </summary>
        private void PopulateInvoiceCustomer(long lngAccNumber)
        {
            BOMstrLedgerDetails boCustomer = new BOMstrLedgerDetails();

            try {

                boHead.CreditDays = 0;
                boHead.CreditLimit = 0;
                boHead.LedgerBalance = 0;
                boHead.LedgerRemarks = "";

                if (lngAccNumber != 0) {

                    // FindLedger external
                    boCustomer = new BLMstrLedgerDetails().FindDetails(lngAccNumber);

                    txtDebtor.Tag = lngAccNumber.ToString();
                    txtDebtor.Text = boCustomer.boLedger.Code;
                    txtCustName.Text = boCustomer.boLedger.Name;
                    txtCustAddress.Text = boCustomer.HouseName;
                    txtGSTNumber.Text = boCustomer.GSTNumber;
                    txtCustPlace.Text = boCustomer.LedgerPlace;
                    txtCustPhone.Text = boCustomer.PhoneNumber;
                    boHead.LedgerRemarks = boCustomer.boLedger.Remarks;

                    boHead.CreditLimit = boCustomer.LedgerCreditLimit;
                    boHead.CreditDays = boCustomer.LedgerCreditDays;

                    if (boCustomer.StateNumber != 0) {
                        cboState.SelectedValue = (byte)boCustomer.StateNumber;    // for Mono: the state list holds bytes
                        this.SelectStateCode();
                    }

                    if (boCustomer.SeriesNumber != 0 && this.blnEditMode == false) {
                        cboSeries.SelectedValue = boCustomer.SeriesNumber;
                        this.SelectSeries();
                    }

                    // Cached as the transaction is not affected
                    this.TransGSTEntered = !string.IsNullOrEmpty(txtGSTNumber.Text);
                    ShowCustomerWarning();
                }

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "PopulateInvoiceCustomer", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// When the LedgerBalance option is on, computes the customer's balances, builds a status
        /// message with remarks and credit warnings, and stores the balances in boHead. With the
        /// option off it only zeroes the two balances and clears lblStatus.
        /// </summary>
        private void ShowCustomerWarning()
        {
            long lngAccNumber = 0;
            double dblCurrBalance = 0;
            double dblTotalBalance = 0;
            string strResult = "";
            string strMessage = "";
            double dblLimit = 0;
            string strLatestBalance = "";
            int intDays = 0;
            bool blnShowError = false;
            bool blnDays = false;
            DateTime dtDate;
            DateTime dtTransDate;
            dtDate = default(DateTime);
            dtTransDate = default(DateTime);
            Accounts.BLL.BLReportAccounts blReportAccount = new Accounts.BLL.BLReportAccounts();

            try {

                this.boHead.LedgerBalance = 0;
                this.boHead.CreditDayBalance = 0;

                // dtDate starts as today; each later step replaces it with a date based on the
                // transaction date only when mskTransDate holds a valid date.
                if (boOption.LedgerBalance == true) {

                    intDays = boHead.CreditDays;
                    dblLimit = boHead.CreditLimit;
                    dtDate = BOGlobal.DateToday;

                    lngAccNumber = BLCommon.UnboxLongInt(txtDebtor.Tag);

                    // Show Latest Balance with credit days
                    if (intDays > 0) {

                        blnDays = true;
                        if (BLCommon.CheckIsDate(mskTransDate.Text) == true)
                            dtDate = Convert.ToDateTime(mskTransDate.Text).AddDays(-intDays);


                        strResult = blReportAccount.LedgerBalanceText(lngAccNumber, dtDate, ref dblCurrBalance);
                        if (BLCommon.CheckIsDate(mskTransDate.Text) == true) {
                            dtTransDate = Convert.ToDateTime(mskTransDate.Text);
                        }

                        // If the transaction date is not valid, dtTransDate stays at
                        // default(DateTime) and is passed as the end of the receipt range as it
                        // is.
                        dblCurrBalance = dblCurrBalance - blReportAccount.LedgerReceiptAmount(lngAccNumber, dtDate, dtTransDate);
                        this.boHead.CreditDayBalance = dblCurrBalance;


                        if (BLCommon.CheckIsDate(mskTransDate.Text) == true) {
                            dtDate = Convert.ToDateTime(mskTransDate.Text);
                        }

                        // LedgerBalance holds the full balance as at the transaction date, while
                        // dblCurrBalance keeps the reduced amount used for the limit check.
                        strLatestBalance = blReportAccount.LedgerBalanceText(lngAccNumber, dtDate, ref dblTotalBalance);
                        this.boHead.LedgerBalance = dblTotalBalance;

                    // Show Balance
                    } else {

                        if (BLCommon.CheckIsDate(mskTransDate.Text) == true) {
                            dtDate = Convert.ToDateTime(mskTransDate.Text);
                        }
                            // Without credit days, the balance as at the transaction date (or
                            // today) serves both as LedgerBalance and as the amount compared with
                            // the limit.
                            strResult = blReportAccount.LedgerBalanceText(lngAccNumber, dtDate, ref dblCurrBalance);
                        this.boHead.LedgerBalance = dblCurrBalance;
                    }

                    strMessage = "Ledger Balance : " + strResult;
                    if (blnDays == true) 
                        strMessage += " (" + intDays + " days credit)\nLatest Balance : " + strLatestBalance;


                    // Remarks
                    if (string.IsNullOrEmpty(this.boHead.LedgerRemarks) == false)
                        strMessage += "\nRemarks : " + boHead.LedgerRemarks;


                    // Limit Message Text
                    if (dblLimit > 0 || intDays > 0) {
                        if (dblCurrBalance > dblLimit) {
                            // The Warning option adds the exceeded text and the disabled option
                            // adds the blocking line; the message box appears when either applies,
                            // and only as information.
                            if (boOption.CreditExceeds.Warning == true) {
                                blnShowError = true;
                                strMessage += "\nLedger balance has exceeded the allowed limit";
                                if (blnDays == true)
                                    strMessage += " of " + intDays + " days";

                                strMessage += ".";
                            }

                            if (boOption.CreditExceeds.Enabled == false) {
                                blnShowError = true;
                                strMessage += "\nAn invoice cannot be created for this customer";
                            }

                            if (blnShowError == true)
                                MessageBox.Show(strMessage, "CreditLimit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // The status label is cleared on every call, while txtDebtor's ValidationTitle and
                // ValidationText are written only when a message was built, so otherwise they keep
                // earlier values.
                lblStatus.Text = "";

                if (string.IsNullOrEmpty(strMessage) == false) {
                    this.txtDebtor.ValidationTitle = txtCustName.Text;
                    this.txtDebtor.ValidationText = strMessage;
                    this.lblStatus.Text = strMessage;
                }


            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "ShowCustomerWarning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }

        #endregion 

        #region  '--------- MEMBERS ---------

        /// <summary>
        /// Copies a member's code, name, linked ledger and contact fields into the form and sets
        /// boHead.AreaCodeNumber. txtDebtor.Tag receives LedgerNumber itself rather than a string.
        /// Unlike the ledger populate methods, it neither resets the credit fields nor calls
        /// ShowCustomerWarning. A null member ends in the catch block.
        /// </summary>
        private void PopulateMemberDetails(BOMstrMember boMember)
        {
            try {

                txtMemCode.Tag = boMember.Number;
                txtMemCode.Text = boMember.Code;

                txtCustName.Text = boMember.Name;

                txtDebtor.Tag = boMember.LedgerNumber;
                txtDebtor.Text = boMember.LedgerCode;

                txtCustAddress.Text = boMember.HouseName;
                txtCustPlace.Text = boMember.MemberPlace;
                txtCustPhone.Text = boMember.PhoneNumber;

                boHead.AreaCodeNumber = boMember.AreaCodeNumber;

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "PopulateMemberDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
            }
        }

        #endregion 

        #region "ITEMS"
    
        /// <summary>
        /// Hands every detail row to blItems.ReCalculateColumnValues as a newly built list of
        /// BOTransInventoryDetails, then refreshes each grid row and recomputes the item totals
        /// once.
        /// </summary>
        private void ReCalculateColumnItem(eReCalcTypeItem eTypItmCalc)
        {
            try {

                // Calculate all rows
                blItems.ReCalculateColumnValues(this.lboDetails.Cast<BOTransInventoryDetails>().ToList<BOTransInventoryDetails>(), eTypItmCalc);

                // Refresh each Row
                for (int rwIndex = 0; rwIndex < this.lboDetails.Count(); rwIndex++)
                    this.RefreshControl(rwIndex);

                // Show the total again
                this.CalculateColumnTotal((byte)eCalculationType.ItemValues);


            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "ReCalculateColumnItem", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// The service counterpart of ReCalculateColumnItem: it passes lboServices directly,
        /// refreshes each service row, and recomputes the service totals.
        /// </summary>
        private void ReCalculateColumnService(eReCalcTypeService eTypSerCalc)
        {
            try {

                // Calculate all rows
                blService.ReCalculateColumnValues(this.lboServices, eTypSerCalc);

                // Refresh each Row
                for (int rwIndex = 0; rwIndex < this.lboServices.Count(); rwIndex++)
                    this.RefreshControlService(rwIndex);

                // Show the total again
                this.CalculateColumnTotal((byte)eCalculationType.ServiceAmounts);


            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "ReCalculateColumnService", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        #endregion 
        #endregion 

        #region  '********** EVENTS FOR SERVICES ENTRY **********

        #region " Grid Control For Services "

        #region "ADDING & REMOVING ROWS"

        /// <summary>
        /// Appends one blank BOTransServiceDetails to lboServices per event so that object indexes
        /// follow grid rows, then writes serial numbers into column 0. Example: with three rows, a
        /// row added at index 2 gets 3, and the last row is also set to 3.
        /// </summary>
        private void egcService_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dgcSalesService = (DataGridView)this.egcService.dgcMain;
            try {

                // Add to the object list also
                this.lboServices.Add(new BOTransServiceDetails());

                // Count the sl.Number
                dgcSalesService[0, e.RowIndex].Value = e.RowIndex + 1;

                // Find the actual postion of the gid
                dgcSalesService[0, dgcSalesService.Rows.Count - 1].Value = dgcSalesService.Rows.Count;

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the object at the removed row's index when it exists, recomputes the service
        /// totals, and then renumbers column 0 from 1 to the row count so no gaps remain.
        /// </summary>
        private void egcService_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            DataGridView dgcSalesService = (DataGridView)this.egcService.dgcMain;
            int i = 0;

            try {

                // Remove the object from the object list also
                if (this.lboServices.Count > e.RowIndex) 
                    this.lboServices.RemoveAt(e.RowIndex);

                // When any row is deleted calculate the value
                this.CalculateColumnTotal((byte)eCalculationType.ServiceAmounts);

                // Find the Sl.Number again
                for (i = 1; i <= dgcSalesService.Rows.Count; i++) {
                    dgcSalesService[0, i - 1].Value = i;
                }


            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC RowsRemoved(", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region "CELL EDITINGS"

        /// <summary>
        /// Keeps the cell's value as text in strCellValue as the edit starts.
        /// </summary>
        private void egcService_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgcSalesService = (DataGridView)this.egcService.dgcMain;

            try {

                // Store the value to prevent multiple Enter-Key hitting
                this.strCellValue = BLCommon.UnboxString(dgcSalesService.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, 250);

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC CellBeginEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For the ServiceName lookup column, copies the lookup's number and text into the row's
        /// object before calling CellEditCompleted. Other lookup columns only get the refresh
        /// below. For non-lookup columns except ServiceNumber, RefreshObjectListService runs first
        /// and CellEditCompleted follows.
        /// </summary>
        private void egcService_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try {
                // Validate Lookup columns
                if (egcService.GridColumns[e.ColumnIndex].HasLookup) {

                    // Service number and name
                    if (e.ColumnIndex == (int)eColTransBasicService.ServiceName) {
                        if (this.lboServices.Count > e.RowIndex) {
                            this.lboServices[e.RowIndex].ServiceNumber = egcService.dgcMain.GridColumns[(int)eColTransBasicService.ServiceName].LookupValue;
                            this.lboServices[e.RowIndex].ServiceName = egcService.dgcMain.GridColumns[(int)eColTransBasicService.ServiceName].LookupString;
                            blService.CellEditCompleted(this.lboServices[e.RowIndex], (int)eColTransBasicService.ServiceName);

                        }
                    }

                    // Ordinary Columns
                } else if (e.ColumnIndex != (int)eColTransBasicService.ServiceNumber) {

                    if(this.lboServices.Count > e.RowIndex){

                        RefreshObjectListService(e.RowIndex, e.ColumnIndex);

                        // Set the Edited state
                        blService.CellEditCompleted(this.lboServices[e.RowIndex], e.ColumnIndex);

                    }
                }

                // The row refresh and total recalculation run for every column, including
                // ServiceNumber and lookup columns other than ServiceName.
                RefreshControlService(e.RowIndex);
                CalculateColumnTotal((byte)eCalculationType.ServiceAmounts);

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        #endregion 

        #region "CELL VALIDATING"

        /// <summary>
        /// Returns early for the last grid row without setting e.Cancel, so that row is never held
        /// back. When egcService.CellValidate is set, the edited text goes to
        /// blService.CellValidating, and a false result shows "Invalid entry" and keeps focus in
        /// the cell. When it is not set, blnExit stays true and the cell is accepted.
        /// </summary>
        private void egcService_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgcSalesService = (DataGridView)this.egcService.dgcMain;
            bool blnExit = true;
            string strValue = "";

            try {

                // If the last Row or somewhere in the Header leave it.
                if (e.RowIndex + 1 == dgcSalesService.Rows.Count) 
                    return;

                // If the submit option is cancelled...
                if (this.egcService.CellValidate) {
                    strValue = Convert.ToString(dgcSalesService[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                    blnExit = blService.CellValidating(this.lboServices[e.RowIndex], e.ColumnIndex, strValue);

                    RefreshControlService(e.RowIndex);
                }

                if (blnExit == false)
                    egcService.dgcMain.PopupMessage("Invalid entry", "Cell Validating", true);

                e.Cancel = !blnExit;

          
            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC CellValidating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion 
        #region "OTHER EVENTS IN EGC"

        /// <summary>
        /// Every entry into the service grid moves the cursor to ServiceNumber of the first row,
        /// without the uncommitted-edit check used by the item grid.
        /// </summary>
        private void egcService_Enter(object sender, EventArgs e)
        {
            DataGridView dgcSalesService = (DataGridView)this.egcService.dgcMain;
            try {

                dgcSalesService.CurrentCell = dgcSalesService[(int)eColTransBasicService.ServiceNumber, 0];

            } catch (Exception exp) {

                MessageBox.Show(exp.Message, "EGC Enter", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        #endregion 
        #endregion 
        #endregion
        #endregion
    }
}
