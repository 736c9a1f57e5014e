/*
 * Enters, finds, browses, prints and deletes one-line vouchers of the type number given to the
 * constructor. Each voucher has a date, an account book, a ledger head, an amount and a narration.
 * A BOTransLedgerMain head object holds the voucher on screen, and a BLTransLedgerMain made for
 * the same type does every lookup, save and delete. Clear sets up a blank voucher with freshly
 * reserved key and voucher numbers, and FindDetails swaps in a stored one and turns on edit mode.
 * The Save, Delete and Print paths depend on which of these two states boHead is in. The overrides
 * are the commands of the WinForm base, and each shows its own error box rather than throwing.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// One-line voucher of the type given to the constructor (receipt, payment, and through the
    /// screens built on it cost-centre vouchers and special journals): one account book against one
    /// ledger head, saved and posted through BLTransLedgerMain like the contra and journal screens.
    /// </summary>
    public class frmVoucherEntry : WinForm
    {
        /// <summary>
        /// True only after FindDetails loads an existing voucher; Clear resets it, and SaveDetails
        /// copies it into boHead.EditMode before saving.
        /// </summary>
        private bool blnEditMode;
        /// <summary>
        /// The privilege string is fetched in Clear and attached to boHead on save and find, and
        /// PrintDetails checks the print right against it.
        /// </summary>
        private string strPrivilegeValue = "";
        private int intTransType;
        private BOError objErr = new BOError();
        /// <summary>
        /// Holds the voucher being edited or the blank one made by Clear; it is protected so that
        /// screens derived from this one can reach it.
        /// </summary>
        protected BOTransLedgerMain boHead;
        private BLTransLedgerMain blMain;

        private Label lblTitle;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.ComboControl cboBooks;
        private UserControls.UIL.ComboControl cboHeads;
        private UserControls.UIL.TextControl txtTransAmount;
        private UserControls.UIL.TextControl txtTransNarration;

        public frmVoucherEntry(int TypeNumber)
        {
            // intTransType must be set before InitializeComponent, which builds the title from it.
            intTransType = TypeNumber;
            boHead = new BOTransLedgerMain(TypeNumber);
            blMain = new BLTransLedgerMain(TypeNumber);
            InitializeComponent();
        }

        private void frmVoucherEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // Journal types move an amount between any two ledgers; the others between an
                // account book and a ledger.
                if (intTransType == (int)eTransTypes.JournalReceipt || intTransType == (int)eTransTypes.JournalPayment)
                    cboBooks.DataSource = new BLMstrLedger().ListAccountLedgers();
                else
                    cboBooks.DataSource = new BLMstrLedger().ListAccountBooks();
                // Both lists come from new BLMstrLedger objects and are bound before Clear sets up
                // the first voucher; any failure here is shown under the title Form Initialize.
                cboHeads.DataSource = new BLMstrLedger().ListAccountLedgers();
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            try
            {
                blnEditMode = false;
                txtTransAmount.Text = "";
                txtTransNarration.Text = "";
                // A new head object replaces any previously found voucher; the date and both combo
                // choices are not reset here.
                boHead = new BOTransLedgerMain(intTransType);
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = 1;
                // The internal head key and the visible voucher number are both asked for after
                // the year and series 1 are set on boHead.
                boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);
                txtTransNumber.Text = blMain.NextTransNumber(boHead).ToString();
                // Receipt entries fetch the receipt-entry privilege; every other type, including
                // journal and cost-centre vouchers, uses the payment-entry privilege.
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(intTransType == (int)eAccTransTypes.ReceiptEntry ? (long)eAppPrivileges.PRV_TRN_ACC_ReceiptEntry : (long)eAppPrivileges.PRV_TRN_ACC_PaymentEntry);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            Clear();
            mskTransDate.Focus();
        }

        public override void SaveDetails()
        {
            try
            {
                // Every field is copied from the screen into boHead at save time. TransHeadNumber
                // is not touched, so it stays either the key reserved by Clear or the one loaded
                // by FindDetails.
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = 1;
                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                // The reconcile date is filled with the voucher date.
                boHead.ReconcileDate = BLCommon.UnboxDateString(mskTransDate.Text);
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                boHead.LedgerNumberBook = BLCommon.UnboxLongInt(cboBooks.SelectedValue);
                boHead.LedgerNumberHead = BLCommon.UnboxLongInt(cboHeads.SelectedValue);
                boHead.TransactionRemarks = BLCommon.UnboxString(txtTransNarration.Text, 250);
                // Success starts a new voucher at once; on failure the form keeps what was typed
                // and shows the error name and message taken from blMain.
                if (blMain.SaveDetails(boHead))
                {
                    NewDetails();
                }
                else
                {
                    objErr = blMain.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void FindDetails(long lngTransHeadNumber)
        {
            try
            {
                BOTransLedgerMain boFound = blMain.FindDetails(lngTransHeadNumber);
                // A result is loaded only when it comes back with EditMode set. Otherwise the
                // screen stays as it was, and the message falls back to Search document not found
                // when blMain has no error text.
                if (boFound != null && boFound.EditMode)
                {
                    boHead = boFound;
                    blnEditMode = true;
                    boHead.PrivilegeValue = strPrivilegeValue;
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = boHead.TransactionDate;
                    cboBooks.SelectedValue = (int)boHead.LedgerNumberBook;     // for Mono: the lists' LedgerNumber is int
                    cboHeads.SelectedValue = (int)boHead.LedgerNumberHead;
                    txtTransAmount.Text = boHead.TransactionAmount.ToString();
                    txtTransNarration.Text = boHead.TransactionRemarks;
                }
                else
                {
                    MessageBox.Show(string.IsNullOrEmpty(blMain.objErr.ErrorMessage) ? "Search document not found" : blMain.objErr.ErrorMessage, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void SearchDetails()
        {
            // The search form receives the current head, and its dlgListTrans delegate is pointed
            // at blMain.SearchDetails, so it lists vouchers through this screen's ledger logic.
            TransTools.UIL.frmSearchTransaction frmSearch = new TransTools.UIL.frmSearchTransaction(boHead);
            try
            {
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blMain.SearchDetails);
                frmSearch.ShowDialog();
                // A head number of 0 means nothing was chosen, so no lookup is made.
                if (frmSearch.lngHeadNumber != 0) FindDetails(frmSearch.lngHeadNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Dispose runs after the catch, so the search form is released even when FindDetails
            // throws.
            frmSearch.Dispose();
        }

        public override void PrintDetails(bool Preview)
        {
            try
            {
                // The print right is checked before anything else, and a refusal shows blMain's
                // error.
                if (blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Print) == false)
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, blMain.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A direct print asks first; a preview opens as a child of the main window.
                if (Preview == false && MessageBox.Show("Print the voucher?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                // The printing class takes the parent window through a static field, which is set
                // again before every print.
                Accounts.EAL.EAPrintReceipt.frmMdiParent = MdiParent;
                // The report file is looked for under Reports in the program's start folder, and
                // the voucher is named by its type number and head number.
                new Accounts.EAL.EAPrintReceipt().PrintDocument(new BOPrintDocument { TransTypeNumber = intTransType, TransHeadNumber = boHead.TransHeadNumber, ShowPreview = Preview, ReportPath = Application.StartupPath + @"\Reports\VoucherPrint.rdlc" });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void DeleteDetails()
        {
            try
            {
                // Only a voucher loaded by FindDetails can be deleted; a blank one from Clear is
                // refused.
                if (boHead.EditMode == false)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The counter starts at 0 and the question is asked again until
                // boHead.DelConfirmation reaches 2. Inside the loop only DeleteConfirmation is
                // given boHead, and any No leaves with nothing deleted.
                boHead.DelConfirmation = 0;
                do
                {
                    if (MessageBox.Show(blMain.DeleteConfirmation(boHead), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                } while (boHead.DelConfirmation < 2);
                // Success needs both a true result and an ErrorNumber of 0 on blMain's error
                // object; otherwise that object's message is shown.
                if (blMain.DeleteDetails(boHead) && blMain.objErr.ErrorNumber == 0)
                {
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void BrowseDetails(bool blnNext)
        {
            try
            {
                // A result of 0 or less means no voucher lies in that direction, and the form is
                // left unchanged.
                long lngNextNumber = blMain.BrowseNextNumber(boHead, blnNext);
                if (lngNextNumber > 0)
                {
                    // Clear runs first, so that if the lookup fails boHead is a new voucher and
                    // not the one browsed from.
                    Clear();
                    FindDetails(lngNextNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Places a caption and its field on row intRow, with rows 34 pixels apart below the
        /// 55-pixel title and each label 3 pixels below its field. For example, row 5, Narration,
        /// puts the field at y 245, ending at 270 inside the 300-pixel client height.
        /// </summary>
        private Control AddField(string strLabel, Control ctlField, int intRow)
        {
            Label lblField = new Label();
            lblField.AutoSize = true;
            lblField.Location = new System.Drawing.Point(16, 78 + intRow * 34);
            lblField.Text = strLabel;
            ctlField.Location = new System.Drawing.Point(150, 75 + intRow * 34);
            ctlField.Size = new System.Drawing.Size(300, 25);
            Controls.Add(lblField);
            Controls.Add(ctlField);
            return ctlField;
        }

        /// <summary>
        /// Builds the title and the six fields. The title comes from the type's enum name: the
        /// regex puts a space before each capital that does not start a word, then the whole text
        /// is upper-cased, so JournalReceipt becomes JOURNAL RECEIPT and the window caption matches
        /// it. A type number with no enum name stays as digits. The voucher number field is
        /// read-only because Clear or FindDetails fills it.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            mskTransDate = new UserControls.UIL.MaskedControl();
            txtTransNumber = new UserControls.UIL.TextControl();
            cboBooks = new UserControls.UIL.ComboControl();
            cboHeads = new UserControls.UIL.ComboControl();
            txtTransAmount = new UserControls.UIL.TextControl();
            txtTransNarration = new UserControls.UIL.TextControl();
            SuspendLayout();

            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(480, 55);
            lblTitle.Text = System.Text.RegularExpressions.Regex.Replace(((eTransTypes)intTransType).ToString(), "(\\B[A-Z])", " $1").ToUpper();
            Controls.Add(lblTitle);

            cboBooks.DropDownStyle = ComboBoxStyle.DropDownList;
            cboHeads.DropDownStyle = ComboBoxStyle.DropDownList;
            txtTransNumber.ReadOnly = true;
            AddField("Date", mskTransDate, 0);
            AddField("Voucher Number", txtTransNumber, 1);
            AddField("Account Book", cboBooks, 2);
            AddField("Account Head", cboHeads, 3);
            AddField("Amount", txtTransAmount, 4);
            AddField("Narration", txtTransNarration, 5);

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(480, 300);
            Font = new System.Drawing.Font("Calibri", 11F);
            Name = "frmVoucherEntry";
            Text = lblTitle.Text;
            Load += frmVoucherEntry_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
