/*
 * Takes how a counter sale is paid and hands the choice back to the caller. The caller sets
 * TransactionAmount, and may fill CashTender with an earlier choice, before showing the form. Load
 * binds the debtor, card and payment type lists, puts any earlier choice back on screen, and
 * enables only the fields that the chosen type uses. Accept checks the choice and writes it into
 * the same CashTender object. It sets PaymentAccepted only when every check passes. Cancel, or
 * closing the window, leaves PaymentAccepted false.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using TransTools.BOL;
using Inventory.BOL;

namespace Inventory.SalesCounter.UIL
{
    /// <summary>
    /// Payment popup of a counter sale: the payment type (cash, credit, card ...) with the debtor
    /// for credit and the card with its reference for card, and the cash tendered with the balance
    /// to return. The chosen values go back in CashTender; PaymentAccepted tells the caller they do.
    /// </summary>
    public partial class frmCounterPayment : Form
    {
        /// <summary>
        /// Starts as a new object, so Load has values to read when the caller gives none. Accept
        /// writes into whatever object this property holds.
        /// </summary>
        public BOPaymentPopup CashTender { get; set; } = new BOPaymentPopup();
        /// <summary>
        /// Must be set before the form loads. Load shows it, and it is subtracted from the tendered
        /// cash to give the balance.
        /// </summary>
        public double TransactionAmount { get; set; }
        /// <summary>
        /// Load resets this to false. It becomes true only at the end of a successful Accept.
        /// </summary>
        public bool PaymentAccepted { get; set; }

        public frmCounterPayment()
        {
            InitializeComponent();
        }

        private void frmCounterPayment_Load(object sender, EventArgs e)
        {
            try
            {
                PaymentAccepted = false;
                txtAmount.Text = BLCommon.AmountFormat(TransactionAmount);
                cboLedger.DisplayMember = "NameColumn";
                cboLedger.ValueMember = "NumberColumn";
                cboLedger.DataSource = new Accounts.BLL.BLMstrLedger().ListAccountDebtors();
                cboCreditCard.DisplayMember = "CreditCardName";
                cboCreditCard.ValueMember = "CreditCardNumber";
                cboCreditCard.DataSource = new Accounts.BLL.BLMstrCreditCards().ListCreditCards();
                cboAccType.DisplayMember = "NameColumn";
                cboAccType.ValueMember = "NumberColumn";
                cboAccType.DataSource = Inventory.BLL.BLGeneral.ListAccPaymentTypes();

                // The earlier choices are restored only after every list is bound, so each
                // SelectedValue can match an item in its list.
                cboAccType.SelectedValue = CashTender.AccountType;
                // A number of zero means no earlier choice, so the combo keeps the selection the
                // binding gave it.
                if (CashTender.LedgerNumber != 0) cboLedger.SelectedValue = CashTender.LedgerNumber;
                if (CashTender.CreditCardNumber != 0) cboCreditCard.SelectedValue = CashTender.CreditCardNumber;
                txtReference.Text = CashTender.PaymentReference;
                // A zero tender shows as an empty box, not a formatted zero. Setting the text also
                // runs the handler that fills in the balance.
                txtTenderCash.Text = CashTender.TenderCash == 0 ? "" : BLCommon.AmountFormat(CashTender.TenderCash);
                // Called directly, so the enabled fields match the restored type even if no
                // index-change event fired while loading.
                EnablePaymentFields();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The debtor is asked only for credit, the card and its reference only for card.
        /// </summary>
        private void EnablePaymentFields()
        {
            // For example, Card enables the card combo and the reference box and disables the
            // debtor. A type that is neither Credit nor Card disables all three.
            int intAccType = BLCommon.UnboxInteger(cboAccType.SelectedValue);
            cboLedger.Enabled = (intAccType == (int)eAccTypeMain.Credit);
            cboCreditCard.Enabled = (intAccType == (int)eAccTypeMain.Card);
            txtReference.Enabled = cboCreditCard.Enabled;
        }

        private void cboAccType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnablePaymentFields();
        }

        private void txtTenderCash_TextChanged(object sender, EventArgs e)
        {
            double dblTender = BLCommon.UnboxDouble(txtTenderCash.Text);
            // For example, a tender of 1000 on an amount of 850 shows a balance of 150, and a
            // tender of 800 shows -50. An empty or zero tender clears the balance.
            txtBalanceCash.Text = dblTender == 0 ? "" : BLCommon.AmountFormat(dblTender - TransactionAmount);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            int intAccType = 0;
            try
            {
                intAccType = BLCommon.UnboxInteger(cboAccType.SelectedValue);
                // Zero means no payment type is selected.
                if (intAccType == 0)
                {
                    MessageBox.Show("Please select the payment type", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (intAccType == (int)eAccTypeMain.Credit && BLCommon.UnboxLongInt(cboLedger.SelectedValue) == 0)
                {
                    MessageBox.Show("Please select a debtor for credit transaction", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (intAccType == (int)eAccTypeMain.Card && BLCommon.UnboxInteger(cboCreditCard.SelectedValue) == 0)
                {
                    MessageBox.Show("Please select the card", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only the fields of the chosen type are written below. Fields that belong to the
                // other type keep whatever CashTender already held.
                CashTender.AccountType = (byte)intAccType;
                CashTender.TransactionAmount = TransactionAmount;
                if (intAccType == (int)eAccTypeMain.Credit)
                {
                    CashTender.LedgerNumber = BLCommon.UnboxLongInt(cboLedger.SelectedValue);
                    CashTender.LedgerName = cboLedger.Text;
                    // The ledger code is not part of the combo's data, so it is looked up by
                    // ledger number.
                    CashTender.LedgerCode = new Accounts.BLL.BLMstrLedger().FindDetails(CashTender.LedgerNumber).Code;
                }
                if (intAccType == (int)eAccTypeMain.Card)
                {
                    CashTender.CreditCardNumber = BLCommon.UnboxInteger(cboCreditCard.SelectedValue);
                    CashTender.CreditCardName = cboCreditCard.Text;
                    CashTender.PaymentReference = BLCommon.UnboxString(txtReference.Text.Trim(), 25);
                }
                CashTender.TenderCash = BLCommon.UnboxDouble(txtTenderCash.Text);
                // Uses the same rule as the on-screen balance: no tender gives a balance of 0, not
                // a negative amount.
                CashTender.BalanceCash = CashTender.TenderCash == 0 ? 0 : CashTender.TenderCash - TransactionAmount;
                // Set before Close, so the caller sees it as soon as the form returns.
                PaymentAccepted = true;
                Close();
            }
            catch (Exception ex)
            {
                // If an exception occurs, the form stays open and PaymentAccepted stays false.
                // Fields written before the failure remain in CashTender.
                MessageBox.Show(ex.Message, "Accept", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves CashTender as it was.
            PaymentAccepted = false;
            Close();
        }
    }
}
