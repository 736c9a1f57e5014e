/*
 * Runs a member journal entry screen: one amount moved from a debit ledger to a credit ledger for
 * a chosen member, as a receipt or a payment journal chosen by the transaction type passed to the
 * constructor. The constructor builds the shared header object boHead and the business object
 * blMain. Load then calls FormInitialize, which fills both ledger lookups and calls Clear to reset
 * the fields, fetch fresh numbers and reload the user's privilege string. Save, delete, print and
 * browse check a privilege before acting, and a successful save or delete resets the screen
 * through NewDetails. Search and browse clear the form and then call FindDetails, which swaps in
 * the stored transaction as boHead.
 */
using System;
using System.Windows.Forms;

namespace Member.UIL
{
    public partial class frmMemberJournal : Form, BasicTools.BLL.IWinChildTranBrowse
    {
        /// <summary>
        /// Report file name for PrintDetails; the constructor sets it only for the two member
        /// journal types, so for any other type it stays empty and the report path ends at the
        /// folder.
        /// </summary>
        string strPrintFile = "";
        /// <summary>
        /// True only after FindDetails loads a stored transaction whose EditMode is set;
        /// SaveDetails uses it to pick the Edit or the Add privilege.
        /// </summary>
        bool blnEditMode;
        /// <summary>
        /// Privilege string for the current user and transaction type, refreshed by every Clear;
        /// the save, delete and print checks read it.
        /// </summary>
        string strPrivilegeValue = "";
        BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// Header of the transaction being entered or edited; FindDetails replaces the whole
        /// object, so later saves and deletes act on the loaded record.
        /// </summary>
        Accounts.BOL.BOTransLedgerMain boHead;
        Accounts.BLL.BLTransLedgerMain blMain;

        /// <summary>
        /// Leaves boHead and blMain null, and Load, FormInitialize and Clear all use them, so a
        /// working screen needs the constructor that takes a transaction type.
        /// </summary>
        public frmMemberJournal()
        {
            InitializeComponent();
        }

        public frmMemberJournal(int intTransType)
        {
            try
            {
                InitializeComponent();
                // Header and business object are built with the same type number, which Clear and
                // SaveDetails later read back as boHead.TransTypeNumber.
                boHead = new Accounts.BOL.BOTransLedgerMain(intTransType);
                blMain = new Accounts.BLL.BLTransLedgerMain(intTransType);

                //Make Settings with the Value of the TransType
                if (intTransType == (int)Accounts.BOL.eTransactionTypes.MemberReceiptJournal)
                {
                    lblTitle.Text = "MEMBER RECEIPT JOURNAL";
                    strPrintFile = "MemberJournal.rdlc";
                    this.Text = "Member Journal Receipt Entry";
                    lblSubTitle.Text = "(Accounts Ledger to Account Ledger Posting, Debit Member)";
                }
                else if (intTransType == (int)Accounts.BOL.eTransactionTypes.MemberPaymentJournal)
                {
                    lblTitle.Text = "MEMBER PAYMENT JOURNAL";
                    strPrintFile = "MemberJournal.rdlc";
                    this.Text = "Member Journal Payment Entry";
                    lblSubTitle.Text = "(Accounts Ledger to Account Ledger Posting, Credit Member)";
                }
                else
                {
                    // Any other type gets blank titles and no report file.
                    lblTitle.Text = "";
                    lblSubTitle.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmMemberVoucher", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region " User Methods"

        private void frmMemberJournal_Load(object sender, EventArgs e)
        {
            try
            {
                FormInitialize();
                // Runs after FormInitialize so the caption uses the configured member caption,
                // e.g. a caption of "Member" gives "Member Name".
                lblMemCaption.Text = Member.BOL.MemberVariables.MemberCaption + " Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "From Load", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void FormInitialize()
        {
            try
            {
                // Series and year are set before Clear, because Clear passes boHead to
                // NextKeyNumber and NextTransNumber.
                boHead.SeriesNumber = 1;
                boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                // Each lookup gets the list from its own call to ListAccountLedgers.
                lupDebitLedgers.LookupData = new Accounts.BLL.BLMstrLedger().ListAccountLedgers();
                lupCreditLedgers.LookupData = new Accounts.BLL.BLMstrLedger().ListAccountLedgers();
                this.txtMemberName.MasterDetail = new Member.BOL.BOMstrMember();
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "From Initialize", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the form to a new entry: edit mode off on both the form and boHead, entry fields
        /// emptied and today's date shown as dd/MM/yyyy.
        /// </summary>
        void Clear()
        {
            try
            {
                blnEditMode = false;
                boHead.EditMode = false;
                this.txtTransAmount.Text = "";
                this.txtTransNarration.Text = "";

                lupDebitLedgers.Clear();
                lupCreditLedgers.Clear();
                txtMemberName.Clear();

                // The new key is stored on boHead first, and boHead is then passed to
                // NextTransNumber for the number shown in the read-only number box.
                boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);
                txtTransNumber.Text = blMain.NextTransNumber(boHead).ToString();
                mskTransDate.Text = BasicTools.BOL.BOGlobal.DateToday.ToString("dd/MM/yyyy");
                //Privilege Access for Save,Update,View,Print,Branch Entries
                strPrivilegeValue = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BasicTools.BOL.BOGlobal.UserNumber, boHead.TransTypeNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void NewDetails()
        {
            try
            {
                Clear();
                lupDebitLedgers.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Checks the privilege, copies the screen into boHead and hands it to blMain.SaveDetails;
        /// a failed save keeps the entered values on screen so they can be corrected.
        /// </summary>
        public void SaveDetails()
        {
            bool blnAccess = false;
            Accounts.BOL.BOTransLedgerDetails boDetail = new Accounts.BOL.BOTransLedgerDetails();

            try
            {
                if (blnEditMode)
                {
                    blnAccess = new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Edit);
                }
                else
                {
                    blnAccess = new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Add);
                }

                // Without the privilege nothing is copied into boHead and nothing is saved.
                if (!blnAccess)
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                //********* Saving Events
                boHead.EditMode = blnEditMode;
                // The entry time is stored as a string in the current culture's format.
                boHead.EnteredDateTime = System.DateTime.Now.ToString();
                boHead.TransactionNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(mskTransDate.Text);
                // The reconcile date is taken from the same date field as the transaction date.
                boHead.ReconcileDate = BasicTools.BLL.BLCommon.UnboxDateString(mskTransDate.Text);
                boHead.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(txtTransAmount.Text);
                // The posting debits the Book of a receipt journal (44) and, swapping them, the
                // Head of a payment journal (45); FindDetails reads them back the same way.
                boHead.LedgerNumberBook = boHead.TransTypeNumber == (int)Accounts.BOL.eTransactionTypes.MemberReceiptJournal ? lupDebitLedgers.NumberColumn : lupCreditLedgers.NumberColumn;
                boHead.LedgerNumberHead = boHead.TransTypeNumber == (int)Accounts.BOL.eTransactionTypes.MemberReceiptJournal ? lupCreditLedgers.NumberColumn : lupDebitLedgers.NumberColumn;
                // Takes the member number held by the member search control; FindDetails sets it
                // back from boHead.MemberNumber.
                boHead.MemberNumber = txtMemberName.NumberColumn;
                // Narration passes through UnboxString with 250 as its second argument.
                boHead.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(txtTransNarration.Text, 250);

                if (blMain.SaveDetails(boHead))
                {
                    // Success clears the form, fetches the next numbers and moves focus to the
                    // debit ledger.
                    NewDetails();
                }
                else
                {
                    // The error is copied into the form's objErr, whose ErrorName BrowseDetails
                    // also adds to one of its captions.
                    objErr = blMain.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lists this voucher type's entries in the transaction search and loads the one picked;
        /// closing the search without a pick leaves the screen as it is.
        /// </summary>
        public void SearchDetails()
        {
            long lngTransHeadNumber = 0;
            TransTools.UIL.frmSearchTransaction frmSearch;

            try
            {
                frmSearch = new TransTools.UIL.frmSearchTransaction(boHead);
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blMain.SearchDetails);
                frmSearch.ShowDialog();
                lngTransHeadNumber = frmSearch.lngHeadNumber;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                // A head number of zero means the search closed without a pick, so the current
                // entry stays as it was.
                if (lngTransHeadNumber != 0)
                {
                    Clear();
                    FindDetails(lngTransHeadNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads a stored transaction by head number; a null result leaves the controls unchanged,
        /// which after the Clear done by SearchDetails and BrowseDetails means a blank new entry.
        /// </summary>
        public void FindDetails(long lngTransHeadNumber)
        {
            bool blnReceipt = false;
            try
            {
                Accounts.BOL.BOTransLedgerMain boFound = blMain.FindDetails(lngTransHeadNumber);

                if (boFound != null)
                {
                    boHead = boFound;
                    #region "Header Details"
                    // Edit mode comes from the loaded record, so SaveDetails then checks the Edit
                    // privilege instead of Add.
                    blnEditMode = boHead.EditMode;

                    // The Tag keeps the internal head number, while Text shows the transaction
                    // number.
                    txtTransNumber.Tag = boHead.TransHeadNumber.ToString();
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = boHead.TransactionDate.ToString();

                    // Reverses the mapping used in SaveDetails: a receipt saved with debit ledger
                    // 101 and credit ledger 202 has Book 101 and Head 202 and shows them back as
                    // debit 101 and credit 202, while a payment with those values shows debit 202
                    // and credit 101.
                    blnReceipt = boHead.TransTypeNumber == (int)Accounts.BOL.eTransactionTypes.MemberReceiptJournal;
                    lupDebitLedgers.NumberColumn = blnReceipt ? boHead.LedgerNumberBook : boHead.LedgerNumberHead;
                    lupDebitLedgers.NameColumn = blnReceipt ? boHead.LedgerNameBook : boHead.LedgerNameHead;

                    lupCreditLedgers.NumberColumn = blnReceipt ? boHead.LedgerNumberHead : boHead.LedgerNumberBook;
                    lupCreditLedgers.NameColumn = blnReceipt ? boHead.LedgerNameHead : boHead.LedgerNameBook;

                    txtMemberName.NumberColumn = boHead.MemberNumber;
                    txtMemberName.NameColumn = boHead.MemberName;
                    txtMemberName.CodeColumn = boHead.MemberCode;

                    txtTransNarration.Text = boHead.TransactionRemarks;
                    txtTransAmount.Text = boHead.TransactionAmount.ToString();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Deletes only a loaded transaction and only for a user with the Delete privilege, then
        /// starts a new entry when the delete succeeds.
        /// </summary>
        public void DeleteDetails()
        {
            bool blnAccess = false;

            try
            {
                // The counter is reset before each attempt so a previous delete's count cannot
                // skip the confirmations.
                boHead.DelConfirmation = 0;
                blnAccess = new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Delete);

                if (!blnAccess)
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A new, unsaved entry has EditMode false, which Clear sets, so there is nothing
                // to delete.
                if (!boHead.EditMode)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The form never changes DelConfirmation inside the loop, so the loop ends only
                // when blMain.DeleteConfirmation, given boHead, brings it to 2 or past it, or when
                // the user answers No; No is the default button.
                while (boHead.DelConfirmation < 2)
                {
                    if (MessageBox.Show(blMain.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                // The delete runs only when the counter is exactly 2, not above it.
                if (boHead.DelConfirmation == 2)
                {
                    if (blMain.DeleteDetails(boHead))
                    {
                        NewDetails();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prints or previews the report for the current head number; a preview needs no question,
        /// while a printout needs a Yes.
        /// </summary>
        public void PrintDetails(Boolean blnPreview)
        {
            bool blnPrint = false;
            bool blnAccess = false;
            Accounts.BOL.BOChequePrint boCheque = new Accounts.BOL.BOChequePrint();
            Accounts.BOL.BOPrintDocument boPrint = new Accounts.BOL.BOPrintDocument();
            Accounts.EAL.EAPrintReceipt mdlPrint = new Accounts.EAL.EAPrintReceipt();

            try
            {
                blnAccess = blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Print);

                if (!blnAccess)
                {
                    // The message shown here is read from MasterTools.BLL.BLMaster.objErr, not
                    // from blMain.objErr.
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (blnPreview)
                {
                    blnPrint = true;
                    // The preview is linked to this form's MDI parent through a static field, so
                    // it applies to every EAPrintReceipt.
                    Accounts.EAL.EAPrintReceipt.frmMdiParent = this.MdiParent;
                }
                else
                {
                    if (MessageBox.Show("Print the voucher?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        blnPrint = true;
                }

                if (blnPrint)
                {
                    #region Print Document Type
                    boPrint.ShowPreview = blnPreview;
                    boPrint.TransHeadNumber = boHead.TransHeadNumber;

                    // In test mode the report is read from a fixed development folder, with a
                    // different folder for one particular CustomerNumber; otherwise it is read
                    // from the folder holding the running program.
                    if (BasicTools.BOL.BOGlobal.TestMode)
                    {
                        boPrint.ReportPath = "D:\\MELDANIAIndia\\MELDANIASolutions\\Accounts\\RDLC\\" + strPrintFile;

                        if (BasicTools.BOL.BOGlobal.TestMode && BasicTools.BOL.BOGlobal.CustomerNumber == 1113210801)
                        {
                            boPrint.ReportPath = "D:\\MELDANIAIndia\\MELDANIASolutions\\Accounts\\RAXL\\" + strPrintFile;
                        }
                    }
                    else
                    {
                        boPrint.ReportPath = System.Windows.Forms.Application.StartupPath + @"\" + strPrintFile;
                    }

                    mdlPrint.PrintDocument(boPrint);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintDetails", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Moves to the next or previous stored transaction of this type, with blnNext choosing the
        /// direction.
        /// </summary>
        public void BrowseDetails(bool blnNext)
        {
            long lngTransHeadNumber = 0;
            bool blnAccess = false;

            try
            {
                // The View check reads boHead.PrivilegeValue, not the strPrivilegeValue used by
                // the other operations.
                blnAccess = blMain.PrivilegeValidation(boHead.PrivilegeValue, BasicTools.BOL.ePrivileges.View);

                if (blnAccess)
                {
                    lngTransHeadNumber = blMain.BrowseNextNumber(boHead, blnNext);

                    // Any result of zero or less leaves the form as it is and shows the same
                    // message in either direction.
                    if (lngTransHeadNumber > 0)
                    {
                        Clear();
                        FindDetails(lngTransHeadNumber);
                    }
                    else
                    {
                        lngTransHeadNumber = 0;
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, blMain.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region " Control events "

        /// <summary>
        /// Pressing Enter in the narration field asks to save, with No as the default; any
        /// exception raised here is ignored.
        /// </summary>
        private void txtTransNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (MessageBox.Show("Do you want to save this voucher", "Save", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                        SaveDetails();
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
