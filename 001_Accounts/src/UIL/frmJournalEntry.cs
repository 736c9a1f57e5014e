/*
 * Provides a Windows Forms screen for entering, finding, browsing and deleting a journal voucher
 * that moves one amount from a credit ledger to a debit ledger. All actions share one record,
 * boHead, together with the edit flag blnEditMode and the privilege string strPrivilegeValue. On
 * load, FormInitialize fills both ledger lookups and calls Clear, which sets the next key and
 * voucher number. SaveDetails copies the controls into boHead and passes it to blMain. After a
 * successful save or delete, NewDetails clears the form for the next entry. FindDetails and
 * BrowseDetails replace boHead with a stored record and copy its fields back into the controls.
 */
namespace Accounts.UIL
{
    using GeneralTools.BLL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls.UIL;
    using Accounts.BLL;
    using BasicTools.BLL;
    using BasicTools.BOL;
    using MasterTools.BLL;
    using MasterTools.BOL;
    using MasterTools.UIL;
    using Accounts.BOL;
    using TransTools.BOL;
    using System.Collections.Generic;

    /// <summary>
    /// Overrides the WinForm hooks NewDetails, SaveDetails, FindDetails, DeleteDetails,
    /// PrintDetails and BrowseDetails, so each action runs against the same boHead instance.
    /// </summary>
    public class frmJournalEntry : WinForm
    {
        #region Private member variables
        private Label label1;
        private Label label2;
        private Label lblBook;
        private Label lblHead;
        private Label label5;
        private Label label6;
        private MasterTools.UIL.LookupDropdown lupDebitLedgers;
        private MasterTools.UIL.LookupDropdown lupCreditLedgers;
        private MaskedControl mskTransDate;
        /// <summary>
        /// Set to false by Clear and to the loaded record's EditMode by FindDetails; SaveDetails
        /// copies it into boHead.EditMode.
        /// </summary>
        private bool blnEditMode;
        private BOError objErr = new BOError();
        private IContainer components;
        private TextControl txtTransNumber;
        private TextControl txtTransAmount;
        private TextControl txtTransNarration;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslLabel;
        private ToolStripProgressBar tspbStatus;
        private ToolStripStatusLabel tsslHelp;
        private Label lblSubTitle;
        private Label lblTitle;
        /// <summary>
        /// Holds the voucher being edited or loaded; FindDetails replaces this instance, so any
        /// earlier reference to it becomes stale after a find.
        /// </summary>
        private BOTransLedgerMain boHead = new BOTransLedgerMain((int)eTransTypes.JournalEntry);
        /// <summary>
        /// Business layer for the journal entry type; Clear, Save, Find, Delete and Browse all go
        /// through it, and SaveDetails reads its objErr when a save fails.
        /// </summary>
        private BLTransLedgerMain blMain = new BLTransLedgerMain((int)eTransTypes.JournalEntry);
        /// <summary>
        /// Reloaded by every Clear call and checked by the delete, print and browse actions.
        /// </summary>
        private string strPrivilegeValue = "";
        private Button btnSwapLedgers;
        private ToolTip tipJournal;
        #endregion

        #region Constructor and other form events
        public frmJournalEntry()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Exceptions here are swallowed, so a failure while setting the date leaves the form open
        /// without a message.
        /// </summary>
        private void frmJournalEntry_Load(object sender, EventArgs e)
        {
            try
            {
                this.FormInitialize();
                // Runs after FormInitialize, so the date field is set only after Clear; NewDetails
                // later compares this text with today's date.
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
            }
            catch (Exception)
            { }
        }

        private void FormInitialize()
        {
            try
            {
                this.boHead.YearNumber = BOGlobal.YearNumber;
                this.boHead.SeriesNumber = 1;
                // Each lookup gets its own list from a separate BLMstrLedger call, so the two
                // dropdowns do not share one data object.
                lupDebitLedgers.LookupData = new BLMstrLedger().ListAccountHeads();
                lupCreditLedgers.LookupData = new BLMstrLedger().ListAccountHeads();
                this.lupDebitLedgers.MasterGroup = new BOMstrLedger();
                this.lupCreditLedgers.MasterGroup = new BOMstrLedger();
                this.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "From Initialize", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the form to a new, unsaved voucher for year BOGlobal.YearNumber and series 1. The
        /// year and series are set before NextKeyNumber and NextTransNumber run, because both read
        /// them from boHead.
        /// </summary>
        private void Clear()
        {
            try
            {
                this.blnEditMode = false;
                this.boHead.EditMode = false;
                this.lupDebitLedgers.Clear();
                this.lupCreditLedgers.Clear();
                this.txtTransAmount.Text = "";
                this.txtTransNarration.Text = "";
                this.boHead.YearNumber = BOGlobal.YearNumber;
                this.boHead.SeriesNumber = 1;
                // The internal key comes from NextKeyNumber; the number shown to the user comes
                // separately from NextTransNumber.
                this.boHead.TransHeadNumber = this.blMain.NextKeyNumber(boHead);
                this.txtTransNumber.Text = this.blMain.NextTransNumber(boHead).ToString();
                this.strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues((long)eAppPrivileges.PRV_TRN_ACC_JournalEntry);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the entered date across vouchers and chooses where the cursor goes. If the date is
        /// still today, focus moves to the debit ledger. Otherwise focus moves to the date field.
        /// </summary>
        public override void NewDetails()
        {
            try
            {
                this.Clear();
                if (mskTransDate.Text == BOGlobal.DateToday.ToString("dd/MM/yyyy"))
                {
                    lupDebitLedgers.Focus();
                }
                else
                {
                    mskTransDate.Focus();
                    mskTransDate.SelectionStart = 0;
                    // In the dd/MM/yyyy text, characters 3 and 4 hold the month. If the month
                    // matches the current month, only the two day digits are selected; otherwise
                    // five characters ("dd/MM") are selected so the day and month can be retyped
                    // together.
                    if (mskTransDate.Text.Substring(3, 2) == BOGlobal.DateToday.ToString("MM"))
                    {
                        mskTransDate.SelectionLength = 2;
                    }
                    else
                    {
                        mskTransDate.SelectionLength = 5;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds boHead from the controls and passes it to blMain.SaveDetails. EditMode comes from
        /// blnEditMode, so a record loaded by FindDetails is saved as an edit, and one after Clear
        /// as a new voucher.
        /// </summary>
        public override void SaveDetails()
        {
            try
            {
                this.boHead.EditMode = this.blnEditMode;
                this.boHead.PrivilegeValue = this.strPrivilegeValue;
                this.boHead.YearNumber = BOGlobal.YearNumber;
                this.boHead.SeriesNumber = 1;
                this.boHead.TransactionNumber = BLCommon.UnboxLongInt(this.txtTransNumber.Text);
                this.boHead.TransactionDate = BLCommon.UnboxDateString(this.mskTransDate.Text);
                // The reconcile date is taken from the same date field as the transaction date, so
                // the two always match on save.
                this.boHead.ReconcileDate = BLCommon.UnboxDateString(this.mskTransDate.Text);
                this.boHead.TransactionAmount = BLCommon.UnboxDouble(this.txtTransAmount.Text);
                // The narration is passed through UnboxString with a limit of 250.
                this.boHead.TransactionRemarks = BLCommon.UnboxString(this.txtTransNarration.Text, 250);
                // The credit ledger is stored as the Book side and the debit ledger as the Head
                // side: the posting of a journal (type 20) swaps them, debiting the Head.
                this.boHead.LedgerNumberBook = this.lupCreditLedgers.NumberColumn;
                this.boHead.LedgerNumberHead = this.lupDebitLedgers.NumberColumn;
                // Both cheque fields receive the literal text "null", not a C# null.
                this.boHead.ChequeDate = "null";
                this.boHead.ChequeIssued = "null";
                // On success NewDetails clears the form for the next voucher; on failure the form
                // keeps its values and shows the business layer's error.
                if (this.blMain.SaveDetails(this.boHead))
                {
                    this.NewDetails();
                }
                else
                {
                    this.objErr = this.blMain.objErr;
                    MessageBox.Show(this.objErr.ErrorMessage, this.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads the voucher with the given internal key. It counts as found only when the result
        /// is non-null and its EditMode is true, and only then are the controls filled.
        /// </summary>
        public override void FindDetails(long lngTransHeadNumber)
        {
            bool blnFound = false;
            string strMessage = "";
            try
            {
                boHead = this.blMain.FindDetails(lngTransHeadNumber);
                if (boHead != null && this.boHead.EditMode)
                    blnFound = true;
                if (blnFound)
                {
                    this.blnEditMode = this.boHead.EditMode;
                    this.boHead.PrivilegeValue = this.strPrivilegeValue;
                    // The Tag keeps the internal key, while the Text shows the voucher number the
                    // user sees.
                    this.txtTransNumber.Tag = this.boHead.TransHeadNumber.ToString();
                    this.txtTransNumber.Text = this.boHead.TransactionNumber.ToString();
                    this.mskTransDate.Text = boHead.TransactionDate;
                    lupDebitLedgers.NumberColumn = boHead.LedgerNumberHead;
                    lupDebitLedgers.NameColumn = boHead.LedgerNameHead;
                    lupCreditLedgers.NumberColumn = boHead.LedgerNumberBook;
                    lupCreditLedgers.NameColumn = boHead.LedgerNameBook;
                    // The amount is shown with two decimals, for example 1250.5 becomes "1250.50".
                    this.txtTransAmount.Text = this.boHead.TransactionAmount.ToString("0.00");
                    this.txtTransNarration.Text = this.boHead.TransactionRemarks;
                }
                else
                {
                    strMessage = this.objErr.ErrorMessage;
                    // An empty error message falls back to a fixed "not found" text.
                    if (string.IsNullOrEmpty(strMessage))
                    {
                        strMessage = "Search document not found";
                    }
                    MessageBox.Show(strMessage, "Find" + this.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.boHead.TransHeadNumber = this.blMain.NextKeyNumber(boHead);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Requires the Delete privilege and a loaded record (boHead.EditMode). DelConfirmation is
        /// reset to 0 before the prompts.
        /// </summary>
        public override void DeleteDetails()
        {
            try
            {
                this.boHead.DelConfirmation = 0;
                if (!new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(this.strPrivilegeValue, ePrivileges.Delete))
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Shows each text returned by DeleteConfirmation. The loop repeats while
                    // boHead.DelConfirmation is below 2, and a No at any prompt returns without
                    // deleting.
                    do
                    {
                        if (MessageBox.Show(this.blMain.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    while (boHead.DelConfirmation < 2);
                    // The delete runs only when the confirmation count is exactly 2; afterwards
                    // NewDetails clears the form.
                    if ((this.boHead.DelConfirmation == 2) && this.blMain.DeleteDetails(this.boHead))
                    {
                        this.NewDetails();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public override void PrintDetails(bool Preview)
        {
            bool blnPrivilege = false;
            try
            {
                // Only the print privilege is checked here, and a failure is reported from
                // BLMaster.objErr.
                blnPrivilege = this.blMain.PrivilegeValidation(this.strPrivilegeValue, ePrivileges.Print);
                if (!blnPrivilege)
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Requires the View privilege. It asks blMain for the neighbouring key of the current
        /// boHead, in the direction set by blnNext, and treats 0 or less as no further document.
        /// </summary>
        public override void BrowseDetails(bool blnNext)
        {
            long lngBrowseNumber = 0;
            bool blnPrivilege = false;
            try
            {
                blnPrivilege = blMain.PrivilegeValidation(this.strPrivilegeValue, ePrivileges.View);
                if (blnPrivilege)
                {
                    lngBrowseNumber = blMain.BrowseNextNumber(boHead, blnNext);
                    if (lngBrowseNumber > 0)
                    {
                        // Clear runs before FindDetails, so the form starts from a reset state and
                        // a fresh privilege string before the found record is copied in.
                        this.Clear();
                        this.FindDetails(lngBrowseNumber);
                    }
                    else
                    {
                        lngBrowseNumber = 0;
                        MessageBox.Show("This is the first document", "Find" + this.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(this.blMain.objErr.ErrorMessage, this.blMain.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtTransNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Pressing Enter in the narration asks whether to save. The dialog defaults to No,
                // so a second Enter does not save by accident.
                if ((e.KeyChar == '\r') &&
                    (MessageBox.Show("Do you want to save this voucher", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                {
                    this.SaveDetails();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Exchanges the number and name of the two ledger lookups through temporaries. The credit
        /// values are saved first because they are overwritten in the next step.
        /// </summary>
        private void btnSwapLedgers_Click(object sender, EventArgs e)
        {
            long lngLedgerNumber = 0;
            string strLedgerName = "";
            try
            {
                // The credit values pass through UnboxLongInt and UnboxString (limit 250) before
                // being written into the debit lookup.
                lngLedgerNumber = BLCommon.UnboxLongInt(lupCreditLedgers.NumberColumn);
                strLedgerName = BLCommon.UnboxString(lupCreditLedgers.NameColumn, 250);
                lupCreditLedgers.NumberColumn = lupDebitLedgers.NumberColumn;
                lupCreditLedgers.NameColumn = lupDebitLedgers.NameColumn;
                lupDebitLedgers.NumberColumn = lngLedgerNumber;
                lupDebitLedgers.NameColumn = strLedgerName;
            }
            catch (Exception)
            { }
        }
        private void txtTransAmount_Enter(object sender, EventArgs e)
        {
            try
            {
                // Fills in the narration only when it is still empty and both ledgers have names,
                // so text the user typed is never overwritten. For example, credit "Cash" and
                // debit "Rent" give "JR: Cr. Cash, Dr. Rent".
                if ((string.IsNullOrEmpty(this.txtTransNarration.Text) == true) &&
                    (string.IsNullOrEmpty(this.lupCreditLedgers.NameColumn) == false) &&
                    (string.IsNullOrEmpty(this.lupDebitLedgers.NameColumn) == false))
                {
                    this.txtTransNarration.Text = "JR: Cr. " + lupCreditLedgers.NameColumn + ", Dr. " + lupDebitLedgers.NameColumn;
                }
            }
            catch (Exception)
            { }
        }

        private void txtTransNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selecting all lets a generated narration be replaced by typing over it.
                this.txtTransNarration.SelectAll();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// After a debit ledger is chosen, shows its balance as of BOGlobal.DateToday through the
        /// lookup's validation title and message. A ledger number of 0 means nothing is selected,
        /// so no balance is fetched.
        /// </summary>
        private void lupDebitLedgers_Validated(object sender, EventArgs e)
        {
            long lngLedgerNumber = 0;
            String strBalance = "";
            double dblBalance = 0;
            try 
            {
                lngLedgerNumber = lupDebitLedgers.NumberColumn;
                if (lngLedgerNumber != 0)
                {
                    // LedgerBalanceText returns the formatted balance and also writes a numeric
                    // balance into dblBalance through the ref parameter.
                    strBalance = new BLReportAccounts().LedgerBalanceText(lngLedgerNumber, BOGlobal.DateToday, ref dblBalance);
                    lupDebitLedgers.ValidationTitle = lupDebitLedgers.NameColumn;
                    lupDebitLedgers.ValidationMessage = "Ledger Balance : " + strBalance;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LUP Validated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as the debit handler but for the credit lookup, so each side shows its own balance
        /// after it is validated.
        /// </summary>
        private void lupCreditLedgers_Validated(object sender, EventArgs e)
        {
            long lngLedgerNumber = 0;
            String strBalance = "";
            double dblBalance = 0;
            try
            {
                lngLedgerNumber = lupCreditLedgers.NumberColumn;
                if (lngLedgerNumber != 0)
                {
                    strBalance = new BLReportAccounts().LedgerBalanceText(lngLedgerNumber, BOGlobal.DateToday, ref dblBalance);
                    lupCreditLedgers.ValidationTitle = lupCreditLedgers.NameColumn;
                    lupCreditLedgers.ValidationMessage = "Ledger Balance : " + strBalance;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LUP Validated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and the ToolTip created with it, only on an
            // explicit dispose and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJournalEntry));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBook = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.lupDebitLedgers = new MasterTools.UIL.LookupDropdown();
            this.lupCreditLedgers = new MasterTools.UIL.LookupDropdown();
            this.txtTransNarration = new UserControls.UIL.TextControl();
            this.mskTransDate = new UserControls.UIL.MaskedControl();
            this.txtTransAmount = new UserControls.UIL.TextControl();
            this.txtTransNumber = new UserControls.UIL.TextControl();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSwapLedgers = new System.Windows.Forms.Button();
            this.tipJournal = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 94);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 144);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Date";
            // 
            // lblBook
            // 
            this.lblBook.AutoSize = true;
            this.lblBook.Location = new System.Drawing.Point(30, 194);
            this.lblBook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(92, 19);
            this.lblBook.TabIndex = 6;
            this.lblBook.Text = "Debit Ledger";
            // 
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.Location = new System.Drawing.Point(30, 244);
            this.lblHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(96, 19);
            this.lblHead.TabIndex = 8;
            this.lblHead.Text = "Credit Ledger";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 294);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 19);
            this.label5.TabIndex = 10;
            this.label5.Text = "Amount";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 344);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 19);
            this.label6.TabIndex = 12;
            this.label6.Text = "Narration";
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLabel,
            this.tsslHelp,
            this.tspbStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 408);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(634, 23);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslLabel
            // 
            this.tsslLabel.AutoSize = false;
            this.tsslLabel.Name = "tsslLabel";
            this.tsslLabel.Size = new System.Drawing.Size(300, 18);
            this.tsslLabel.Text = "Ready";
            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslHelp
            // 
            this.tsslHelp.AutoSize = false;
            this.tsslHelp.Name = "tsslHelp";
            this.tsslHelp.Size = new System.Drawing.Size(150, 18);
            this.tsslHelp.Text = "Press F1 for help";
            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspbStatus
            // 
            this.tspbStatus.Name = "tspbStatus";
            this.tspbStatus.Size = new System.Drawing.Size(89, 17);
            // 
            // lupDebitLedgers
            // 
            this.lupDebitLedgers.CreateButton = true;
            this.lupDebitLedgers.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lupDebitLedgers.Location = new System.Drawing.Point(160, 190);
            this.lupDebitLedgers.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lupDebitLedgers.MasterBasic = null;
            this.lupDebitLedgers.MasterDetail = null;
            this.lupDebitLedgers.MasterGroup = null;
            this.lupDebitLedgers.Name = "lupDebitLedgers";
            this.lupDebitLedgers.NameColumn = "";
            this.lupDebitLedgers.NumberColumn = 0;
            this.lupDebitLedgers.Size = new System.Drawing.Size(336, 27);
            this.lupDebitLedgers.TabIndex = 7;
            this.lupDebitLedgers.ValidationTitle = null;
            this.lupDebitLedgers.Validated += new System.EventHandler(this.lupDebitLedgers_Validated);
            // 
            // lupCreditLedgers
            // 
            this.lupCreditLedgers.CreateButton = true;
            this.lupCreditLedgers.Location = new System.Drawing.Point(160, 240);
            this.lupCreditLedgers.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.lupCreditLedgers.MasterBasic = null;
            this.lupCreditLedgers.MasterDetail = null;
            this.lupCreditLedgers.MasterGroup = null;
            this.lupCreditLedgers.Name = "lupCreditLedgers";
            this.lupCreditLedgers.NameColumn = "";
            this.lupCreditLedgers.NumberColumn = 0;
            this.lupCreditLedgers.Size = new System.Drawing.Size(336, 27);
            this.lupCreditLedgers.TabIndex = 9;
            this.lupCreditLedgers.ValidationTitle = null;
            this.lupCreditLedgers.Validated += new System.EventHandler(this.lupCreditLedgers_Validated);
            // 
            // txtTransNarration
            // 
            this.txtTransNarration.HelpText = null;
            this.txtTransNarration.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNarration.Location = new System.Drawing.Point(160, 340);
            this.txtTransNarration.Name = "txtTransNarration";
            this.txtTransNarration.RupeeFormat = false;
            this.txtTransNarration.Size = new System.Drawing.Size(376, 27);
            this.txtTransNarration.StatusLabel = null;
            this.txtTransNarration.TabIndex = 13;
            this.txtTransNarration.TextEdited = false;
            this.txtTransNarration.ToolTipText = null;
            this.txtTransNarration.ValidationText = null;
            this.txtTransNarration.ValidationTitle = null;
            this.txtTransNarration.Enter += new System.EventHandler(this.txtTransNarration_Enter);
            this.txtTransNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransNarration_KeyPress);
            // 
            // mskTransDate
            // 
            this.mskTransDate.Location = new System.Drawing.Point(160, 140);
            this.mskTransDate.Mask = "##/##/####";
            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskTransDate.Name = "mskTransDate";
            this.mskTransDate.Size = new System.Drawing.Size(160, 27);
            this.mskTransDate.TabIndex = 5;
            this.mskTransDate.TextEdited = false;
            this.mskTransDate.ValidatingType = typeof(System.DateTime);
            this.mskTransDate.ValidationError = false;
            this.mskTransDate.ValidationText = null;
            // 
            // txtTransAmount
            // 
            this.txtTransAmount.HelpText = null;
            this.txtTransAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransAmount.Location = new System.Drawing.Point(160, 290);
            this.txtTransAmount.Name = "txtTransAmount";
            this.txtTransAmount.RupeeFormat = false;
            this.txtTransAmount.Size = new System.Drawing.Size(160, 27);
            this.txtTransAmount.StatusLabel = null;
            this.txtTransAmount.TabIndex = 11;
            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransAmount.TextEdited = false;
            this.txtTransAmount.ToolTipText = null;
            this.txtTransAmount.ValidationText = null;
            this.txtTransAmount.ValidationTitle = null;
            this.txtTransAmount.Enter += new System.EventHandler(this.txtTransAmount_Enter);
            // 
            // txtTransNumber
            // 
            this.txtTransNumber.HelpText = null;
            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtTransNumber.Location = new System.Drawing.Point(160, 90);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.ReadOnly = true;
            this.txtTransNumber.RupeeFormat = false;
            this.txtTransNumber.Size = new System.Drawing.Size(160, 27);
            this.txtTransNumber.StatusLabel = null;
            this.txtTransNumber.TabIndex = 3;
            this.txtTransNumber.TextEdited = false;
            this.txtTransNumber.ToolTipText = null;
            this.txtTransNumber.ValidationText = null;
            this.txtTransNumber.ValidationTitle = null;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblSubTitle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitle.Location = new System.Drawing.Point(12, 35);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(251, 15);
            this.lblSubTitle.TabIndex = 1;
            this.lblSubTitle.Text = "(Accounts Head to Account Head Transaction";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(634, 61);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "ACCOUNTS JOURNAL ENTRY";
            // 
            // btnSwapLedgers
            // 
            this.btnSwapLedgers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwapLedgers.Image = ((System.Drawing.Image)(resources.GetObject("btnSwapLedgers.Image")));
            this.btnSwapLedgers.Location = new System.Drawing.Point(515, 190);
            this.btnSwapLedgers.Name = "btnSwapLedgers";
            this.btnSwapLedgers.Size = new System.Drawing.Size(60, 77);
            this.btnSwapLedgers.TabIndex = 15;
            this.btnSwapLedgers.TabStop = false;
            this.btnSwapLedgers.Text = "Swap\r\nLedgers";
            this.btnSwapLedgers.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSwapLedgers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tipJournal.SetToolTip(this.btnSwapLedgers, "Swap credit and debit ledgers mutually");
            this.btnSwapLedgers.UseVisualStyleBackColor = true;
            this.btnSwapLedgers.Click += new System.EventHandler(this.btnSwapLedgers_Click);
            // 
            // frmJournalEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 431);
            this.Controls.Add(this.btnSwapLedgers);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lupDebitLedgers);
            this.Controls.Add(this.lupCreditLedgers);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtTransNarration);
            this.Controls.Add(this.mskTransDate);
            this.Controls.Add(this.txtTransAmount);
            this.Controls.Add(this.txtTransNumber);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblBook);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJournalEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Journal Entry";
            this.Load += new System.EventHandler(this.frmJournalEntry_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
