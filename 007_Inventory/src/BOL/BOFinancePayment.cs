/*
 * Carries one finance payment line: customer, invoice, ledger, card number, payment reference and
 * the installment amount.
 */
namespace Inventory.BOL
{
    public class BOFinancePayment
    {
        public string   CustomerName { get; set; }
        public string   InvoiceNumber { get; set; }
        public long     LedgerNumber { get; set; }
        public int      CreditCardNumber { get; set; }
        public string   PaymentReference { get; set; }
        public double   InstallmentAmount { get; set; }
    }
}
