/*
 * Shows the amount due from CashTender and lets the cashier pick the card and enter its reference
 * and reconcile date. The values are written back into CashTender only when Accept passes its
 * checks. The caller sets CashTender before showing the form and reads PaymentAccepted afterwards;
 * closing any other way leaves PaymentAccepted false.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Card payment of a counter sale: the amount due (CashTender.TransactionAmount) is paid by the
    /// card chosen, with its last four digits as the payment reference and the reconcile date.
    /// PaymentAccepted tells the caller that CashTender holds the card details.
    /// </summary>
    public partial class frmCounterPayment : Form
    {
        /// <summary>
        /// Set by the caller before showing; Load fills the controls from it, so a reopened dialog
        /// shows the card details accepted earlier.
        /// </summary>
        public BOPaymentPopup CashTender { get; set; } = new BOPaymentPopup();
        public bool PaymentAccepted { get; set; }

        public frmCounterPayment()
        {
            InitializeComponent();
        }

        private void frmCounterPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // Reset on every show, so only an Accept during this showing reports true.
                PaymentAccepted = false;
                cboCreditCard.DisplayMember = "CreditCardName";
                cboCreditCard.ValueMember = "CreditCardNumber";
                cboCreditCard.DataSource = new Accounts.BLL.BLMstrCreditCards().ListCreditCards();
                txtAmount.Text = BLCommon.AmountFormat(CashTender.TransactionAmount);
                // A card number of 0 means none was chosen yet, which leaves the list's own first
                // selection.
                if (CashTender.CreditCardNumber != 0) cboCreditCard.SelectedValue = CashTender.CreditCardNumber;
                txtReference.Text = CashTender.PaymentReference;
                // A valid earlier reconcile date is kept; otherwise today's date is proposed.
                txtReconcileDate.Text = BLCommon.CheckIsDate(CashTender.ReconcileDate) ? BLCommon.DateDataBoxing(CashTender.ReconcileDate) : DateTime.Today.ToString("dd/MM/yyyy");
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
                // A card and a valid date are both required before anything is written to
                // CashTender, so a refused Accept leaves it unchanged.
                if (BLCommon.UnboxInteger(cboCreditCard.SelectedValue) == 0)
                {
                    MessageBox.Show("Please select the card", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCreditCard.Focus();
                    return;
                }
                if (!BLCommon.CheckIsDate(txtReconcileDate.Text))
                {
                    MessageBox.Show("Please enter a valid date", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtReconcileDate.Focus();
                    return;
                }
                CashTender.CreditCardNumber = BLCommon.UnboxInteger(cboCreditCard.SelectedValue);
                // The displayed card name is stored alongside its number.
                CashTender.CreditCardName = cboCreditCard.Text;
                CashTender.PaymentReference = BLCommon.UnboxString(txtReference.Text.Trim(), 25);
                CashTender.ReconcileDate = txtReconcileDate.Text;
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
