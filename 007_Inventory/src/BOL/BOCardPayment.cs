/*
 * Holds one card payment's fields, keyed by transaction type and head number, with its reference
 * and reconcile date.
 */
namespace Inventory.BOL
{
    public class BOCardPayment
    {
        public long      TransHeadNumber { get; set; }
        public int       TransTypeNumber { get; set; }
        public int       CreditCardNumber { get; set; }
        public string    PaymentReference { get; set; }
        public string    ReconcileDate { get; set; }
       
    }
}
