/*
 * Handles the sales entry form's menu actions: browsing to neighbouring invoices, printing, and
 * importing rows from another transaction. It also covers the cancelled stamps, an inter-state
 * check, a shortcut tooltip, WhatsApp messages and the item grid's edit events. The methods share
 * the form's state: boHead for the current invoice header, lboDetails as the item list kept
 * parallel to egcItems' rows, boPrintSetting for print options, and the blHead, blItems and
 * blService objects that load, validate and search data. The grid events keep lboDetails in step
 * with the grid. Rows added or removed add or drop list entries, CellBeginEdit saves the old text
 * and seeds lookups, CellValidating lets blItems accept or refuse the typed text, and CellEndEdit
 * stores the accepted value, recalculates totals and refreshes the item panels. Every method
 * catches its own exceptions and shows them in a message box instead of passing them to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using BasicTools.BOL;
using BasicTools.BLL;
using BasicTools.UIL;
using UserControls.BLL;
using UserControls.UIL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using InvoiceDocument = Inventory.BOL.InvoiceDocument;
using BLPrintInvoice = Inventory.BLL.BLPrintInvoice;
using BLGeneral = Inventory.BLL.BLGeneral;
namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region FormMenuEvents
        /// <summary>
        /// blHead.BrowseNextNumber picks the target number from the current boHead and the
        /// direction, where true means next and false means back; the form is cleared and refilled
        /// only when that number is positive.
        /// </summary>
        public void BrowseDetails(bool blnNext)                                                                                     // Move between transactions in series wise and date wise order in Next or Back
        {
            long lngNumber = 0;
            bool blnPrivilege;
            try
            {
                // The View privilege is checked before the unsaved-changes prompt, but its result
                // is only acted on after the prompt, so a user without the privilege is still
                // asked to discard changes before seeing the privilege error.
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);
                // blnEdited marks unsaved edits; answering No leaves the current invoice and its
                // edits exactly as they were.
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to search another invoice?\nUnsaved changes will be lost, continue?",
                        "Search", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (blnPrivilege == true)
                {
                    lngNumber = blHead.BrowseNextNumber(boHead, blnNext);                                                           // Browse next transaction
                    // A result of zero or less means no document lies in that direction; the
                    // current invoice stays on screen and only a message is shown.
                    if (lngNumber > 0)
                    {
                        // The controls are emptied before the found invoice is loaded into them,
                        // so the order of these two calls matters.
                        Clear();                                                                                                    // Clear all controls
                        FindDetails(lngNumber);                                                                                     // Find and display the transaction
                    }
                    else
                    {
                        lngNumber = 0;
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // When the privilege check fails, blHead.objErr holds the message and caption
                    // to show.
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Prints the invoice, or previews it when blnPView is true. The report design and printing
        /// mode start from boPrintSetting, may be replaced by the options dialog or the
        /// series/counter design lookup, and the invoice loaded by BLPrintInvoice is then handed to
        /// one of three EAPrintInvoice printers chosen by that mode.
        /// </summary>
        public void PrintDetails(bool blnPView)                                                                                    // Print the Invoice
        {
            bool blnSuccess = false, blnCheck = false, blnSetting = false;
            byte bytPrintMode = 0;
            string strReport = "";
            InvoiceDocument boInvoice = new InvoiceDocument();
            BLPrintInvoice blInvoice = new BLPrintInvoice();
            try
            {
                blnCheck = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Print);
                if (blnCheck == true)
                {
                    // Unsaved edits block printing.
                    if (blnEdited)
                    {
                        MessageBox.Show("Please save the invoice before print", "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Printing needs either an invoice opened for editing (blnEditMode) or the
                    // blnPrintInvoice flag, which is passed on below as FirstPrint.
                    if (!blnEditMode && blnPrintInvoice == false)
                    {
                        MessageBox.Show("Please select an invoice to print", "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    bytPrintMode = boPrintSetting.PrintingMode;                                                                 //Store original mode,if selected print mode needs to overwrite
                    strReport = boPrintSetting.PrintFileName;
                    // With no file name in the settings, the design comes from the transaction
                    // header by mode: 2 picks the DOS design, 3 the WIN design, any other value
                    // the report name. For example, mode 3 with an empty PrintFileName prints with
                    // boHead.WINPrintDesignName.
                    if (string.IsNullOrEmpty(strReport))
                    {
                        if (boPrintSetting.PrintingMode == 2)
                        {
                            strReport = boHead.DOSPrintDesignName;
                        }
                        else if (boPrintSetting.PrintingMode == 3)
                        {
                            strReport = boHead.WINPrintDesignName;
                        }
                        else
                        {
                            strReport = boHead.PrintReportName;
                        }
                    }
                    // The options dialog takes precedence over series or counter designs, and only
                    // one of these two branches runs. Both write into the shared boPrintSetting,
                    // so the series, type and counter values set here stay in it after this print.
                    if (boPrintSetting.ShowPrintDialog == 1)
                    {
                        boPrintSetting.SeriesNumber = boHead.SeriesNumber;                                                            // Pass the invoice series
                        boPrintSetting.TransTypeNumber = boHead.TransTypeNumber;
                        blnSetting = EAPrintInvoice.ShowPrintOptionDialog(boPrintSetting);                                               //Show print options form
                        // Cancelling the dialog prints nothing; on OK the mode and file chosen
                        // there replace the ones worked out above.
                        if (blnSetting)
                        {
                            bytPrintMode = boPrintSetting.PrintingMode;                                                             //Copy print selected mode
                            strReport = boPrintSetting.PrintFileName;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (boPrintSetting.PrintSeriesWise == 1 || boPrintSetting.PrintCounterWise == 1)
                    {
                        // Counter and series are blanked first so that only the options switched
                        // on for this print feed the design lookup, instead of values left in the
                        // shared settings by an earlier invoice.
                        boPrintSetting.CounterName = "";
                        boPrintSetting.SeriesNumber = 0;
                        if (boPrintSetting.PrintCounterWise == 1)                                                    // Check for Counter Wise print design
                        {
                            boPrintSetting.CounterName = boHead.CounterCreated;                                                     // Pass the Invoice Counter
                        }
                        if (boPrintSetting.PrintSeriesWise == 1)                                                     // Check for Series Wise print design
                        {
                            boPrintSetting.SeriesNumber = boHead.SeriesNumber;                                                      // Pass the Invoice Series
                        }
                        boPrintSetting.TransTypeNumber = boHead.TransTypeNumber;
                        blnSetting = EAPrintInvoice.SeriesWisePrintOptions(boPrintSetting);                                              //Show Series and Counter wise print options
                        // When no active design matches, printing stops with a message rather than
                        // falling back to the default design.
                        if (blnSetting)
                        {
                            bytPrintMode = boPrintSetting.PrintingMode;                                                             //Copy print selected mode
                            strReport = boPrintSetting.PrintFileName;
                        }
                        else
                        {
                            MessageBox.Show("Active Series or Counter wise print designs not found", "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    // The wait cursor covers the loading, is reset before the error check and set
                    // again for the printing itself; the finally block resets it on every exit,
                    // including the early returns.
                    Cursor.Current = Cursors.WaitCursor;
                    blInvoice.boPrintSetting = boPrintSetting;
                    // FindInvoiceDetails is given the print settings on the line above, so that
                    // assignment has to come first; its outcome is reported through
                    // blInvoice.objErr, which is copied into the form's objErr.
                    boInvoice = blInvoice.FindInvoiceDetails(boHead);
                    // Copy list and captions are taken from the settings after loading, so choices
                    // made in the options dialog apply to this print.
                    boInvoice.PrintCopyList = boPrintSetting.PrintCopyList;                                                                // Pass the print copy list
                    boInvoice.PrintCopyCaptions = boPrintSetting.PrintCopyCaptions;                                                        // Pass the copy captions
                    Cursor.Current = Cursors.Default;
                    objErr = blInvoice.objErr;
                    // Only an ErrorNumber of zero lets printing go ahead; any other value ends the
                    // method here with no message.
                    if (objErr.ErrorNumber == 0)
                    {
                        boInvoice.ShowPreview = blnPView;
                        boInvoice.FirstPrint = blnPrintInvoice;
                        // Header.PrintMode carries the mode settled above and is what selects the
                        // printer below.
                        boInvoice.Header.PrintMode = bytPrintMode;
                        boInvoice.TransTypeNumber = boHead.TransTypeNumber;
                        boInvoice.ReportFilePath = Application.StartupPath;
                        boInvoice.TransInfo.PrintReportName = strReport;
                        Cursor.Current = Cursors.WaitCursor;
                        // Mode 2 also gets page width and skip and reverse line counts from the
                        // settings. The DOS and direct printers report failure by returning false,
                        // while PrintWinInvoice is judged by its objErr.ErrorNumber.
                        if (boInvoice.Header.PrintMode == 2)                                                    // DOS Graphics Print mode
                        {
                            boInvoice.DOSPageWidth = boPrintSetting.DOSPageWidth;
                            boInvoice.DOSSkipLines = boPrintSetting.DOSSkipLines;
                            boInvoice.DOSReverseLines = boPrintSetting.DOSReverseLines;
                            blnCheck = EAPrintInvoice.PrintDOSInvoice(boInvoice);
                            if (blnCheck == false)
                            {
                                MessageBox.Show(EAPrintInvoice.objErr.ErrorMessage, "DOS Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (boInvoice.Header.PrintMode == 3)                                               // Windows direct print mode
                        {
                            blnCheck = EAPrintInvoice.PrintWindowsDirect(boInvoice);
                            if (blnCheck == false)
                            {
                                MessageBox.Show(EAPrintInvoice.objErr.ErrorMessage, "WIN (PRN) Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // Any mode other than 2 or 3, including the starting value 0, goes to
                            // the report-based printer.
                            EAPrintInvoice.PrintWinInvoice(boInvoice);
                            if (EAPrintInvoice.objErr.ErrorNumber != 0)
                            {
                                MessageBox.Show(EAPrintInvoice.objErr.ErrorMessage, EAPrintInvoice.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        // A nonzero BestConsumeDesign prints the consume details of the same
                        // invoice after the invoice itself, with the same preview choice,
                        // whichever mode was used and even when that print reported an error.
                        if (boPrintSetting.BestConsumeDesign != 0)
                        {
                            EAInventory.PrintSalesConsumeDetails(boHead.TransHeadNumber, boPrintSetting.BestConsumeDesign, blnPView);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Replaces the item and service rows with those of a transaction chosen in
        /// frmImportTransaction. The dialog lists heads through BLTransInventoryHead.ImportDetails
        /// and returns a head number, a type and a server number. A server number of zero means a
        /// local transaction; any other value means an online one read from that server.
        /// </summary>
        public void ImportDetails()                                                                                             // Import Transaction Details (Purchase) into this form (Sales)
        {
            int intTransType = 0;
            long lngTransHeadNo;
            int intServerNo;
            bool blnPrivilege;
            BOTransSalesGroupHead boSales;
            frmImportTransaction form = new frmImportTransaction();
            List<BOTransSalesGroupDetails> lboSalesDetails = new List<BOTransSalesGroupDetails>();
            List<BOTransServiceDetails> lboServiceDetails = new List<BOTransServiceDetails>();
            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);
                if (blnPrivilege == true)
                {
                    {
                        // This delegate supplies the transactions the dialog lists.
                        form.dlgListTrans = new ImportTransListing(new BLTransInventoryHead().ImportDetails);
                    }
                    // The dialog starts on the series selected on this form, the default import
                    // type from the options, and the same series table that fills cboSeries.
                    form.intSeriesDefault = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                    form.intTransTypeNumber = boOption.DefaultImport;
                    form.dtSeries = (DataTable)cboSeries.DataSource;
                    form.ShowDialog();                                                                                                  // Show transaction heads to import

                    // The selection is read after ShowDialog returns and before the dialog is
                    // disposed below.
                    lngTransHeadNo = form.lngHeadNumber;
                    intTransType = form.intTransTypeNumber;
                    intServerNo = form.intServerNumber;
                    form.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                    // A head number of zero means the dialog closed without a selection, so the
                    // current rows stay as they are.
                    if (lngTransHeadNo != 0)
                    {
                        // Both grids and their parallel lists are emptied before PopulateDetails
                        // fills them, so imported rows replace the existing ones instead of being
                        // appended.
                        egcItems.ClearRows();
                        lboDetails.Clear();
                        egcService.ClearRows();
                        lboServices.Clear();
                        if (intServerNo == 0)
                        {
                            // Only local imports record the source type and head number on boHead;
                            // online imports leave TransTypeImport and TransHeadImport as they
                            // were.
                            boHead.TransTypeImport = intTransType;                                                                     //Copy import type
                            boHead.TransHeadImport = lngTransHeadNo;                                                                   //Copy import no
                            // Purchase group sources go through ImportFromPurchaseGroup, with 0 as
                            // the first argument and this form's type as the second. Other types
                            // load the source's own head and items through FindDetails.
                            if (blHead.IsTransPurchaseGroup(intTransType))                                                          // Check and import Purchase Invoice Group with CGRN
                            {
                                boSales = blHead.ImportFromPurchaseGroup(0, boHead.TransTypeNumber, boHead.TransTypeImport, lngTransHeadNo);
                                lboSalesDetails = blItems.ImportFromPurchaseGroup(0, boHead.TransTypeNumber, boHead.TransTypeImport, lngTransHeadNo);
                            }
                            else
                            {
                                boSales = blHead.FindDetails(intTransType, lngTransHeadNo);                                             // Import all transaction details 
                                lboSalesDetails = blItems.FindDetails(intTransType, lngTransHeadNo);
                            }
                            // Services are read from the local source in both of the branches
                            // above.
                            lboServiceDetails = blService.FindDetails(intTransType, lngTransHeadNo);
                            PopulateDetails(boSales, lboSalesDetails, lboServiceDetails);
                        }
                        else
                        {                                                                                                               //Import Online Details
                            // Online imports fetch the head and items from the chosen server. No
                            // services are read, so PopulateDetails receives the empty service
                            // list created at the start.
                            boSales = blHead.ImportDetails(intServerNo, intTransType, lngTransHeadNo);
                            lboSalesDetails = blItems.ImportDetails(intServerNo, intTransType, lngTransHeadNo);
                            PopulateDetails(boSales, lboSalesDetails, lboServiceDetails);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "ImportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        //
        #region TransactionsUtilities
        private void CheckCancel()                                                                                              // Check and Show cancel stamp
        {
            // Shows the cancelled stamp when the trash lookup for this invoice's type and head,
            // with trash type 1, finds a record.
            BOTransactionTrash boTrash = new BOTransactionTrash();
            try
            {
                boTrash.TrashTypeNumber = 1;
                boTrash.TransTypeNumber = boHead.TransTypeNumber;
                boTrash.TransHeadNumber = boHead.TransHeadNumber;
                // FindDetails fills boTrash in place; a nonzero TrashTransNumber afterwards is
                // taken to mean the invoice was cancelled.
                new BLTransactionTrash().FindDetails(boTrash);
                if (boTrash.TrashTransNumber != 0)
                {
                    // frmCancel is shared with CheckEInvoice, and each call assigns a new stamp
                    // form to it. Show opens it modeless, and focus is then moved back to the
                    // customer name box.
                    frmCancel = new frmCancelledStamp();
                    ((frmCancelledStamp)frmCancel).StampCode = 1;                                                               // Cancelled Stamp
                    frmCancel.Show();
                    txtCustName.Focus();
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "CheckCancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Uses the same stamp form as CheckCancel, with StampCode 2, and shows it only when
        /// CheckIRNExists returns true for the current type and head number.
        /// </summary>
        private void CheckEInvoice()                                                                                            // Check IRN exists and show Cancelled In eInvoice Website stamp 
        {
            bool blnIRNExists = false;
            try
            {
                blnIRNExists = blHead.CheckIRNExists(boHead.TransTypeNumber, boHead.TransHeadNumber);
                if (blnIRNExists)
                {
                    frmCancel = new frmCancelledStamp();
                    ((frmCancelledStamp)frmCancel).StampCode = 2;                                                                   // Cancelled In eInvoice Website
                    frmCancel.Show();
                    txtCustName.Focus();
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "Check eInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Returns true when the state selected in cboState differs from BOGlobal.StateNumber. If
        /// reading the selection throws, the error is shown and true is returned, so the
        /// transaction is then treated as inter-state.
        /// </summary>
        private bool CheckInterState() /// Check inter state transaction
        {
            int intState = 0;
            bool blnInterState = false;
            try
            {
                intState = BLCommon.UnboxInteger(cboState.SelectedValue);
                if (BOGlobal.StateNumber != intState)                                                                       // Check if state differs from own state
                {
                    blnInterState = true;
                }
                return blnInterState;
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "CheckInterState", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }
        #region Mobile

        /// <summary>
        /// Builds the shortcut list as one newline-separated string and shows it as a tooltip
        /// titled Shortcuts on txtTransNumber.
        /// </summary>
        private void ShowHelpTooltip()
        {
            string strText = "";
            try
            {
                strText = "F3 - Change Focus";
                strText += "\nF4 - Item Last Transactions";
                strText += "\nF8 - Item Lookup";
                strText += "\nF9 - Save";
                strText += "\nF10 - Create Item";
                strText += "\nF11 - Barcode Printing";
                strText += "\nShift + F4 - Item Summary";
                strText += "\nRight click on item for item options";
                txtTransNumber.ShowToolTipText(strText, "Shortcuts");
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "ShowHelpTooltip", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region WhatsApp

        /// <summary>
        /// Sends the invoice through the API only when intWhatAppTemplate is nonzero and boHead has
        /// a customer phone; otherwise it returns without asking. Its values come from boHead, not
        /// from the text boxes used by SendWhatsAppMessage_URL.
        /// </summary>
        public void SendWhatsAppMessage_API()
        {
            bool blnPrivilege;
            DialogResult i;
            BOBasicMessage boMessage = new BOBasicMessage();
            try
            {
                if (intWhatAppTemplate != 0 && !string.IsNullOrEmpty(boHead.CustomerPhone))                          // WhatsApp Template and Customer Phone should not be Empty
                {
                    i = MessageBox.Show("Send WhatsApp Message?", "WhatsApp", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (i == DialogResult.Yes)
                    {
                        boMessage.SettingsNumber = intWhatAppTemplate;
                        boMessage.CustomerPhone = boHead.CustomerPhone;
                        boMessage.TransactionDate = boHead.TransactionDate;
                        boMessage.TransactionNumber = boHead.TransactionNumber.ToString();
                        // The amount is fixed to two decimals; for example, 1234.5 becomes
                        // "1234.50".
                        boMessage.TransactionAmount = boHead.TransactionAmount.ToString("0.00");
                        // blnPrivilege holds the send result here; false means BLGeneral.objErr
                        // carries the reason that is shown.
                        blnPrivilege = BLGeneral.SendWhatsAppMessage(boMessage);
                        if (!blnPrivilege)
                        {
                            MessageBox.Show(BLGeneral.objErr.ErrorMessage, "Send WhatsApp Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "SendWhatsAppMessage-API", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens a WhatsApp Web send link in a browser instead of calling the API. The message is
        /// built from the invoice number, date and amount text boxes as they appear on screen.
        /// </summary>
        public void SendWhatsAppMessage_URL()
        {
            try
            {
                string phoneNumber = "910000000000";
                string message = "Hello, Inv.No." + txtTransNumber.Text +", Date: "+ mskTransDate.Text+", Amount: " + txtTransAmount.Text+ "n";
                // EscapeDataString turns spaces, commas, colons and similar characters into
                // percent codes, for example a space into %20, so the whole message stays a single
                // text parameter in the query string.
                string escapedMessage = Uri.EscapeDataString(message);
                string url = "https://web.whatsapp.com/send/?phone=" + phoneNumber + "&text=" + escapedMessage + "&type=phone_number&app_absent=0";
                string chromePath = @"chrome.exe";
                // With UseShellExecute set, the shell locates the executable from its bare file
                // name and passes it the URL as its argument; a failure to start it lands in the
                // catch below.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = chromePath, Arguments = url, UseShellExecute = true });
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "SendWhatsAppMessage-URL", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region SalesItems EGC Events

        /// <summary>
        /// Keeps lboDetails at one entry per grid row by adding a blank detail object for the new
        /// row. Column 0 holds the serial number: the added row gets RowIndex + 1 and the last row
        /// gets the row count. For example, with three rows after adding at index 1, row 1 shows 2
        /// and row 2 shows 3.
        /// </summary>
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)                               // [Event EGC RowsAdded] Add data object to items Details List
        {
            try
            {
                lboDetails.Add(new BOTransSalesGroupDetails());
                egcItems.dgcMain[0, e.RowIndex].Value = (e.RowIndex + 1);
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = (egcItems.dgcMain.Rows.Count);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "EGC:RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drops the detail object at the removed row's index, when the list reaches that far, so
        /// list and rows stay aligned. It then recalculates totals and renumbers every row;
        /// removing the second of four rows leaves serials 1, 2 and 3.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)                            // [Event Grid EGC] Remove data object from List
        {
            int intRow;
            try
            {
                if (lboDetails.Count > e.RowIndex)
                {
                    lboDetails.RemoveAt(e.RowIndex);
                }
                CalculateColumnTotal(1);
                for (intRow = 1; intRow <= egcItems.dgcMain.Rows.Count; intRow++)
                {
                    egcItems.dgcMain[0, intRow - 1].Value = intRow;                                                                   // Change the Serial Number for all rows
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "EGC:RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs before a cell enters edit mode. The current text is kept in strCellValue so the old
        /// value is available to check whether it changed.
        /// </summary>
        private void egcItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)                           // [Event EGC CellBeginEdit] Cell Validation and Add Item Rows
        {
            string strFormula = "";
            try
            {
                strCellValue = BLCommon.UnboxString(egcItems.dgcMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, 250);                    // Store the Cell Old Value to check value change

                // For the item name lookup column (2), the lookup starts from the row's current
                // item number and name. A row with no detail object yet starts from 0 and an empty
                // name.
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup && e.ColumnIndex == 2)    // Send the cells text content in NewValue and validate
                {
                    if (lboDetails.Count > e.RowIndex)
                    {
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = lboDetails[e.RowIndex].ItemNumber;
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = lboDetails[e.RowIndex].ItemName;
                    }
                    else
                    {
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = 0;
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = "";
                    }
                }
                // In the quantity column (10), a stored formula containing '*' is put back in the
                // cell, so the user edits the formula, such as "2*3", rather than its result 6.
                if (e.ColumnIndex == 10 && (lboDetails.Count > e.RowIndex))
                {
                    strFormula = BLCommon.UnboxString(lboDetails[e.RowIndex].QuantityFormula, 250);
                    if (strFormula.Contains('*'))
                    {
                        egcItems.dgcMain.Rows[e.RowIndex].Cells["Quantity"].Value = strFormula;                                 //Show Old Formula
                    }
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "EGC CellBeginEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the typed text before it is committed; setting e.Cancel keeps the cursor in the
        /// cell when blItems refuses the value.
        /// </summary>
        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)                      // [Event EGC CellValidating] Grid Cell Validation
        {
            bool blnValid = true;
            string strText = "", strMessage = "Invalid Entry";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The last grid row is never validated. The early return still passes through the
                // finally block, which restores the cursor.
                if (e.RowIndex + 1 == egcItems.dgcMain.Rows.Count)
                {
                    return;
                }

                if (egcItems.CellValidate)
                {
                    // The second assignment replaces the first: CellNewValue ends up holding
                    // EditedFormattedValue, the text as typed, which CellEndEdit later reads for
                    // item searches, price codes and quantity formulas.
                    egcItems.dgcMain.CellNewValue = BLCommon.UnboxString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value, 250);             // Get the New Value of the cell 
                    strText = BLCommon.UnboxString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue, 250);
                    egcItems.dgcMain.CellNewValue = strText;                                                                            // Get the modified New Value of the cell 
                    egcItems.dgcMain.CellValidColumn = e.ColumnIndex;                                                                   // To check the validity of the Cell Edit
                    // The row's detail object judges the value and leaves its message in
                    // ValidationNote; indexing lboDetails here expects a detail object for every
                    // row except the last.
                    blnValid = blItems.CellValidating(lboDetails[e.RowIndex], e.ColumnIndex, strText);                                  // Item Cell Validating in BO and BL
                    strMessage = lboDetails[e.RowIndex].ValidationNote;
                    egcItems.CellValueValid = blnValid;                                                                                 // Show error string no error string returns blank
                    RefreshControl(e.RowIndex);                                                                                         // Refresh controls of valid cell
                }
                // When CellValidate is off, blnValid stays true and nothing pops up, even though
                // strMessage starts as "Invalid Entry". A refused value with a blank note is
                // cancelled without a message.
                if (!blnValid && string.IsNullOrEmpty(strMessage) == false)
                {
                    egcItems.dgcMain.PopupMessage(strMessage, "Cell Validating", true);
                }
                egcItems.dgcMain.CellValidResult = blnValid;
                e.Cancel = !blnValid;
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "EGC CellValidating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Stores an accepted edit in the row's detail object, then recalculates totals and
        /// refreshes the cost, stock, profit and price displays for that row. The CellValueValid
        /// flag set during validation gates the whole method.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)                                       // [Event EGC CellEndEdit] Deatiled Cell Validation if all the cells are valid
        {
            string lpItems;
            BOMstrItems boItem = new BOMstrItems();
            try
            {
                if (!egcItems.CellValueValid)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup)                                                              // [Lookup column] Lookup/List events to store value and string in detail lists
                {
                    // Among lookup columns only the item name column is handled; its chosen number
                    // and name are copied into the detail.
                    if (e.ColumnIndex == 2 && (lboDetails.Count > e.RowIndex))                                                  // [Item Name Lookup]Lookup event to store item number and name in item detail list
                    {
                        lboDetails[e.RowIndex].ItemNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                        lboDetails[e.RowIndex].ItemName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;

                        // Item number zero means nothing was picked from the lookup, so the text
                        // typed during validation is used to search for an item and price. It is
                        // then cleared so a later edit does not reuse it.
                        if (lboDetails[e.RowIndex].ItemNumber == 0)                                                             // [No item number] Long entered in the cell,Pull Search Lookup
                        {
                            blItems.SearchItemPlusPrice(lboDetails[e.RowIndex], egcItems.dgcMain.CellNewValue);
                            egcItems.dgcMain.CellNewValue = "";                                                                 //Clear the Search Value
                        }
                        else
                        {
                            blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                        }
                    }
                }
                else if (lboDetails.Count > e.RowIndex)                                                                         // Non lookup column
                {
                    // For the price type column, the typed code is stored and translated into its
                    // number.
                    if (e.ColumnIndex == 8)                                                                                     // [Price Type]List event to store price type number and code in item detail list
                    {
                        lboDetails[e.RowIndex].PriceTypeCode = BLCommon.UnboxString(egcItems.dgcMain.CellNewValue, 250);
                        lboDetails[e.RowIndex].PriceTypeNumber = blItems.PriceTypeNumberFromCode(lboDetails[e.RowIndex].PriceTypeCode);
                    }

                    // When the quantity text contains '*' and reads as 0 as a number, the cell is
                    // set back to the detail's ItemQuantity instead of keeping the formula text.
                    if (e.ColumnIndex == 10 && (BLCommon.UnboxDouble(egcItems.dgcMain.CellNewValue) == 0) && egcItems.dgcMain.CellNewValue.Contains('*'))
                    {
                        egcItems.dgcMain.Rows[e.RowIndex].Cells["Quantity"].Value = lboDetails[e.RowIndex].ItemQuantity;             //Revert to old existing calculated Quantity
                    }
                    // For non-lookup columns, RefreshObjectList runs before CellEditCompleted.
                    RefreshObjectList(e.RowIndex, e.ColumnIndex);                                                               //For List Information
                    blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                }
                RefreshControl(e.RowIndex);
                CalculateColumnTotal(1);
                // After an edit in an item column (1 or 2), the whole row is checked. A
                // ValidationNumber above 1 pops up the note; 0 or 1 passes quietly.
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)                                                                   // Item columns, validate the row
                {
                    if ((lboDetails.Count > 0 && lboDetails.Count > e.RowIndex))
                    {
                        blItems.RowItemValidations(lboDetails[e.RowIndex]);
                        egcItems.RowValueState = lboDetails[e.RowIndex].ValidationNumber;
                        if (egcItems.RowValueState > 1)
                        {
                            lpItems = lboDetails[e.RowIndex].ValidationNote;
                            egcItems.dgcMain.PopupMessage(lpItems, "Row Validated", true);
                        }
                    }
                }
                if (e.ColumnIndex == 10 && (lboDetails.Count > 0 && lboDetails.Count > e.RowIndex))                           //Quantity or Weight
                {
                    // ItemRepeatValidation sets MergeItemRow for this row. A nonzero value merges
                    // the repeated item and removes the row through BeginInvoke, then the cursor
                    // moves to column 1 at the same index and the HOME and TAB keys are sent.
                    ItemRepeatValidation(e.RowIndex);
                    if (lboDetails[e.RowIndex].MergeItemRow != 0)
                    {
                        this.BeginInvoke((MethodInvoker)delegate {      // for Mono: the grid is still moving to the next cell; removing its row now leaves it entering a cell of the removed row
                        MergeItemRepetition(e.RowIndex);                                                                    // While repetition (Merge item and Remove current row) 
                        egcItems.dgcMain.CurrentCell = egcItems.dgcMain[1, e.RowIndex];
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{TAB}");
                        });
                    }
                }
                if (e.ColumnIndex == 12 || e.ColumnIndex == 13)                                                                 // Discount Percentage or Amount
                {
                    // Columns 12 and 13 are governed by the PriceEdit option and 17 and 18 by
                    // DiscountEdit. The current cell becomes read-only only when the option is off
                    // and the user's type number is greater than LetUser; with LetUser 2, a type 3
                    // user is locked while type 1 or 2 users are not.
                    if (!OptionInventory.Sales.PriceEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.PriceEdit.LetUser)
                    {
                        egcItems.dgcMain.CurrentCell.ReadOnly = true;
                    }
                }
                if (e.ColumnIndex == 17 || e.ColumnIndex == 18)                                                                 // Additional Discount Percentage or Amount
                {
                    if (!OptionInventory.Sales.DiscountEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                    {
                        egcItems.dgcMain.CurrentCell.ReadOnly = true;
                    }
                }
                // The row's cost and stock, profit and sales prices are refreshed after every edit
                // that passed the validity check.
                ShowItemCostAndStock(e.RowIndex);
                ShowItemProfitAmount(e.RowIndex);
                ShowItemSalesPrices(e.RowIndex);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}
