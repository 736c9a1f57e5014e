/*
 * Collects a bill's payment lines in a grid, checks them against the bill amount and hands them
 * back through CashTender. The caller fills CashTender before showing the form. Load builds the
 * payment column from the active payment types, kept in dtbCards. It then shows the lines already
 * in PayMultiple or, for an edited bill with none, the lines saved for the transaction. CardName
 * and CardNumber translate through dtbCards, so that list must be loaded before any line is shown
 * or read. Accept validates the lines, writes them and the customer fields into CashTender and
 * sets PaymentAccepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Split payment of a bill: one line per payment type (cash and cards are all payment types of
    /// the credit card master) with its reference and amount, which together must make up the bill
    /// amount (CashTender.TransactionAmount). An edited bill starts from the lines it was saved
    /// with. The lines go back in CashTender.PayMultiple with the customer, the reconcile date and
    /// the cash tendered; PaymentAccepted tells the caller they do.
    /// </summary>
    public partial class frmMultiplePayment : Form
    {
        /// <summary>
        /// Input and output of the dialog: the caller sets the bill amount, customer, ledger and
        /// transaction keys here, and Accept writes the payments back into the same object.
        /// </summary>
        public BOPaymentPopup CashTender { get; set; } = new BOPaymentPopup();
        /// <summary>
        /// True only after Accept has stored valid payments; Load and Cancel reset it, so closing
        /// the window any other way reads as no payment.
        /// </summary>
        public bool PaymentAccepted { get; set; }

        /// <summary>
        /// Active payment types, loaded once in Load; every lookup between a line's name and its
        /// number scans this table.
        /// </summary>
        private DataTable dtbCards = new DataTable();

        public frmMultiplePayment()
        {
            InitializeComponent();
        }

        private void frmMultiplePayment_Load(object sender, EventArgs e)
        {
            DataTable dtbSaved;
            DataGridViewComboBoxColumn colCard = new DataGridViewComboBoxColumn();
            try
            {
                PaymentAccepted = false;
                colCard.Name = "CreditCardNumber";
                colCard.HeaderText = "Payment";
                // The cell holds the payment name (shown as it is everywhere); its number is looked
                // up in the list when the lines are read.
                dtbCards = new Accounts.BLL.BLMstrCreditCards().ListActiveCreditCards();
                colCard.DisplayMember = "NameColumn";
                colCard.ValueMember = "NameColumn";
                colCard.DataSource = dtbCards;
                colCard.Width = 170;
                dgvPayment.Columns.Add(colCard);
                dgvPayment.Columns.Add("PaymentReference", "Reference");
                dgvPayment.Columns.Add("PaymentAmount", "Amount");
                dgvPayment.Columns["PaymentAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvPayment.Columns["PaymentAmount"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                txtAmount.Text = BLCommon.AmountFormat(CashTender.TransactionAmount);
                txtCustomerName.Text = CashTender.CustomerName;
                txtCustomerPhone.Text = CashTender.CustomerPhone;
                // A reconcile date that fails CheckIsDate falls back to today, written dd/MM/yyyy.
                txtReconcileDate.Text = BLCommon.CheckIsDate(CashTender.ReconcileDate) ? BLCommon.DateDataBoxing(CashTender.ReconcileDate) : DateTime.Today.ToString("dd/MM/yyyy");
                // A tendered cash of 0 shows as an empty box, and an empty box reads back as 0 on
                // Accept.
                txtTenderCash.Text = CashTender.TenderCash == 0 ? "" : BLCommon.AmountFormat(CashTender.TenderCash);

                // Lines already in PayMultiple come from an earlier Accept for this bill and take
                // precedence over the saved ones, so reopening the dialog shows what was last
                // entered.
                if (CashTender.PayMultiple != null)
                {
                    foreach (BOPayMultiple boPay in CashTender.PayMultiple)
                    {
                        dgvPayment.Rows.Add(CardName(boPay.CreditCardNumber), boPay.PaymentReference, BLCommon.AmountFormat(boPay.PaymentAmount));
                    }
                }
                else if (CashTender.EditMode)
                {
                    // Saved lines are read by transaction type and head; they carry no reference,
                    // so that cell starts empty.
                    dtbSaved = new Accounts.BLL.BLMstrCreditCards().SearchPaymentDetails(CashTender.TransTypeNumber, CashTender.TransHeadNumber);
                    if (dtbSaved != null)
                    {
                        foreach (DataRow drwPay in dtbSaved.Rows)
                        {
                            // A saved number not in the active list gives a null name and an empty
                            // cell, and ReadPayments then drops that line.
                            dgvPayment.Rows.Add(CardName(BLCommon.UnboxInteger(drwPay["NumberColumn"])), "", BLCommon.AmountFormat(drwPay["PaymentAmount"]));
                        }
                    }
                }
                // Fills the paid total from the loaded lines; otherwise it would stay empty until
                // the first cell edit.
                ShowPaidAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The payment lines of the grid; a line without a payment type or amount is no payment.
        /// </summary>
        private List<BOPayMultiple> ReadPayments()
        {
            List<BOPayMultiple> lboPayments = new List<BOPayMultiple>();
            BOPayMultiple boPay;

            foreach (DataGridViewRow dgrPay in dgvPayment.Rows)
            {
                if (dgrPay.IsNewRow) continue;
                boPay = new BOPayMultiple();
                // The cell holds the name; CardNumber turns it back into the number, or 0 when no
                // name matches.
                boPay.CreditCardNumber = CardNumber(dgrPay.Cells["CreditCardNumber"].Value);
                boPay.PaymentReference = BLCommon.UnboxString(dgrPay.Cells["PaymentReference"].Value, 25);
                boPay.PaymentAmount = BLCommon.UnboxDouble(dgrPay.Cells["PaymentAmount"].Value);
                // Every line is booked to the bill's ledger.
                boPay.LedgerNumber = CashTender.LedgerNumber;
                // Lines with no matched type or a zero amount neither count towards the paid total
                // nor reach CashTender.
                if (boPay.CreditCardNumber != 0 && boPay.PaymentAmount != 0)
                {
                    lboPayments.Add(boPay);
                }
            }
            return lboPayments;
        }

        private string CardName(int intCardNumber)
        {
            foreach (DataRow drwCard in dtbCards.Rows)
            {
                if (BLCommon.UnboxInteger(drwCard["NumberColumn"]) == intCardNumber) return BLCommon.UnboxString(drwCard["NameColumn"]);
            }
            return null;
        }

        private int CardNumber(object objCardName)
        {
            foreach (DataRow drwCard in dtbCards.Rows)
            {
                // When two payment types share a name, the first row's number wins.
                if (BLCommon.UnboxString(drwCard["NameColumn"]) == BLCommon.UnboxString(objCardName)) return BLCommon.UnboxInteger(drwCard["NumberColumn"]);
            }
            return 0;
        }

        private void ShowPaidAmount()
        {
            double dblPaid = 0;
            ReadPayments().ForEach(p => dblPaid += p.PaymentAmount);
            txtPaidAmount.Text = BLCommon.AmountFormat(dblPaid);
        }

        private void dgvPayment_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes after each committed cell edit, not on every keystroke.
            ShowPaidAmount();
        }

        private void txtTenderCash_TextChanged(object sender, EventArgs e)
        {
            double dblTender = BLCommon.UnboxDouble(txtTenderCash.Text);
            // Balance is tender minus bill: a tender of 150 on a bill of 120 shows 30.00, and a
            // shortfall shows as a negative amount.
            txtBalanceCash.Text = dblTender == 0 ? "" : BLCommon.AmountFormat(dblTender - CashTender.TransactionAmount);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            List<BOPayMultiple> lboPayments;
            double dblPaid = 0;
            try
            {
                lboPayments = ReadPayments();
                lboPayments.ForEach(p => dblPaid += p.PaymentAmount);
                if (lboPayments.Count == 0)
                {
                    MessageBox.Show("Please enter the payment details", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Rounding the difference to 2 places absorbs floating-point drift in the sum but
                // still rejects a real gap: lines of 60 and 39.99 on a bill of 100 differ by -0.01
                // and are refused.
                if (Math.Round(dblPaid - CashTender.TransactionAmount, 2) != 0)
                {
                    MessageBox.Show("The payments total " + BLCommon.AmountFormat(dblPaid) + ", the bill is " + BLCommon.AmountFormat(CashTender.TransactionAmount), "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!BLCommon.CheckIsDate(txtReconcileDate.Text))
                {
                    MessageBox.Show("Please enter a valid date", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtReconcileDate.Focus();
                    return;
                }
                // Nothing is written into CashTender until every check has passed, so a refused
                // Accept leaves it unchanged.
                CashTender.PayMultiple = lboPayments;
                CashTender.CustomerName = BLCommon.UnboxString(txtCustomerName.Text.Trim(), 150);
                CashTender.CustomerPhone = BLCommon.UnboxString(txtCustomerPhone.Text.Trim(), 50);
                CashTender.ReconcileDate = txtReconcileDate.Text;
                CashTender.TenderCash = BLCommon.UnboxDouble(txtTenderCash.Text);
                // Same rule as the balance box: 0 when no cash was tendered.
                CashTender.BalanceCash = CashTender.TenderCash == 0 ? 0 : CashTender.TenderCash - CashTender.TransactionAmount;
                PaymentAccepted = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Accept", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            PaymentAccepted = false;
            Close();
        }
    }
}
