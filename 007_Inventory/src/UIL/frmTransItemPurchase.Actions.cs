/*
 * Carries out the toolbar actions of the item purchase transaction form: save, search, browse,
 * find, delete, cancel, print, import and bar code printing, plus a shortcut help tooltip. The
 * actions share the header object boHead, which SaveDetails fills from the form's controls and
 * which blHead fills when a document is found. Two flags steer the actions: blnEditMode marks a
 * saved document on screen, and blnEdited marks unsaved changes. Loading paths (search, browse,
 * find, import) end in PopulateDetails, while a successful save, delete or cancel ends in
 * NewDetails to reset the form. Business-layer failures come back through objErr, and each action
 * catches its own exceptions and shows them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.UIL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using UserControls.UIL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;
using Microsoft.Reporting.WinForms;
using static BasicTools.BLL.BLCommon;
using InvoiceDocument = Inventory.BOL.InvoiceDocument;
using BLPrintInvoice = Inventory.BLL.BLPrintInvoice;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region Main Function

        /// <summary>
        /// Copies every control into boHead, rejects duplicate serial numbers, saves through
        /// blHead, then runs the post-save steps for the document type: item master updates for
        /// purchases, transfers inward and goods receive notes, optional printing for transfers
        /// outward, and voucher mapping for purchase returns. The form is reset only when the save
        /// succeeds; on failure the entered data stays on screen.
        /// </summary>
        public void SaveDetails()
        {
            // Print mode values used below: 0 means ask the user, 1 means print, 2 means never
            // print.
            bool blnShowPreview = false;
            byte bytTransPrintMode = 0;
            try
            {
                // Moving focus to the transaction number lets the control being edited run its
                // leave and validation handlers before its text is read below.
                txtTransNumber.Focus();

                //Read data into class members
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;
                boHead.EnteredDateTime = DateTime.Now.ToString();
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = UnboxInteger(cboSeries.SelectedValue);
                // The Unbox helpers turn control text or combo values into typed values before
                // they are stored on boHead.
                boHead.TransactionNumber = (long)UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = (string)UnboxDateString(mskTransDate.Text);
                boHead.CustomerName = UnboxString(txtCustName.Text, 250);
                boHead.TransactionAmount = (double)UnboxDouble(txtTransAmount.Text);
                boHead.TransactionRemarks = UnboxString(txtTransRemarks.Text, 250);
                boHead.TransDescription = UnboxString(txtDescription.Text, 250);


                //Ledger Tag holds ledger number
                boHead.LedgerNumber = (long)UnboxInteger(txtDebtor.Tag);
                boHead.CustomerAddress = UnboxString(txtCustAddress.Text, 250);
                boHead.CustomerPlace = UnboxString(txtCustPlace.Text, 250);
                boHead.CustomerPhone = UnboxString(txtCustPhone.Text, 250);
                boHead.CustomerPost = UnboxString(txtCustPost.Text, 250);
                boHead.CustomerPINCode = UnboxInteger(txtPINCustomer.Text);
                boHead.GSTNumber = UnboxString(txtGSTNumber.Text, 250);
                boHead.StateNumber = UnboxInteger(cboState.SelectedValue);
                boHead.AccountType = UnboxByte(cboAccType.SelectedValue);
                boHead.PriceTypeNumber = UnboxInteger(cboPriceType.SelectedValue);
                boHead.DocumentNumber = UnboxString(txtDocNumber.Text, 250);
                boHead.DocumentDate = (string)UnboxDateString(mskDocDate.Text);
                boHead.DocumentAmount = UnboxDouble(txtDocAmount.Text);
                boHead.InvoiceTCSAmount = UnboxDouble(txtTCSAmount.Text);
                boHead.IncentiveAmount = UnboxDouble(txtIncAmount.Text);
                boHead.InvoiceKFCAmount = UnboxDouble(txtKFCAmount.Text);
                boHead.CommissionAmount = UnboxDouble(txtComAmount.Text);
                boHead.InvoiceExpense = UnboxDouble(txtExpenses.Text);
                boHead.OtherCharges = UnboxDouble(txtOtherCharges.Text);
                boHead.DiscountRate = UnboxDouble(txtDiscRate.Text);
                boHead.DiscountAmount = UnboxDouble(txtDiscAmount.Text);
                boHead.SpecialDiscRate = UnboxDouble(txtSpDiscRate.Text);
                boHead.SpecialDiscAmount = UnboxDouble(txtSpDiscAmount.Text);
                boHead.RoundOffAmount = UnboxDouble(txtRoundOff.Text);
                boHead.DeliveryDistance = UnboxInteger(txtKMDistance.Text);
                boHead.VehicleRegNumber = UnboxString(txtVehNumber.Text, 50);
                boHead.CounterCreated = BOGlobal.MachineName;
                boHead.UserNumberCreated = BOGlobal.UserNumber;

                // Cost centre and stock point come from the combo values, read as integers and
                // widened to long.
                boHead.CostCentreNumber = (long)UnboxInteger(cboCostCentre.SelectedValue);
                boHead.StockPointNumber = (long)UnboxInteger(cboStockPoint.SelectedValue);

                // The grid-backed item and service lists travel with the header so
                // blHead.SaveDetails gets the whole document in one object.
                boHead.TransDetails = lboDetails;
                boHead.TransServices = lboServices;

                Cursor.Current = Cursors.WaitCursor;

                // Pairwise check over the item rows when serial numbers are editable, skipping
                // rows whose ItemNumber is 0. Example: serials 1, 2, 2 on three real items give a
                // match at i=1, j=2, so the message shows and nothing is saved. The return still
                // runs the finally block, which restores the cursor.
                if (boHead.EditSerialNumber == true)
	            {
		            for (int i = 0;i < lboDetails.Count; i++) 
                    {
                        for (int j = i + 1; j < lboDetails.Count; j++)
			            {
				            if(lboDetails[i].ItemNumber != 0 && lboDetails[j].ItemNumber != 0 && lboDetails[i].SerialNumber == lboDetails[j].SerialNumber )
                            {
				                MessageBox.Show("Duplication in serial number found", "Save", MessageBoxButtons.OK,MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
	            }
                 
                // Nothing is sent to blHead unless SavePrimaryValidation passes; a failed check
                // returns without a further message from this method.
                if(SavePrimaryValidation())
                {
                    if (blHead.SaveDetails(boHead))
                    {
                        // Cleared right after a successful save so the PrintDetails call below
                        // does not stop at its unsaved-changes check.
                        blnEdited = false;
                        //Update item master parameters if selected
                        if(boHead.TransTypeNumber == (int)eTransTypes.Purchase || boHead.TransTypeNumber == (int)eTransTypes.TransferInward)
                            {
                            // The unit price option is overwritten with the item cost option, so
                            // unit price updates follow the cost setting whatever UpdateUnitPrice
                            // held before.
                            boOption.UpdateUnitPrice = boOption.UpdateItemCost;

                            // The user is asked only when at least one of the five master options
                            // is on; a No answer leaves the item master as it is.
                            if (boOption.UpdateSupplier || boOption.UpdateItemCost || boOption.UpdateUnitPrice || boOption.UpdateMRPrice || boOption.UpdateExpiryDate)
                            {
                                if (MessageBox.Show("Do you want to update item master", "Update Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // UpdateMaster is set on the header before
                                    // blHead.UpdateItemMaster is called with it.
                                    boHead.UpdateMaster = true;
                                    blHead.UpdateItemMaster(boHead, boOption);
                                }

                            }

                            // A Yes here calls ItemPriceUpdation(true) after any master update
                            // above.
                            if (boOption.UpdateSalesPrice)
                            {
                                if (MessageBox.Show("Do you want to update item sales price now?", "Update Sales Price", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    ItemPriceUpdation(true);
                                }
                            }
                        }
                        else if (boHead.TransTypeNumber == (int)eTransTypes.GoodsReceiveNote)
                        {
                            if (boOption.UpdateSalesPrice)
                            {
                                if (MessageBox.Show("Do you want to update item master?\n(MRP, Cost, Sales Price, Supplier)", "Update Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    boHead.UpdateMaster = true;
                                    blHead.UpdateItemMaster(boHead, boOption);
                                    blHead.UpdateItemSalesPrice_New(boHead, boOption);
                                }
                            }
                        }

                        if (boHead.TransTypeNumber == (int)eTransTypes.TransferOutward)
                        {
                            //Print options reading from boPrintSettinmg
                            if (boPrintSetting.PrintWithoutAsk == 1)
                            {
                                bytTransPrintMode = 1;
                            }

                            if (boPrintSetting.NeverPrintAndAsk == 1)
                            {
                                bytTransPrintMode = 2;
                            }

                            //Print question with suppressing 
                            if (bytTransPrintMode == 0)
                            {
                                if (MessageBox.Show("Print the document?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    bytTransPrintMode = 1;
                                }
                            }

                            //Return options reading from boPrintSetting
                            if (bytTransPrintMode == 1)
                            {
                                // Preview is used only when the print settings turn it on;
                                // otherwise blnShowPreview keeps its false start value.
                                if (boPrintSetting.PrintShowPreview == 1)
                                {
                                    blnShowPreview = true;
                                }

                                //Print the transaction document; the saved document counts as
                                //selected while it prints
                                bool blnPrevEditMode = blnEditMode;
                                // PrintDetails refuses to print when blnEditMode is false, as on a
                                // new document just saved. PrintDetails catches its own
                                // exceptions, so the restore on the next lines always runs.
                                blnEditMode = true;
                                PrintDetails(blnShowPreview);
                                blnEditMode = blnPrevEditMode;
                            }

                            
                        }

                        //Show Voucher Mapping effected IF GRN
                        if (boHead.TransTypeNumber == (int)eTransTypes.PurchaseReturn)
                        {
                            // Only a purchase return opens the voucher mapping after saving.
                            ShowVoucherMapping();
                        }


                        // Resets the form for the next entry once every post-save question and
                        // print has finished.
                        NewDetails();

                    }
                    else
                    {
                        // The business layer's error is copied to the form's objErr before it is
                        // shown.
                        objErr = blHead.objErr;
                        MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the cursor on every path, including the duplicate-serial return and any
                // exception.
                Cursor.Current = Cursors.Default;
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
                // The search form calls blHead.SearchDetails through this delegate to build its
                // list, with boHead passed in the constructor.
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                // The picked header number is read before the dialog is disposed. A zero key skips
                // loading and leaves the current document on screen.
                lngKeyNumber = Convert.ToInt64(frmSearch.lngHeadNumber);
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                if (lngKeyNumber != 0)
                {
                    // The form is cleared before loading so no values from the previous document
                    // remain in controls the new one leaves empty.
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
        /// Prints bar codes for the items of the saved document on screen.
        /// </summary>
        public void BarCodePrinting()
        {
            BOItemPriceUpdate boPriceUpdate = new BOItemPriceUpdate();
            try
            {
                // Bar codes are printed only for a document that has been saved or loaded; a new,
                // unsaved entry gets the message instead.
                if (blnEditMode)
                {
                    // Only the identifying fields of the header are passed to
                    // EAInventory.BarCodePrinting; the item rows are not handed over here.
                    boPriceUpdate.EditMode = blnEditMode;
                    boPriceUpdate.TransHeadNumber = boHead.TransHeadNumber;
                    boPriceUpdate.TransTypeNumber = boHead.TransTypeNumber;
                    boPriceUpdate.TransactionNumber = boHead.TransactionNumber;
                    boPriceUpdate.TransactionDate = boHead.TransactionDate;

                    EAInventory.BarCodePrinting(boPriceUpdate);
                }
                else
                {
                    MessageBox.Show("Please save or select a transaction", "PriceUpdation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BarCodePrinting", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads one document by its header number: blHead fills boHead, then items and services
        /// are fetched and handed to PopulateDetails. SearchDetails and BrowseDetails both call
        /// this after Clear.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            bool blnHeadFound = false;
            string strMessage = "";


            // These locals share their names with the form's item and service lists and hide them
            // inside this method. What is loaded here reaches the form only through
            // PopulateDetails, not by assignment to the fields.
            List<BOTransPurchGroupDetails> lboDetails = new List<BOTransPurchGroupDetails>();
            List<BOTransServiceDetails> lboServices = new List<BOTransServiceDetails>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The header number is the key that blHead.FindDetails uses to fill the rest of
                // boHead.
                boHead.TransHeadNumber = lngHeadNumber;

                blnHeadFound = blHead.FindDetails(boHead);
                objErr = blHead.objErr;

                if (blnHeadFound)
                {
                    // A loaded document keeps its series; the combo stays locked until something
                    // enables it again.
                    cboSeries.Enabled = false;

                    // Edit mode comes from the header as the lookup left it, and is what later
                    // gates printing and bar codes.
                    blnEditMode = boHead.EditMode;
                    // The form's privilege value is put back on the header so later privilege
                    // checks through boHead use it.
                    boHead.PrivilegeValue = strPrivilegeValue;
                    // The series list holds smallint numbers; Mono's combo box selects only a value of that exact type.
                    cboSeries.SelectedValue = (short)boHead.SeriesNumber;
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = DateDataBoxing(boHead.TransactionDate);
                    lblUser.Text = "Counter: " + boHead.CounterCreated
                                    + "\nUser: " + boHead.UserNameCreated;

                    //Find transaction details for Find transaction number
                    lboDetails = blItems.FindDetails(boHead);
                    // Services are fetched with the loaded header's type and the requested header
                    // number.
                    lboServices = blService.FindDetails(boHead.TransTypeNumber, lngHeadNumber);

                    PopulateDetails(boHead, lboDetails, lboServices);
                }
                else
                {
                    strMessage = objErr.ErrorMessage;

                    // When the business layer gives no message, a generic not-found text is shown
                    // instead.
                    if (string.IsNullOrEmpty(strMessage))
                    {
                        strMessage = "Search document not found";
                    }

                    // The caption joins "Find" with the error name, so an empty error name gives
                    // just "Find".
                    MessageBox.Show(strMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after PopulateDetails, and also after a failed lookup or an exception, so
                // the screen always starts out marked unedited.
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }


        }

        /// <summary>
        /// Deletes the loaded document after a privilege check and a run of confirmations, then
        /// resets the form on success.
        /// </summary>
        public void DeleteDetails()
        {
            bool blnSuccess = true;
            bool blnPrivilege = false;
            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Delete);
                if (blnPrivilege == true)
                {
                    //Delete Confirmation is read from boHead class
                    boHead.DelConfirmation = 0;

                    // Only a saved or loaded document can be deleted; a new entry returns with a
                    // message.
                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Each pass shows the text that blHead.DeleteConfirmation returns for boHead,
                    // and the loop continues while DelConfirmation stays below 2. The default
                    // button is No, so pressing Enter cancels, and any No answer returns without
                    // deleting.
                    while (boHead.DelConfirmation < 2)
                    {
                        if (MessageBox.Show(blHead.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Deletion runs only when the counter is exactly 2; a value past 2 leaves the
                    // loop without deleting.
                    if (boHead.DelConfirmation == 2)
                    {
                        blnSuccess = blHead.DeleteDetails(boHead);
                        if (blnSuccess)
                        {
                            NewDetails();
                        }
                        else
                        {
                            MessageBox.Show(blHead.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancels the loaded document after a privilege check and repeated confirmations,
        /// following the same steps as DeleteDetails.
        /// </summary>
        public void CancelDetails()
        {
            bool blnPrivilege = false;
            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Cancel);
                if (blnPrivilege == true)
                {
                    //Cancel Confirmation read from boHead
                    boHead.CancelConfirmation = 0;

                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to cancel", "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Each pass shows the text that blHead.CancelConfirmation returns, until
                    // CancelConfirmation reaches 2 or the user answers No.
                    while (boHead.CancelConfirmation < 2)
                    {
                        if (MessageBox.Show(blHead.CancelConfirmation(boHead).ToString(), "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            return;
                    }

                    if (boHead.CancelConfirmation == 2)
                    {
                        // When the cancel call returns false, no message is shown and the document
                        // stays on screen.
                        if (blHead.CancelDetails(boHead))
                        {
                            NewDetails();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves to the next or previous document, as chosen by blnNext, from the one in boHead.
        /// </summary>
        public void BrowseDetails(bool blnNext)
        {
            long lngFindHeadNumber = 0;
            bool blnSuccess = false;

            try
            {

                // The view privilege is checked before the unsaved-changes question, but its
                // result is acted on only after the user agrees to leave the changes.
                blnSuccess = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);
                if (blnEdited == true)
                {
                    if (MessageBox.Show("Are you sure to search another invoice?\n" +
                                        "Unsaved changes will be lost, continue?", "Search", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                if (blnSuccess)
                {

                    //Find transaction number
                    lngFindHeadNumber = blHead.BrowseNextNumber(boHead, blnNext);

                    // A number of zero or less means there is no document in that direction, and
                    // the same "first document" message appears for either direction.
                    if (lngFindHeadNumber > 0)
                    {
                        Clear();
                        FindDetails(lngFindHeadNumber);
                    }
                    else
                    {
                        lngFindHeadNumber = 0;
                        // The caption uses the error name from whichever call last set objErr.
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Browse Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the loaded document, choosing a DOS or Windows print path from the invoice
        /// header. The checks run in order: print privilege, then unsaved changes, then a selected
        /// document.
        /// </summary>
        public void PrintDetails(bool blnPView)
        {
            bool blnSuccess = false;
            InvoiceDocument boInvoicePrint = new InvoiceDocument();

            BLPrintInvoice blPrintInvoice = new BLPrintInvoice();

            try
            {
                blnSuccess = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Print);
                //Print without calling invoice printing form
                if (blnSuccess == true)
                {
                    if (blnEdited == true)
                    {
                        MessageBox.Show("Please save the invoice before print", "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (blnEditMode == false)
                    {
                        MessageBox.Show("Please select an invoice to print", "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // The form's print settings are handed to the print layer before the invoice
                    // is looked up, so the lookup can use them.
                    blPrintInvoice.boPrintSetting = boPrintSetting;

                    boInvoicePrint = blPrintInvoice.FindInvoiceDetails(boHead);

                    Cursor.Current = Cursors.Default;
                    objErr = blPrintInvoice.objErr;

                    // Printing goes ahead only when the lookup reports error number 0; any other
                    // value ends the method without a message.
                    if (objErr.ErrorNumber == 0)
                    {
                        boInvoicePrint.ShowPreview = blnPView;
                        // Report files are looked up relative to the program's startup folder.
                        boInvoicePrint.ReportFilePath = Application.StartupPath;

                        //Print using print report name in settings if not found in inventory option
                        if (string.IsNullOrEmpty(boInvoicePrint.TransInfo.PrintReportName))
                        {
                            boInvoicePrint.TransInfo.PrintReportName = boHead.PrintReportName;
                        }

                        //Print mode 1-Windows app, 2-DOS app
                        if (boInvoicePrint.Header.PrintMode == 2)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            EAPrintInvoice.PrintDOSInvoice(boInvoicePrint);

                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            EAPrintInvoice.PrintWinInvoice(boInvoicePrint);
                            
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception e)
            {
                // The cursor is reset here because the method has no finally block, and an
                // exception may come while the wait cursor is on.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(e.Message, "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports another transaction's header, items and services into this form, either from the
        /// local database or from a server, picked through the import dialog.
        /// </summary>
        public void ImportDetails()
        {
            int intTransType = 0, intServerNumber = 0;
            long lngHeadNumber = 0;
            bool blnSuccess = false;

            BOTransPurchaseGroupHead boFindHead = new BOTransPurchaseGroupHead();
            frmImportTransaction frmListTrans = new frmImportTransaction();

            List<BOTransPurchGroupDetails> lboImportDetails = new List<BOTransPurchGroupDetails>();
            List<BOTransServiceDetails> lboImportServices = new List<BOTransServiceDetails>();

            try
            {
                blnSuccess = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);

                if (blnSuccess)
                {
                    // The import dialog lists transactions through a new BLTransInventoryHead's
                    // ImportDetails. It starts on this form's current series and gets the same
                    // series table the combo uses.
                    frmListTrans.dlgListTrans = new ImportTransListing(new BLTransInventoryHead().ImportDetails);
                    frmListTrans.intSeriesDefault = UnboxInteger(cboSeries.SelectedValue);
                    frmListTrans.dtSeries = ((DataTable)cboSeries.DataSource);
                    frmListTrans.ShowDialog();

                    lngHeadNumber = frmListTrans.lngHeadNumber;
                    intTransType = frmListTrans.intTransTypeNumber;
                    intServerNumber = frmListTrans.intServerNumber;
                    frmListTrans.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                    // A zero header number means nothing was picked, and the form is left as it
                    // was.
                    if (lngHeadNumber != 0)
                    {
                        // Grid rows and their backing lists are cleared together so that neither
                        // keeps rows the other has dropped.
                        egcItems.ClearRows();
                        lboDetails.Clear();
                        egcService.ClearRows();
                        lboServices.Clear();

                        //From loacal database
                        if (intServerNumber == 0)
                        {
                            // The source type and header number are recorded on boHead before the
                            // sales-group import call, which reads boHead.TransTypeImport.
                            boHead.TransTypeImport = intTransType;
                            boHead.TransHeadImport = lngHeadNumber;

                            // Headers from the sales group go through the sales-group import; any
                            // other type is read with the plain lookup.
                            if(blHead.IsTransSalesGroup(intTransType))
                            {
                                boFindHead = blHead.ImportFromSalesGroup(0, boHead.TransTypeNumber, boHead.TransTypeImport, lngHeadNumber);
                            }
                            else
                            {
                                boFindHead = blHead.FindDetails(intTransType, lngHeadNumber);
                            }

                            // Item rows are chosen in priority order: textile batch summary if
                            // that import applies to this pair of types, then sales-group import,
                            // then the plain item lookup.
                            if(blItems.TextileBatchImporting(boHead.TransTypeNumber, intTransType))
                            {
                                lboImportDetails = blItems.ImportSummary(intTransType, lngHeadNumber);
                            }
                            else if(blHead.IsTransSalesGroup(intTransType))
                            {
                                lboImportDetails = blItems.ImportFromSalesGroup(0, boHead.TransTypeNumber, boHead.TransTypeImport, lngHeadNumber);
                            }
                            else
                            {
                                lboImportDetails = blItems.FindDetails(intTransType, lngHeadNumber);
                            }

                            // Services are read locally with the source type and header number,
                            // whatever path the header and items took.
                            lboImportServices = blService.FindDetails(intTransType, lngHeadNumber);

                            // The imported header fills the screen, but boHead itself is not
                            // replaced here, so its number and mode stay as they were before the
                            // import.
                            PopulateDetails(boFindHead, lboImportDetails, lboImportServices);
                        }
                        else
                        {
                            //From server
                            boFindHead = blHead.ImportDetails(intServerNumber, intTransType, lngHeadNumber);
                            // Server imports fetch header and items only, so the services list
                            // passed on stays empty.
                            lboImportDetails = blItems.ImportDetails(intServerNumber, intTransType, lngHeadNumber);

                            PopulateDetails(boFindHead, lboImportDetails, lboImportServices);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ImportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Helping Function
        /// <summary>
        /// Builds the keyboard shortcut list as newline-separated lines and shows it as a tooltip
        /// on the transaction number box.
        /// </summary>
        private void ShowHelpTooltip()
        {
            //Tooltip
            string strTool = "";

            try
            {
                strTool = "F3 - Change Focus";
                strTool += "\nF4 - Item Last Transactions";
                strTool += "\nF6 - Price Compare";
                strTool += "\nF8 - Item Lookup";
                strTool += "\nF9 - Save";
                strTool += "\nF10 - Create Item";
                strTool += "\nF11 - Barcode Printing";
                strTool += "\nShift + F4 - Item Summary";
                strTool += "\nShift + F6 - Price Updation";
                strTool += "\nRight click on item for item options";

                
                // ShowToolTipText is called on the text box with the list and the title
                // "Shortcuts".
                this.txtTransNumber.ShowToolTipText(strTool, "Shortcuts");
                             
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowHelpTooltip", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
