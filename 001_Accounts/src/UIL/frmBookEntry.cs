/*
 * Enters, edits and deletes a voucher whose lines all belong to the one book picked in cboBooks.
 * Clear and FindDetails set the shared state, boHead and blnEditMode. Clear starts a new head with
 * the next key and voucher numbers. FindDetails loads a stored head and its lines and marks the
 * form as editing. SaveDetails rebuilds boHead's lines from the grid and saves them; DeleteDetails
 * deletes boHead, but only in edit mode.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Many-line voucher of one account book: each grid line is a receipt or a payment of the book
    /// from or to one ledger head. Saved through BLTransLedgerHead under the type given to the
    /// constructor (book entry by default), which posts the lines to the accounts.
    /// </summary>
    public class frmBookEntry : WinForm
    {
        /// <summary>
        /// The transaction type fixed at construction; it shapes the title and is given to every
        /// new head and every lookup.
        /// </summary>
        protected int intTransType;
        /// <summary>
        /// True only after FindDetails has loaded a voucher; it becomes the head's EditMode on save
        /// and gates DeleteDetails.
        /// </summary>
        private bool blnEditMode;
        private BOTransLedgerHead boHead;
        private BLTransLedgerHead blMain = new BLTransLedgerHead();

        private Label lblTitle;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.ComboControl cboBooks;
        private UserControls.UIL.TextControl txtTransRemarks;
        private DataGridView dgvDetails;
        private DataGridViewComboBoxColumn colLedger;

        public frmBookEntry() : this((int)eAccTransTypes.BookEntry)
        {
        }

        public frmBookEntry(int TypeNumber)
        {
            intTransType = TypeNumber;
            InitializeComponent();
        }

        private void frmBookEntry_Load(object sender, EventArgs e)
        {
            try
            {
                cboBooks.DataSource = new BLMstrLedger().ListAccountBooks();
                // The date is set once on load, so Clear and NewDetails leave a date the user has
                // changed in place.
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
                dgvDetails.Rows.Clear();
                txtTransRemarks.Text = "";
                // Year and series are set on the new head before it is passed to NextKeyNumber and
                // NextTransNumber.
                boHead = new BOTransLedgerHead(intTransType);
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = 1;
                boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);
                // The voucher number box is read-only, so its value only ever comes from here or
                // from a found voucher.
                txtTransNumber.Text = blMain.NextTransNumber(boHead).ToString();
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
            BOTransLedgerDetails boItem;
            try
            {
                boHead.EditMode = blnEditMode;
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = 1;
                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                boHead.TransactionRemarks = BLCommon.UnboxString(txtTransRemarks.Text, 250);
                // The detail list is emptied first, so lines from an earlier failed save are not
                // added a second time.
                boHead.TransDetails.Clear();
                foreach (DataGridViewRow dgrLine in dgvDetails.Rows)
                {
                    // Skips the grid's blank entry row, which otherwise would be saved as an empty
                    // line.
                    if (dgrLine.IsNewRow) continue;
                    boItem = new BOTransLedgerDetails();
                    // Every line takes the single book from cboBooks; the grid itself has no book
                    // column.
                    boItem.LedgerNumberBook = BLCommon.UnboxLongInt(cboBooks.SelectedValue);
                    object objHead = dgrLine.Cells["LedgerNumberHead"].Value;
                    // A cell holding a ledger name is turned into that ledger's number. A cell
                    // that already holds a number matches no name and passes through unchanged.
                    foreach (DataRow drLedger in ((DataTable)colLedger.DataSource).Rows) if (Equals(drLedger["NameColumn"], objHead)) objHead = drLedger["NumberColumn"];    // for Mono, whose cell keeps the picked ledger's name
                    boItem.LedgerNumberHead = BLCommon.UnboxLongInt(objHead);
                    boItem.TransNarration = BLCommon.UnboxString(dgrLine.Cells["TransNarration"].Value, 250);
                    boItem.ReceiptAmount = BLCommon.UnboxDouble(dgrLine.Cells["ReceiptAmount"].Value);
                    boItem.PaymentAmount = BLCommon.UnboxDouble(dgrLine.Cells["PaymentAmount"].Value);
                    boHead.TransDetails.Add(boItem);
                }
                if (blMain.SaveDetails(boHead))
                {
                    // On success the form resets at once, so the next voucher gets a new number.
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, blMain.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                // The lookup is limited to this form's transaction type, so a head number of
                // another type returns nothing.
                BOTransLedgerHead boFound = blMain.FindDetails(lngTransHeadNumber, intTransType);
                if (boFound == null)
                {
                    MessageBox.Show("Search document not found", "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                boHead = boFound;
                // Marks the voucher as being edited, so a later save updates it and delete is
                // allowed.
                blnEditMode = true;
                txtTransNumber.Text = boHead.TransactionNumber.ToString();
                mskTransDate.Text = BLCommon.DateDataBoxing(boHead.TransactionDate);
                txtTransRemarks.Text = boHead.TransactionRemarks;
                dgvDetails.Rows.Clear();
                foreach (BOTransLedgerDetails boItem in new BLTransLedgerDetails().FindDetails(lngTransHeadNumber))
                {
                    // Each line resets the book, so the combo ends on the last line's book.
                    cboBooks.SelectedValue = (int)boItem.LedgerNumberBook;    // for Mono, which matches a combo value by type
                    object objHead = boItem.LedgerNumberHead;
                    foreach (DataRow drLedger in ((DataTable)colLedger.DataSource).Rows) if (BLCommon.UnboxLongInt(drLedger["NumberColumn"]) == boItem.LedgerNumberHead) objHead = drLedger["NameColumn"];    // for Mono, whose cell holds the ledger's name
                    // Values go in the order the columns were added: ledger, narration, receipt,
                    // payment.
                    dgvDetails.Rows.Add(objHead, boItem.TransNarration, boItem.ReceiptAmount, boItem.PaymentAmount);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void DeleteDetails()
        {
            try
            {
                if (blnEditMode == false)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // No is the default button, so pressing Enter does not delete.
                if (MessageBox.Show("Are you sure to delete the selected transaction?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (blMain.DeleteDetails(boHead)) NewDetails();
                    else MessageBox.Show(blMain.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Places a caption and its control in one of the header columns, 200 pixels apart; column
        /// 2, for example, puts both at x = 12 + 2 × 200 = 412.
        /// </summary>
        private void AddField(string strLabel, Control ctlField, int intColumn)
        {
            Label lblField = new Label();
            lblField.AutoSize = true;
            lblField.Location = new System.Drawing.Point(12 + intColumn * 200, 62);
            lblField.Text = strLabel;
            ctlField.Location = new System.Drawing.Point(12 + intColumn * 200, 84);
            ctlField.Size = new System.Drawing.Size(190, 25);
            Controls.Add(lblField);
            Controls.Add(ctlField);
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            mskTransDate = new UserControls.UIL.MaskedControl();
            txtTransNumber = new UserControls.UIL.TextControl();
            cboBooks = new UserControls.UIL.ComboControl();
            txtTransRemarks = new UserControls.UIL.TextControl();
            dgvDetails = new DataGridView();
            colLedger = new DataGridViewComboBoxColumn();
            SuspendLayout();

            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(820, 50);
            lblTitle.Text = Regex.Replace(((eTransTypes)intTransType).ToString(), "(\\B[A-Z])", " $1").ToUpper();
            Controls.Add(lblTitle);

            cboBooks.DropDownStyle = ComboBoxStyle.DropDownList;
            txtTransNumber.ReadOnly = true;
            AddField("Date", mskTransDate, 0);
            AddField("Voucher Number", txtTransNumber, 1);
            AddField("Account Book", cboBooks, 2);
            AddField("Remarks", txtTransRemarks, 3);

            colLedger.Name = "LedgerNumberHead";
            colLedger.HeaderText = "Account Head";
            colLedger.DisplayMember = "NameColumn";
            colLedger.ValueMember = "NumberColumn";
            colLedger.Width = 260;
            colLedger.DataSource = new BLMstrLedger().ListAccountLedgers();     // for Mono: before the column is added, or the new row's cell lists nothing
            dgvDetails.Columns.Add(colLedger);
            dgvDetails.Columns.Add("TransNarration", "Narration");
            dgvDetails.Columns.Add("ReceiptAmount", "Receipt");
            dgvDetails.Columns.Add("PaymentAmount", "Payment");
            dgvDetails.Columns["TransNarration"].Width = 260;
            dgvDetails.Location = new System.Drawing.Point(12, 122);
            dgvDetails.Size = new System.Drawing.Size(796, 300);
            dgvDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(dgvDetails);

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(820, 440);
            Font = new System.Drawing.Font("Calibri", 11F);
            Name = "frmBookEntry";
            Text = lblTitle.Text;
            Load += frmBookEntry_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
