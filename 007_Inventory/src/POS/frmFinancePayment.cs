/*
 * Dialog that edits a caller-supplied BOFinancePayment: the caller sets FinPayment before showing
 * the form, Load copies its values into the controls, and Accept checks the financier and writes
 * the edited values back. After the form closes, the caller reads PaymentAccepted to decide
 * whether to use FinPayment.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BOL;

namespace Inventory.POS
{
    /// <summary>
    /// Finance payment of a sale: the financier (a payment type of account type 5 in the credit
    /// card master), the loan reference and the installment amount. The financier's ledger becomes
    /// FinPayment.LedgerNumber, which the sale posts to; PaymentAccepted tells the caller that
    /// FinPayment holds the details.
    /// </summary>
    public partial class frmFinancePayment : Form
    {
        /// <summary>
        /// Starts as a fresh instance so Load can read it even if the caller never assigns one.
        /// </summary>
        public BOFinancePayment FinPayment { get; set; } = new BOFinancePayment();
        public bool PaymentAccepted { get; set; }

        public frmFinancePayment()
        {
            InitializeComponent();
        }

        private void frmFinancePayment_Load(object sender, EventArgs e)
        {
            try
            {
                PaymentAccepted = false;
                // The display and value members are set before DataSource, so the binding uses
                // them from the start and SelectedValue yields the financier number.
                cboFinancier.DisplayMember = "NameColumn";
                cboFinancier.ValueMember = "NumberColumn";
                cboFinancier.DataSource = new Accounts.BLL.BLMstrCreditCards().ListFinanciers();
                // Zero means no financier has been chosen yet, so the list's default selection is
                // kept.
                if (FinPayment.CreditCardNumber != 0) cboFinancier.SelectedValue = FinPayment.CreditCardNumber;
                txtInvoiceNumber.Text = FinPayment.InvoiceNumber;
                txtCustomerName.Text = FinPayment.CustomerName;
                txtReference.Text = FinPayment.PaymentReference;
                // A zero installment shows as blank rather than as a formatted zero.
                txtInstallment.Text = FinPayment.InstallmentAmount == 0 ? "" : BLCommon.AmountFormat(FinPayment.InstallmentAmount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks Accept until a financier with a nonzero number is selected.
                if (BLCommon.UnboxInteger(cboFinancier.SelectedValue) == 0)
                {
                    MessageBox.Show("Please select the financier", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboFinancier.Focus();
                    return;
                }
                FinPayment.CreditCardNumber = BLCommon.UnboxInteger(cboFinancier.SelectedValue);
                FinPayment.LedgerNumber = new Accounts.BLL.BLMstrCreditCards().FindCardLedger(FinPayment.CreditCardNumber);
                FinPayment.CustomerName = BLCommon.UnboxString(txtCustomerName.Text.Trim(), 150);
                FinPayment.PaymentReference = BLCommon.UnboxString(txtReference.Text.Trim(), 25);
                FinPayment.InstallmentAmount = BLCommon.UnboxDouble(txtInstallment.Text);
                // Set only after every field is written. If any step throws, the flag stays false
                // and the form stays open, though FinPayment may already hold some new values.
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
            // Esc also reaches here because btnCancel is the form's CancelButton; FinPayment is
            // not touched.
            PaymentAccepted = false;
            Close();
        }
    }
}
