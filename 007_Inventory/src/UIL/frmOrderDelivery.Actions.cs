/*
 * Implements the toolbar actions of the order delivery form: save, find, search, browse, delete,
 * cancel, print and import. They all share one head object, boHead, through the business layer
 * blHead. SaveDetails copies the controls into boHead, saves it, posts accounts and may print.
 * FindDetails and ImportTransaction go the other way, reading a stored transaction and filling the
 * controls through PopulateDetails. Most actions first check a privilege against
 * boHead.PrivilegeValue and show blHead.objErr when it is refused. The flags blnEditMode,
 * blnEdited and blnPrintInvoice tell PrintDetails whether a document is loaded, unsaved or just
 * saved.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;
using Inventory.BLL;
using Inventory.BOL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using GeneralTools.BLL;

using ServiceInvoice.BOL;

using TransTools.BLL;
using TransTools.BOL;
using InvoiceDocument = Inventory.BOL.InvoiceDocument;

namespace Inventory.UIL
{
    public partial class frmOrderDelivery : Form, IWinChildTransBasic, IWinChildTransaction, IWinChildInventory, IWinChildTranBrowse
    {
        #region Define

        /// <summary>
        /// The head object shared by every action. Its EditMode tells Delete and Cancel whether a
        /// stored transaction is loaded, and its TransHeadNumber is the key the save, print and
        /// browse calls read. Save and Find overwrite it in place rather than replacing it.
        /// </summary>
        BOTransSalesGroupHead boHead = new BOTransSalesGroupHead();

        #endregion Define

        #region Action

        public void SaveDetails()
        {
            // Result of the account posting. A failure only warns the user, because the sale
            // itself is already saved by then.
            bool blnAccount = false;
            // Passed to PrintDetails as its preview flag, so it is true only when the print
            // settings ask for a preview.
            bool blnRePrintInvoice = false;
            // 0 means ask the user, 1 means print, 2 means never print, and 3 means show the
            // multiple-copy print dialog.
            byte bytPrintMode = 0;
            try
            {
                // PopulateDetails
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;

                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);

                boHead.CustomerName = BLCommon.UnboxString(txtCustName.Text, 250);
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                boHead.TransactionRemarks = BLCommon.UnboxString(txtTransRemarks.Text, 250);
                boHead.TransDescription = BLCommon.UnboxString(txtDescription.Text, 250);

                boHead.MemberNumber = BLCommon.UnboxInteger(txtMemCode.Tag);
                boHead.CustomerAddress = BLCommon.UnboxString(txtCustAddress.Text, 250);
                boHead.CustomerPlace = BLCommon.UnboxString(txtCustPlace.Text, 250);
                boHead.CustomerPhone = BLCommon.UnboxString(txtCustPhone.Text, 250);

                // The account type is fixed for this form and is not read from any control.
                boHead.AccountType = 3;
                // The time is stored as 12-hour text with AM/PM; for example, 14:30 becomes "02:30
                // PM". PopulateDetails writes it back only if it parses as a date.
                boHead.TransactionTime = dtpTransTime.Value.ToString("hh:mm tt");
                boHead.DocumentNumber = txtDocNumber.Text;
                boHead.DocumentDate = BLCommon.UnboxDateString(mskDocDate.Text);
                boHead.SalesmanNumber = BLCommon.UnboxLongInt(cboSalesman.SelectedValue);
                boHead.SalesmanName = BLCommon.UnboxString(cboSalesman.Text, 250);
                boHead.MemberNumber = BLCommon.UnboxInteger(txtMemCode.Tag);
                boHead.InvoiceExpense = BLCommon.UnboxDouble(txtExpenses.Text);
                boHead.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
                boHead.DiscountRate = BLCommon.UnboxDouble(txtDiscRate.Text);
                boHead.DiscountAmount = BLCommon.UnboxDouble(txtDiscAmount.Text);
                boHead.SpecialDiscRate = BLCommon.UnboxDouble(txtSpDiscRate.Text);
                boHead.SpecialDiscAmount = BLCommon.UnboxDouble(txtSpDiscAmount.Text);
                boHead.RoundOffAmount = BLCommon.UnboxDouble(txtRoundOff.Text);
                boHead.TenderCash = BLCommon.UnboxDouble(txtCashReceived.Text);
                boHead.BalanceCash = BLCommon.UnboxDouble(txtCashBalance.Text);
                boHead.CounterCreated = BOGlobal.MachineName;
                boHead.UserNumberCreated = BOGlobal.UserNumber;
                // The item and service lists go by reference, so the save sees the grid's current
                // rows.
                boHead.TransDetails = lboDetails;
                boHead.TransServices = lboServices;

                Cursor.Current = Cursors.WaitCursor;

                // Everything after this point runs only when the head saved; on failure the
                // business layer's error is shown and the form keeps its data.
                if (blHead.SaveDetails(boHead))
                {
                    // The record is cleared as unedited and marked as just saved before printing.
                    // PrintDetails refuses an edited invoice, and it refuses a new one unless
                    // blnPrintInvoice is set.
                    blnEdited = false;
                    blnPrintInvoice = true;

                    // Accounts are posted with the key filled in by the save, after the save has
                    // succeeded.
                    blnAccount = blHead.SaveAccountsOrderDelivery(boHead.TransHeadNumber, boHead.EditMode);
                    if (!blnAccount)
                    {
                        MessageBox.Show("Account posting error.\nPlease repost account to update ledgers?", "SaveAccounts", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // The three settings are tested in order and a later one overwrites an earlier
                    // one. For example, if PrintWithoutAsk=1 and NeverPrintAndAsk=1, the mode
                    // becomes 2 and nothing prints; if ShowPrintDialog is also 1, the mode ends as
                    // 3.
                    if (boPrintSetting.PrintWithoutAsk == 1)
                    {
                        bytPrintMode = 1;
                    }
                    if (boPrintSetting.NeverPrintAndAsk == 1)
                    {
                        bytPrintMode = 2;
                    }
                    if (boPrintSetting.ShowPrintDialog == 1)
                    {
                        bytPrintMode = 3;
                    }

                    // The question is asked only when no setting chose a mode. A No leaves the
                    // mode at 0, which still goes on to PrintDetails below.
                    if (bytPrintMode == 0 && MessageBox.Show("Print the invoice?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        bytPrintMode = 1;
                    }

                    // Every mode except 2 calls PrintDetails. Mode 3 reaches its dialog path
                    // because PrintDetails itself checks ShowPrintDialog.
                    if (bytPrintMode != 2)
                    {
                        if (boPrintSetting.PrintShowPreview == 1)
                        {
                            blnRePrintInvoice = true;
                        }

                        PrintDetails(blnRePrintInvoice);
                    }
                    // NewDetails runs only after printing, because PrintDetails reads the saved
                    // transaction from boHead.
                    NewDetails();
                }
                else
                {
                    objErr = blHead.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Cleared on every exit path, so the "just saved" permission to print lasts only
                // during this call.
                blnPrintInvoice = false;
            }
        }

        /// <summary>
        /// Opens the transaction search for this form's kind of document and loads the one picked.
        /// </summary>
        public void SearchDetails()
        {
            long lngKeyNumber = 0;
            TransTools.UIL.frmSearchTransaction frmSearch;

            try
            {
                frmSearch = new TransTools.UIL.frmSearchTransaction(boHead);
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                // A zero head number means the dialog closed without a pick.
                lngKeyNumber = Convert.ToInt64(frmSearch.lngHeadNumber);
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                if (lngKeyNumber != 0)
                {
                    // The form is cleared before loading, so controls and lines from the previous
                    // document do not mix with the found one.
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
        /// Loads one transaction by head number into boHead, then fills the controls and grid. On
        /// failure it shows the error and moves boHead's key to the next free number. In both cases
        /// it ends with the form counted as unedited.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            bool blnFind = false;
            string strErrorMsg = "";
            List<BOTransSalesGroupDetails> boLiveItems = new List<BOTransSalesGroupDetails>();
            List<BOTransServiceDetails> boLiveServices = new List<BOTransServiceDetails>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                boHead.TransHeadNumber = lngHeadNumber;
                // FindDetails fills boHead in place and returns whether the record exists. objErr
                // is copied straight away, because the failure branch reads it.
                blnFind = blHead.FindDetails(boHead);
                objErr = blHead.objErr;

                if (blnFind)
                {
                    // The series is locked once a stored transaction is shown.
                    cboSeries.Enabled = false;
                    blnEditMode = boHead.EditMode;
                    boHead.PrivilegeValue = strPrivilegeValue;

                    cboSeries.SelectedValue = (short)boHead.SeriesNumber;      // for Mono, which matches a combo value by type: series numbers are smallint
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = BLCommon.DateDataBoxing(boHead.TransactionDate);
                    // The user label comes out as two lines, for example "Counter: POS1" and then
                    // "User: admin".
                    lblUser.Text = "Counter: " + boHead.CounterCreated + "\nUser: " + boHead.UserNameCreated;

                    // The items and services are read from the same head after the head itself,
                    // using the type and key that FindDetails placed in boHead.
                    boLiveItems = blItems.FindDetails(boHead);
                    boLiveServices = blService.FindDetails(boHead.TransTypeNumber, lngHeadNumber);

                    PopulateDetails(boHead, boLiveItems, boLiveServices);

                    // Only a zero-amount transaction is checked against the trash, where a
                    // cancelled document would be found.
                    if (boHead.TransactionAmount == 0)
                    {
                        CheckCancel();
                    }

                    // Here a transaction from another financial year gets a message only. This
                    // method does not lock the form against editing.
                    if (boHead.YearNumber != BOGlobal.YearNumber)
                    {
                        MessageBox.Show("Transaction is not within the financial year\nYou can not edit this transaction", "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    strErrorMsg = objErr.ErrorMessage;
                    if (string.IsNullOrEmpty(strErrorMsg))
                    {
                        // An empty error message from the business layer falls back to a generic
                        // not-found message.
                        strErrorMsg = "Search document not found";
                    }
                    MessageBox.Show(strErrorMsg, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Without this reset, boHead would keep the key that was just found to be
                    // missing.
                    boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Set in finally because filling the controls above can mark the form as edited;
                // after a load or a failed find the form counts as unchanged.
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies a head, its items and its tax settings into the form. It serves both FindDetails
        /// and ImportTransaction, so it must not depend on boHead being the head it shows. Errors
        /// are shown to the user and not thrown back to the caller.
        /// </summary>
        void PopulateDetails(BOTransSalesGroupHead boLiveHead, List<BOTransSalesGroupDetails> boLiveItems, List<BOTransServiceDetails> boLiveServices)
        {
            try
            {
                cboSalesman.SelectedValue = boLiveHead.SalesmanNumber;

                cboAreaCode.SelectedValue = boLiveHead.AreaCodeNumber;

                txtMemCode.Tag = boLiveHead.MemberNumber;
                txtMemCode.Text = boLiveHead.MemberCode;

                txtCustName.Text = boLiveHead.CustomerName;
                txtCustAddress.Text = boLiveHead.CustomerAddress;
                txtCustPlace.Text = boLiveHead.CustomerPlace;
                txtCustPhone.Text = boLiveHead.CustomerPhone;

                // Only the total goes through AmountFormat. The other amounts below use plain
                // ToString.
                txtTransAmount.Text = BLCommon.AmountFormat(boLiveHead.TransactionAmount);

                // A stored time that does not parse is skipped, which leaves the picker at its
                // current value.
                if (BLCommon.CheckIsDate(boLiveHead.TransactionTime))
                {
                    dtpTransTime.Text = boLiveHead.TransactionTime;
                }

                txtTransRemarks.Text = boLiveHead.TransactionRemarks;

                txtDescription.Text = boLiveHead.TransDescription;

                txtDocNumber.Text = boLiveHead.DocumentNumber;
                mskDocDate.Text = BLCommon.DateDataBoxing(boLiveHead.DocumentDate);

                txtMemCode.Tag = boLiveHead.MemberNumber.ToString();
                txtMemCode.Text = boLiveHead.MemberCode;

                txtExpenses.Text = boLiveHead.InvoiceExpense.ToString();
                txtOtherCharges.Text = boLiveHead.OtherCharges.ToString();

                txtDiscRate.Text = boLiveHead.DiscountRate.ToString();
                txtDiscAmount.Text = boLiveHead.DiscountAmount.ToString();

                txtSpDiscRate.Text = boLiveHead.SpecialDiscRate.ToString();
                txtSpDiscAmount.Text = boLiveHead.SpecialDiscAmount.ToString();

                txtRoundOff.Text = boLiveHead.RoundOffAmount.ToString();

                txtCashReceived.Text = boLiveHead.TenderCash.ToString();
                txtCashBalance.Text = boLiveHead.BalanceCash.ToString();

                // The special discount rate is handed to the item logic before any row is added,
                // so rows built below can use it.
                blItems.SpecialDiscRate = boLiveHead.SpecialDiscRate;

                // Each grid row is added before lboDetails[i] is set, and RefreshControl(i) then
                // shows row i. Column totals are computed once, after the last row.
                for (int i = 0; i < boLiveItems.Count(); i++)
                {
                    egcItems.dgcMain.Rows.Add();
                    lboDetails[i] = boLiveItems[i];
                    RefreshControl(i);
                }
                egcItems.ShowColumnTotal();

                BLMstrSeries blSeries = new BLMstrSeries();
                // Three flags are set in turn from the stored head: the series type, whether a GST
                // number was entered (true only for a non-empty number) and whether the sale is
                // interstate.
                TransSeriesType = blSeries.FindTypeDetails(boLiveHead.SeriesNumber);
                TransGSTEntered = string.IsNullOrEmpty(boLiveHead.GSTNumber) ? false : true;
                TransInterState = CheckInterState(boLiveHead.StateNumber);

                // Runs last, after the series type, GST and state flags above are set.
                CheckKFCEnabled();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "PopulateDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void DeleteDetails()
        {
            bool blnSuccess = true;
            bool blnPrivilege = false;

            try
            {
                // Delete needs its own privilege. A refusal shows the error text that
                // PrivilegeValidation left in blHead.objErr.
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Delete);

                if (blnPrivilege)
                {
                    // The confirmation counter is reset, so every delete starts the confirmation
                    // steps again from the first.
                    boHead.DelConfirmation = 0;

                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        // Each pass shows the next confirmation message from the business layer,
                        // and a No cancels. Nothing in this method changes DelConfirmation, so
                        // leaving the loop depends on the DeleteConfirmation call moving it to 2.
                        while (boHead.DelConfirmation < 2)
                        {
                            if (MessageBox.Show(blHead.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        if (boHead.DelConfirmation == 2)
                        {
                            blnSuccess = blHead.DeleteDetails(boHead);
                            if (blnSuccess)
                            {
                                // After a successful delete the form is reset to a new entry.
                                NewDetails();
                            }
                            else
                            {
                                MessageBox.Show(blHead.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancels the loaded transaction through the same confirmation-counter loop as
        /// DeleteDetails. Before the call it hands over the current item and service lists, so the
        /// business layer can act on those lines. A failed cancel leaves the form as it is.
        /// </summary>
        public void CancelDetails()
        {
            bool blnPrivilege = false;

            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Cancel);

                if (blnPrivilege)
                {
                    boHead.CancelConfirmation = 0;

                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to cancel", "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        while (boHead.CancelConfirmation < 2)
                        {
                            if (MessageBox.Show(blHead.CancelConfirmation(boHead).ToString(), "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                        }

                        if (boHead.CancelConfirmation == 2)
                        {
                            // The lists are attached again here, because boHead may have been
                            // loaded by FindDetails without going through SaveDetails.
                            boHead.TransDetails = lboDetails;
                            boHead.TransServices = lboServices;
                            if (blHead.CancelDetails(boHead))
                            {
                                NewDetails();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves to the next or previous transaction, as blnNext chooses, starting from boHead's
        /// current key. It needs the View privilege.
        /// </summary>
        public void BrowseDetails(bool blnNext)
        {
            long lngNumber = 0;
            bool blnPrivilege = false;

            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);

                if (blnPrivilege)
                {
                    lngNumber = blHead.BrowseNextNumber(boHead, blnNext);
                    // A result of 0 or less means no neighbouring document, so the current one
                    // stays on screen.
                    if (lngNumber > 0)
                    {
                        Clear();
                        FindDetails(lngNumber);
                    }
                    else
                    {
                        lngNumber = 0;
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the current invoice. It needs the Print privilege and a saved state: either a
        /// loaded transaction, or one just saved by SaveDetails. Printer, mode and design come
        /// either from the multiple-copy dialog or from the stored print settings.
        /// </summary>
        public void PrintDetails(bool blnPView)
        {
            bool blnPrivilege = false;
            bool blnPrintApproved = false;
            string strFilePath = "";
            BOPrintJoints boJoints = new BOPrintJoints();
            InvoiceDocument boDocument = new InvoiceDocument();
            BOConfigOptionsPrinting boPrint = new BOConfigOptionsPrinting();
            BLPrintInvoice blPrint = new BLPrintInvoice();
            BOConfigMultiplePrintDesign boMultiple = new BOConfigMultiplePrintDesign();

            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Print);
                if (blnPrivilege)
                {
                    if (blnEdited)
                    {
                        MessageBox.Show("Please save the invoice before print", "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (!blnEditMode && !blnPrintInvoice)
                    {
                        MessageBox.Show("Please select an invoice to print", "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The mode and report file from the settings are used only on the path without
                    // the dialog.
                    var bytPrintMode = boPrintSetting.PrintingMode;

                    strFilePath = boPrintSetting.PrintFileName;
                    // An empty report file name in the settings falls back to the report name on
                    // the head.
                    if (string.IsNullOrEmpty(strFilePath))
                    {
                        strFilePath = boHead.PrintReportName;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // These joins are set before FindInvoiceDetails, so the invoice data includes
                    // the item ledger and the salesman.
                    boJoints.ItemLedger = true;
                    boJoints.HeadSalesman = true;
                    blPrint.JoinTables = boJoints;
                    boDocument = blPrint.FindInvoiceDetails(boHead);

                    Cursor.Current = Cursors.Default;

                    objErr = blPrint.objErr;

                    // Printing goes ahead only when the invoice lookup reported error number 0.
                    if (objErr.ErrorNumber == 0)
                    {
                        boDocument.TransTypeNumber = boHead.TransTypeNumber;
                        // Report files are looked up from the application's startup folder.
                        boDocument.ReportFilePath = Application.StartupPath;
                        boDocument.ShowPreview = blnPView;

                        if (boPrintSetting.ShowPrintDialog == 1)
                        {
                            boMultiple.TransTypeNumber = boHead.TransTypeNumber;

                            blnPrintApproved = Inventory.EAL.EAPrintInvoice.ShowMultiplePrintDesign(boMultiple);

                            // Closing the dialog without approving ends printing with nothing
                            // printed.
                            if (blnPrintApproved)
                            {
                                // The member copy and the dealer copy reuse the same document
                                // object, and each one overwrites the printer, mode, design and
                                // paper fields before printing. If both are chosen, the member
                                // copy prints first and then the dealer copy.
                                if (boMultiple.PrintMemberCopy)
                                {
                                    boDocument.PrinterName = boMultiple.PrintOptionMember.PrinterName;
                                    boDocument.Header.PrintMode = boMultiple.PrintOptionMember.PrintModeNumber;
                                    boDocument.TransInfo.PrintReportName = boMultiple.PrintOptionMember.PrintDesignName;

                                    boDocument.DynamicPaperSize = boMultiple.PrintOptionMember.DynamicPaperSize;
                                    // The configured paper height goes into DefaultPaperSize, with
                                    // any fraction cut off by the int cast.
                                    boDocument.DefaultPaperSize = (int)boMultiple.PrintOptionMember.DynamicPaperHight;
                                    boDocument.DynamicHeightItem = boMultiple.PrintOptionMember.DynamicItemHeight;
                                    boDocument.DynamicHeightTax = boMultiple.PrintOptionMember.DynamicTaxHeight;
                                    
                                    Cursor.Current = Cursors.WaitCursor;

                                    Inventory.EAL.EAPrintInvoice.PrintWinInvoice(boDocument);
                                }

                                if (boMultiple.PrintDealerCopy)
                                {
                                    boDocument.PrinterName = boMultiple.PrintOptionDealer.PrinterName;
                                    boDocument.Header.PrintMode = boMultiple.PrintOptionDealer.PrintModeNumber;
                                    boDocument.TransInfo.PrintReportName = boMultiple.PrintOptionDealer.PrintDesignName;

                                    boDocument.DynamicPaperSize = boMultiple.PrintOptionDealer.DynamicPaperSize;
                                    boDocument.DefaultPaperSize = (int)boMultiple.PrintOptionDealer.DynamicPaperHight;
                                    boDocument.DynamicHeightItem = boMultiple.PrintOptionDealer.DynamicItemHeight;
                                    boDocument.DynamicHeightTax = boMultiple.PrintOptionDealer.DynamicTaxHeight;

                                    Cursor.Current = Cursors.WaitCursor;

                                    Inventory.EAL.EAPrintInvoice.PrintWinInvoice(boDocument);
                                }

                                // The text message is sent after the chosen copies have printed.
                                if (boMultiple.SendTextMessage)
                                {
                                    SendTextMessage(false);
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Without the dialog, the document keeps the printer set by the
                            // invoice lookup and takes only the mode and report file from the
                            // settings.
                            boDocument.Header.PrintMode = bytPrintMode;
                            boDocument.TransInfo.PrintReportName = strFilePath;

                            Cursor.Current = Cursors.WaitCursor;

                            Inventory.EAL.EAPrintInvoice.PrintWinInvoice(boDocument);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets the user pick another transaction to bring into this form. The listing dialog is
        /// set up with the default series, the configured default import type and the series table.
        /// The chosen type and head are then passed to ImportTransaction.
        /// </summary>
        public void ImportDetails()
        {
            int intTypeNumber = 0;
            long lngHeadNumber = 0;
            bool blnPrivilege = false;
            frmImportTransaction frmListTrans = new frmImportTransaction();
            List<BOTransSalesGroupDetails> boLiveItems = new List<BOTransSalesGroupDetails>();
            List<BOTransServiceDetails> boLiveServices = new List<BOTransServiceDetails>();

            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);

                if (blnPrivilege)
                {
                    // The listing comes from a separate inventory head object, not from blHead.
                    frmListTrans.dlgListTrans = new ImportTransListing(new BLTransInventoryHead().ImportDetails);
                    frmListTrans.intSeriesDefault = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                    frmListTrans.intTransTypeNumber = boOption.DefaultImport;
                    frmListTrans.dtSeries = (DataTable)cboSeries.DataSource;

                    frmListTrans.ShowDialog();

                    lngHeadNumber = frmListTrans.lngHeadNumber;
                    intTypeNumber = frmListTrans.intTransTypeNumber;
                    var intServerNumber = frmListTrans.intServerNumber;
                    frmListTrans.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                    // A zero head number means the dialog was closed without picking anything.
                    if (lngHeadNumber != 0)
                    {
                        ImportTransaction(intTypeNumber, lngHeadNumber);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ImportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a source transaction's head, items and services into the form as a new document.
        /// It records the source on boHead, so the save and the duplicate check can see where it
        /// came from.
        /// </summary>
        public void ImportTransaction(int intTypeNumber, long lngHeadNumber)
        {
            bool blnImported = false;
            bool blnPrivilege = false;
            frmImportTransaction frmListTrans = new frmImportTransaction();
            List<BOTransSalesGroupDetails> boLiveItems = new List<BOTransSalesGroupDetails>();
            List<BOTransServiceDetails> boLiveServices = new List<BOTransServiceDetails>();

            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);

                if (blnPrivilege)
                {
                    if (lngHeadNumber != 0)
                    {
                        // The grid and the item list are emptied first, so the imported lines
                        // replace the current ones instead of being added to them.
                        egcItems.ClearRows();

                        lboDetails.Clear();

                        // The source type and head are stored on boHead. CheckTransactionImported
                        // below reads them from there.
                        boHead.TransTypeImport = intTypeNumber;
                        boHead.TransHeadImport = lngHeadNumber;

                        var boLiveHead = blHead.FindDetails(intTypeNumber, lngHeadNumber);

                        boLiveItems = blItems.FindDetails(intTypeNumber, lngHeadNumber);
                        boLiveServices = blService.FindDetails(intTypeNumber, lngHeadNumber);

                        PopulateDetails(boLiveHead, boLiveItems, boLiveServices);

                        // The source's own number and date become this document's reference, and
                        // the number is locked against editing.
                        txtDocNumber.Text = boLiveHead.TransactionNumber.ToString();
                        mskDocDate.Text = BLCommon.DateDataBoxing(boLiveHead.TransactionDate);
                        txtDocNumber.ReadOnly = true;

                        blnImported = blHead.CheckTransactionImported(boHead);
                        // An earlier import only brings a warning here; the loaded data stays in
                        // the form.
                        if (blnImported)
                        {
                            MessageBox.Show("This transaction already imported", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ImportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the cancelled stamp when the trash holds a record for this transaction's type and
        /// head. It is called only for zero-amount transactions.
        /// </summary>
        void CheckCancel()
        {
            BOTransactionTrash boTrash = new BOTransactionTrash();
            try
            {
                boTrash.TrashTypeNumber = 1;
                boTrash.TransTypeNumber = boHead.TransTypeNumber;
                boTrash.TransHeadNumber = boHead.TransHeadNumber;
                BLTransactionTrash blTrash = new BLTransactionTrash();
                // FindDetails fills boTrash in place. A non-zero TrashTransNumber afterwards means
                // a matching trash record exists.
                blTrash.FindDetails(boTrash);

                if (boTrash.TrashTransNumber != 0)
                {
                    frmCancel = new frmCancelledStamp();
                    frmCancel.Show();
                    // Focus goes back to the date field after the stamp window opens.
                    mskTransDate.Focus();
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when the transaction's state differs from the configured state. For
        /// example, with a configured state of 32, a state of 33 gives true, while 32 or 0 give
        /// false. If an exception occurs, the error is shown and the result is true.
        /// </summary>
        bool CheckInterState(int intTransState)
        {
            int intStateNumber = 0;
            bool blnInterState = false;
            try
            {
                intStateNumber = intTransState;//get the transaction's state

                // A transaction saved with no state (0) is taken as in the configured state, as
                // order conversion takes it.
                if (intStateNumber != 0 && BOGlobal.StateNumber != intStateNumber)
                {
                    blnInterState = true;
                }
                return blnInterState;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "CheckInterState", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }

        #endregion Action

    }
}
