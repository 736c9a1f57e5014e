/*
 * Collects the sales entry form's values into boHead and saves them through blHead, then runs the
 * optional e-invoice or e-way bill step, the voucher mapping for returns, printing and a message
 * send before clearing the form. FindDetails and PopulateDetails work the other way, loading a
 * stored transaction by head number and pushing its head, item lines and service lines back into
 * the controls and grids. SearchDetails picks a head number in a dialog and hands it to
 * FindDetails. DeleteDetails and CancelDetails check a privilege, require a loaded record
 * (boHead.EditMode) and repeat a yes/no prompt until boHead's confirmation counter reaches 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Printing = System.Drawing.Printing;

using GeneralTools.BLL;
using GeneralTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using Accounts.BLL;
using Accounts.BOL;
using FileAccess;
using FileAccess.BOL;
using ServiceInvoice.BOL;
using BasicTools.BOL;
using BasicTools.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory
    {
        #region void SaveDetails()

        public void SaveDetails()
        {
            // Defaults: no preview, print mode 0 (ask), and both online documents treated as
            // generated unless a generation step below reports otherwise.
            bool blnPreview = false;
            byte bytTransPrintMode = 0;
            bool blEInvoiceGenerated = true;
            bool blEwayBillGenerated = true;
            // Holds the saved head number across NewDetails when an online document step fails.
            long lngHeadNumber = 0;
            try
            {
                // Moving focus away from the control being edited lets its leave and validation
                // events run before the fields below are read.
                txtTransNumber.Focus();
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;

                // The year comes from the session, not from a loaded record, so a record found
                // from another year is saved with the current year number.
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);

                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                boHead.CustomerName = BLCommon.UnboxString(txtCustName.Text, 250);
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);

                boHead.TransactionRemarks = BLCommon.UnboxString(txtTransRemarks.Text, 250);

                boHead.TransDescription = BLCommon.UnboxString(txtDescription.Text, 250);

                boHead.LedgerNumber = BLCommon.UnboxInteger(txtDebtor.Tag);
                boHead.LedgerCode = BLCommon.UnboxString(txtDebtor.Text, 250);
                // LedgerName takes the same customer name text as CustomerName.
                boHead.LedgerName = BLCommon.UnboxString(txtCustName.Text, 250);

                boHead.CustomerAddress = BLCommon.UnboxString(txtCustAddress.Text, 250);
                boHead.CustomerPlace = BLCommon.UnboxString(txtCustPlace.Text, 250);
                boHead.CustomerPhone = BLCommon.UnboxString(txtCustPhone.Text, 250);
                boHead.CustomerPost = BLCommon.UnboxString(txtCustPost.Text, 150);
                boHead.CustomerPINCode = BLCommon.UnboxInteger(txtPINCustomer.Text);
                boHead.CustomerEmail = BLCommon.UnboxString(txtCustEmail.Text, 150);
               
                boHead.GSTNumber = BLCommon.UnboxString(txtGSTNumber.Text, 250);
                boHead.StateNumber = BLCommon.UnboxInteger(cboState.SelectedValue);
                boHead.AccountType = BLCommon.UnboxByte(cboAccType.SelectedValue);
                boHead.PriceTypeNumber = BLCommon.UnboxInteger(cboPriceType.SelectedValue);

                boHead.DocumentNumber = txtDocNumber.Text;
                boHead.DocumentDate = BLCommon.UnboxDateString(mskDocDate.Text);
                boHead.VehicleRegNumber = BLCommon.UnboxString(txtVehNumber.Text, 50);
                boHead.VehicleTypeNumber = BLCommon.UnboxByte(cboVehicleType.SelectedValue);
                boHead.TransportMode = BLCommon.UnboxByte(cboModeTransport.SelectedValue);

                boHead.DeliveryAddress = BLCommon.UnboxString(txtDelvAddress.Text, 250);
                boHead.DeliveryPlace = BLCommon.UnboxString(txtDelvPlace.Text, 250);
                boHead.DeliveryName = BLCommon.UnboxString(txtDelvName.Text, 250);
                boHead.DeliveryPost = BLCommon.UnboxString(txtDelvPost.Text, 250);
                boHead.DeliveryPINCode = BLCommon.UnboxInteger(txtPINDelvery.Text);
                boHead.DeliveryDistance = BLCommon.UnboxInteger(txtKMDistance.Text);

                boHead.TransporterName = BLCommon.UnboxString(txtShipperName.Text, 100);
                boHead.TransporterCode = BLCommon.UnboxString(txtShipperCode.Text, 100);
                boHead.TransportDocNumber = BLCommon.UnboxString(txtTranspDocNo.Text, 100);
                boHead.TransportDocDate = BLCommon.UnboxString(txtTranspDocDate.Text, 100);
                boHead.DeliveryTerms = BLCommon.UnboxString(txtDelvTerms.Text, 250);
                boHead.SalesmanNumber = BLCommon.UnboxLongInt(lupSalesman.NumberColumn);
                boHead.AgentNumber = BLCommon.UnboxLongInt(lupAgentName.NumberColumn);
                boHead.CostCentreNumber = BLCommon.UnboxInteger(cboCostCentre.SelectedValue);
                boHead.StockPointNumber = BLCommon.UnboxInteger(cboStockPoint.SelectedValue);
                // Reads back the member number that PopulateDetails stores as a string in the Tag.
                boHead.MemberNumber = BLCommon.UnboxInteger(txtMemCode.Tag);
                boHead.IncentiveRate = BLCommon.UnboxDouble(txtIncRate.Text);
                boHead.IncentiveAmount = BLCommon.UnboxDouble(txtIncAmount.Text);
                boHead.CommissionRate = BLCommon.UnboxDouble(txtComRate.Text);
                boHead.CommissionAmount = BLCommon.UnboxDouble(txtComAmount.Text);
                boHead.InvoiceExpense = BLCommon.UnboxDouble(txtExpenses.Text);
                boHead.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
                boHead.DiscountRate = BLCommon.UnboxDouble(txtDiscRate.Text);
                boHead.DiscountAmount = BLCommon.UnboxDouble(txtDiscAmount.Text);
                boHead.SpecialDiscRate = BLCommon.UnboxDouble(txtSpDiscRate.Text);
                boHead.SpecialDiscAmount = BLCommon.UnboxDouble(txtSpDiscAmount.Text);
                boHead.RoundOffAmount = BLCommon.UnboxDouble(txtRoundOff.Text);
                boHead.AdvanceAmount = BLCommon.UnboxDouble(txtAdvance.Text);
                boHead.TenderCash = BLCommon.UnboxDouble(txtCashReceived.Text);
                boHead.BalanceCash = BLCommon.UnboxDouble(txtCashBalance.Text);
                boHead.CounterCreated = BOGlobal.MachineName;
                boHead.UserNumberCreated = BOGlobal.UserNumber;
                // The line lists of the form go to boHead as the item and service lines to save;
                // PopulateDetails fills them index by index alongside the grid rows.
                boHead.TransDetails = lboDetails;
                boHead.TransServices = lboServices;
                boHead.CashTender.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                boHead.CashTender.LedgerNumber = BLCommon.UnboxInteger(txtDebtor.Tag);
                // The payment's invoice number is the series text, a space and the number, e.g.
                // series "SI" with number 25 gives "SI 25".
                boHead.FinPayment.InvoiceNumber = cboSeries.Text + " " + txtTransNumber.Text;
                boHead.FinPayment.CustomerName = txtCustName.Text.Trim();

                Cursor.Current = Cursors.WaitCursor;
                // When this first check fails, nothing is saved and the form keeps its values.
                if (SavePrimaryValidation())
                {
                    if (blHead.SaveDetails(boHead))
                    {
                        // The record is now stored, so it no longer counts as edited;
                        // blnPrintInvoice stays true only for the steps after the save and the
                        // finally block sets it back to false.
                        blnEdited = false;
                        blnPrintInvoice = true;
                        // The e-invoice branch wins: when it applies, the e-way bill branch is not
                        // tried, and with no GST number neither document is generated.
                        if (boHead.TransIRNOnline && BOServerOnline.EnableIRNOnline)
                        {
                            if (!string.IsNullOrEmpty(boHead.GSTNumber))
                            {
                                blEInvoiceGenerated = GenerateEInvoice();
                                if (!blEInvoiceGenerated)
                                {
                                    // The record is already saved, so a failed generation reloads
                                    // it instead of discarding it; the number is kept in a local
                                    // so the reload uses the saved record's number whatever
                                    // NewDetails does to boHead. The return skips mapping,
                                    // printing and the message send.
                                    lngHeadNumber = boHead.TransHeadNumber;
                                    NewDetails();
                                    FindDetails(lngHeadNumber);
                                    return;
                                }
                            }
                        }
                        else if (boHead.TransEWBOnline && BOServerOnline.EnableEWBOnline)
                        {
                            blEwayBillGenerated = GenerateEWayBill();
                            if (!blEwayBillGenerated)
                            {
                                // Same reload-and-return path as for a failed e-invoice.
                                lngHeadNumber = boHead.TransHeadNumber;
                                NewDetails();
                                FindDetails(lngHeadNumber);
                                return;
                            }
                        }
                        // Only sales returns open the voucher mapping, and it opens before any
                        // printing.
                        if (boHead.TransTypeNumber == (int)eTransTypes.SalesReturn)
                        {
                            ShowVoucherMapping();
                        }
                        // bytTransPrintMode: 0 means ask the user, 1
                        // means print, and 2 means do not print. NeverPrintAndAsk is tested
                        // second, so it wins when both settings are 1.
                        if (boPrintSetting.PrintWithoutAsk == 1)
                        {
                            bytTransPrintMode = 1;
                        }
                        if (boPrintSetting.NeverPrintAndAsk == 1)
                        {
                            bytTransPrintMode = 2;
                        }
                        if (bytTransPrintMode == 0)
                        {
                            // Asked only when neither setting decided; Yes is the default button.
                            if (MessageBox.Show("Print the invoice?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                bytTransPrintMode = 1;
                            }
                        }
                        if (bytTransPrintMode == 1)
                        {
                            // Preview is decided only when printing goes ahead, e.g.
                            // PrintWithoutAsk 1 and PrintShowPreview 1 give a preview with no
                            // question asked.
                            if (boPrintSetting.PrintShowPreview == 1)
                            {
                                blnPreview = true;
                            }
                            PrintDetails(blnPreview);
                        }
                        // Runs whatever the print choice was, but only when the save succeeded and
                        // no online document step failed.
                        SendWhatsAppMessage_API();
                        // Clears the form for the next entry.
                        NewDetails();
                    }
                    else
                    {
                        // The business layer's error is copied to the form's objErr and shown; the
                        // entered values stay for correction.
                        objErr = blHead.objErr;
                        MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception ends up here; the finally block still restores the cursor and the
                // print flag.
                MessageBox.Show(exp.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                blnPrintInvoice = false;
            }
        }

        #endregion

        #region void FindDetails()

        /// <summary>
        /// Opens the transaction search for this form's kind of document and loads the one picked.
        /// </summary>
        public void SearchDetails()
        {
            // Zero means nothing was picked in the search dialog.
            long lngKeyNumber = 0;
            TransTools.UIL.frmSearchTransaction frmSearch;

            try
            {
                // The search form receives boHead and uses blHead.SearchDetails through the
                // delegate to list transactions.
                frmSearch = new TransTools.UIL.frmSearchTransaction(boHead);
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                // The dialog's chosen head number is read after it closes and before it is
                // disposed.
                lngKeyNumber = Convert.ToInt64(frmSearch.lngHeadNumber);
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                if (lngKeyNumber != 0)
                {
                    // Clear runs first because PopulateDetails appends grid rows instead of
                    // replacing them.
                    Clear();
                    FindDetails(lngKeyNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the transaction with the given head number into boHead through blHead, fills the
        /// form from it and its fetched item and service lines, opens the tab of the first kind of
        /// line present, checks cancelled or online invoice state, and warns about another year. If
        /// nothing is found it shows the error and sets boHead's head number to the next key; in
        /// every case the form ends up marked as not edited.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            bool blnFindResult = false;
            string strMessage = "";
            List<BOTransSalesGroupDetails> lboItemDetails = new List<BOTransSalesGroupDetails>();
            // This local list hides the form's lboServices field inside this method;
            // PopulateDetails, by contrast, fills the field.
            List<BOTransServiceDetails> lboServices = new List<BOTransServiceDetails>();
            try
            {
                
                Cursor.Current = Cursors.WaitCursor;
                boHead.TransHeadNumber = lngHeadNumber;
                blnFindResult = blHead.FindDetails(boHead);
                // Copied whether or not the find succeeded, so the else branch can read the error.
                objErr = blHead.objErr;
                if (blnFindResult)
                {
                    // A loaded record keeps its series; the combo is locked.
                    cboSeries.Enabled = false;
                    // Edit mode follows what blHead.FindDetails set on boHead, which later gates
                    // DeleteDetails and CancelDetails.
                    blnEditMode = boHead.EditMode;
                    boHead.PrivilegeValue = strPrivilegeValue;
                    // The series list holds smallint numbers; Mono's combo box selects only a value of that exact type.
                    cboSeries.SelectedValue = (short)boHead.SeriesNumber;
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = BLCommon.DateDataBoxing(boHead.TransactionDate);

                    // The label shows counter and user; its Tag also carries the entry time.
                    lblUser.Text = "Counter: " + boHead.CounterCreated + "\n" + "User: " + boHead.UserNameCreated;
                    lblUser.Tag = "Created Information" + "\n" + "Counter: " + boHead.CounterCreated + "\n" + "User: " + boHead.UserNameCreated + "\n" + "Time: " + boHead.EnteredDateTime;

                    // Items are fetched with the whole head, services with the type number and
                    // head number.
                    lboItemDetails = blItems.FindDetails(boHead);
                    lboServices = blService.FindDetails(boHead.TransTypeNumber, lngHeadNumber);
                    
                    // PopulateDetails reads the series from cboSeries, so the series has to be
                    // selected above before this call.
                    PopulateDetails(boHead, lboItemDetails, lboServices);
                   
                    // The item tab is preferred; the service tab opens only when there are no
                    // items, and each only when its page is present in the tab control.
                    if (lboItemDetails.Count != 0)
                    {
                        if (tabInvoice.TabPages.Contains(tabPageItem))
                        {
                            tabInvoice.SelectTab("tabPageItem");
                        }
                    }
                    else if (lboServices.Count != 0)
                    {
                        if (tabInvoice.TabPages.Contains(tabPageService))
                        {
                            tabInvoice.SelectTab("tabPageService");
                        }
                    }

                    // A zero amount sends the record to the cancel check; only a non-zero amount
                    // is checked for an online invoice, and only when GSP access is enabled.
                    if (boHead.TransactionAmount == 0)
                    {
                        CheckCancel();
                    }
                    else
                    {
                        if (BOServerOnline.EnableGSPOnline)
                        {
                            if (boHead.TransIRNOnline || boHead.TransIRNOnline)
                            {
                                CheckEInvoice();
                            }
                        }
                    }
                    // Only a message: the record stays loaded after it.
                    if (boHead.YearNumber != BOGlobal.YearNumber)
                    {
                        MessageBox.Show("Transaction is not within the financial year\nYou can not edit this transaction", "Find", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Falls back to a fixed text when the business layer gave no message.
                    strMessage = objErr.ErrorMessage;
                    if (string.IsNullOrEmpty(strMessage))
                    {
                        strMessage = "Search document not found";
                    }
                    // The title joins "Find" and the error name with no space, e.g. an ErrorName
                    // of "Error" gives "FindError".
                    MessageBox.Show(strMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a failed find, boHead's head number becomes the next key number from
                    // blHead instead of the one searched for.
                    boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // In finally so that loading, even a failed one, never leaves the form marked as
                // edited.
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the controls from the loaded head and pushes the line lists into both grids;
        /// series type, price type, GST presence, inter-state status and the KFC check are worked
        /// out first from the selected series and the head. Exceptions are shown here and not
        /// passed on, so FindDetails carries on with tab selection after a failure in this method.
        /// </summary>
        private void PopulateDetails(BOTransSalesGroupHead boLiveHead, List<BOTransSalesGroupDetails> lboLiveItems, List<BOTransServiceDetails> lboLiveServices)
        {
            int intAccGroup = 0;
            BLMstrSeries blSeries = new BLMstrSeries();
            try
            {
                // The series comes from the combo that FindDetails has just set, not from the
                // head.
                intAccGroup = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                TransSeriesType = blSeries.FindTypeDetails(intAccGroup);
                TransPriceType = BLCommon.UnboxByte(boLiveHead.PriceTypeNumber);
                TransGSTEntered = !string.IsNullOrEmpty(boLiveHead.GSTNumber);
                // Checked here before the state combo is filled and again after it, so the final
                // value follows the loaded state.
                TransInterState = CheckInterState();
                CheckKFCEnabled();

                // Both business objects get the same GSTIN rule for this series.
                blItems.TransOptions.GSTINRequired = blSeries.FindGSTINRequired(intAccGroup);
                blHead.TransOptions.GSTINRequired = blItems.TransOptions.GSTINRequired;

                cboAccType.SelectedValue = boLiveHead.AccountType;
                cboPriceType.SelectedValue = boLiveHead.PriceTypeNumber;
                cboCostCentre.SelectedValue = boLiveHead.CostCentreNumber;
                cboStockPoint.SelectedValue = boLiveHead.StockPointNumber;
                lupSalesman.NumberColumn = boLiveHead.SalesmanNumber;
                lupSalesman.CodeColumn = boLiveHead.SalesmanCode;
                lupSalesman.NameColumn = boLiveHead.SalesmanName;
                lupAgentName.NumberColumn = boLiveHead.AgentNumber;
                lupAgentName.CodeColumn = boLiveHead.AgentCode;
                lupAgentName.NameColumn = boLiveHead.AgentName;

                txtDebtor.Tag = boLiveHead.LedgerNumber;
                txtDebtor.Text = boLiveHead.LedgerCode;
                txtDebtor.TextAtFocus = boLiveHead.LedgerCode;
                txtCustName.Text = boLiveHead.CustomerName;
                txtCustAddress.Text = boLiveHead.CustomerAddress;
                txtCustPlace.Text = boLiveHead.CustomerPlace;
                txtCustPhone.Text = boLiveHead.CustomerPhone;
                // These three customer fields and the transporter fields further down are read
                // from the form's boHead, not from the boLiveHead parameter.
                txtCustPost.Text = boHead.CustomerPost;
                txtPINCustomer.Text = boHead.CustomerPINCode.ToString();
                txtCustEmail.Text = boHead.CustomerEmail;

                cboState.SelectedValue = (byte)boLiveHead.StateNumber;      // for Mono, which matches a combo value by type: state numbers are tinyint
                TransInterState = CheckInterState();
                
                txtGSTNumber.Text = boLiveHead.GSTNumber;

                txtTransRemarks.Text = boLiveHead.TransactionRemarks;
                txtDescription.Text = boLiveHead.TransDescription;

                txtDocNumber.Text = boLiveHead.DocumentNumber;
                mskDocDate.Text = BLCommon.DateDataBoxing(boLiveHead.DocumentDate);
                txtVehNumber.Text = boLiveHead.VehicleRegNumber;
                cboModeTransport.SelectedValue = boLiveHead.TransportMode;
                cboVehicleType.SelectedValue = boLiveHead.VehicleTypeNumber;

                txtDelvAddress.Text = boLiveHead.DeliveryAddress;
                txtDelvPlace.Text = boLiveHead.DeliveryPlace;
                txtDelvTerms.Text = boLiveHead.DeliveryTerms;
                txtDelvName.Text = boLiveHead.DeliveryName;
                txtDelvPost.Text = boLiveHead.DeliveryPost;
                txtPINDelvery.Text = boLiveHead.DeliveryPINCode.ToString();
                txtKMDistance.Text = boLiveHead.DeliveryDistance.ToString();

                txtShipperName.Text = boHead.TransporterName;
                txtShipperCode.Text = boHead.TransporterCode;
                txtTranspDocNo.Text = boHead.TransportDocNumber;
                txtTranspDocDate.Text = boHead.TransportDocDate;
                
                // Stored as a string; SaveDetails turns it back into an integer.
                txtMemCode.Tag = boLiveHead.MemberNumber.ToString();
                txtMemCode.Text = boLiveHead.MemberCode;

                // Each pass adds a grid row, puts the item at the same index of lboDetails and
                // redraws that row, so row i of the grid and entry i of the list stay paired. Rows
                // are appended, which is why SearchDetails calls Clear and SaveDetails calls
                // NewDetails before FindDetails.
                for (int intCount = 0; intCount < lboLiveItems.Count(); intCount++)
                {
                    egcItems.dgcMain.Rows.Add();
                    lboDetails[intCount] = lboLiveItems[intCount];
                    RefreshControl(intCount);
                }                
                // Totals are shown once after all rows are in.
                egcItems.ShowColumnTotal();

                for (int intCount = 0; intCount < lboLiveServices.Count(); intCount++)
                {
                    egcService.dgcMain.Rows.Add();
                    // Here lboServices is the form's field, since this method's list is the
                    // parameter lboLiveServices.
                    lboServices[intCount] = lboLiveServices[intCount];
                    RefreshControlService(intCount);
                    // The service grid is refreshed after every row; the item grid is not.
                    egcService.Refresh();
                }
                egcService.ShowColumnTotal();

                txtIncRate.Text = boLiveHead.IncentiveRate.ToString();
                txtIncAmount.Text = boLiveHead.IncentiveAmount.ToString();
                txtComRate.Text = boLiveHead.CommissionRate.ToString();
                txtComAmount.Text = boLiveHead.CommissionAmount.ToString();
                txtExpenses.Text = boLiveHead.InvoiceExpense.ToString();
                txtOtherCharges.Text = boLiveHead.OtherCharges.ToString();
                // Only the total amount goes through AmountFormat; the other amounts use plain
                // ToString.
                txtTransAmount.Text = BLCommon.AmountFormat(boLiveHead.TransactionAmount);
                txtDiscRate.Text = boLiveHead.DiscountRate.ToString();
                txtDiscAmount.Text = boLiveHead.DiscountAmount.ToString();
                txtSpDiscRate.Text = boLiveHead.SpecialDiscRate.ToString();
                txtSpDiscAmount.Text = boLiveHead.SpecialDiscAmount.ToString();
                txtRoundOff.Text = boLiveHead.RoundOffAmount.ToString();
                txtAdvance.Text = boLiveHead.AdvanceAmount.ToString();
                txtCashReceived.Text = boLiveHead.TenderCash.ToString();
                txtCashBalance.Text = boLiveHead.BalanceCash.ToString();
                // Carried to blItems, which holds its own special discount rate and debtor ledger.
                blItems.SpecialDiscRate = boLiveHead.SpecialDiscRate;
                blItems.LedgerNumberDebtor = boLiveHead.LedgerNumber;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "PopulateDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region void DeleteDetails()

        /// <summary>
        /// Deletes the loaded transaction after a delete privilege check and a repeated
        /// confirmation, then clears the form; a failure shows blHead's error and leaves the record
        /// on screen.
        /// </summary>
        public void DeleteDetails()
        {
            bool blnErrFlag = true;
            bool blnResult = false;
            try
            {
                // A failed check shows blHead's error and ends the method before anything else.
                blnResult = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Delete);
                if (blnResult)
                {
                    // Resets the counter so each delete starts its confirmations from zero.
                    boHead.DelConfirmation = 0;
                    // Only a loaded record (EditMode set by a find) can be deleted.
                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Each pass shows the text blHead.DeleteConfirmation returns for boHead, with
                    // No as the default button; a No leaves at once. Nothing else in this method
                    // changes DelConfirmation, so the loop ends only once that call has raised it
                    // to 2 or more.
                    while (boHead.DelConfirmation < 2)
                    {
                        if (MessageBox.Show(blHead.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    // After the loop the counter is at least 2, and only exactly 2 goes on to the
                    // delete.
                    if (boHead.DelConfirmation == 2)
                    {
                        // On success the form is cleared; on failure the record stays loaded and
                        // blHead's error is shown.
                        blnErrFlag = blHead.DeleteDetails(boHead);
                        if (blnErrFlag)
                        {
                            NewDetails();
                        }
                        else
                        {
                            MessageBox.Show(blHead.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region void CancelDetails()

        /// <summary>
        /// Cancels the loaded transaction with the same privilege check, loaded-record rule and
        /// repeated confirmation as DeleteDetails, using CancelConfirmation as the counter.
        /// </summary>
        public void CancelDetails()
        {
            bool blnResult = false;
            try
            {
                blnResult = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Cancel);
                if (blnResult)
                {
                    boHead.CancelConfirmation = 0;
                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to cancel", "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Each pass shows the text blHead.CancelConfirmation returns, with No as the
                    // default; a No leaves at once, and otherwise the loop ends only once the
                    // counter is 2 or more.
                    while (boHead.CancelConfirmation < 2)
                    {
                        if (MessageBox.Show(blHead.CancelConfirmation(boHead).ToString(), "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Only a counter of exactly 2 goes on to the cancel.
                    if (boHead.CancelConfirmation == 2)
                    {
                        // The current line lists go with the head, so the cancel works on the
                        // lines shown in the grids.
                        boHead.TransDetails = lboDetails;
                        boHead.TransServices = lboServices;
                        // On success the form is cleared; a false result leaves the record loaded
                        // with no message from this method.
                        if (blHead.CancelDetails(boHead))
                        {
                            NewDetails();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
