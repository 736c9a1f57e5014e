/*
 * Data shapes for a payment dialog. BOPaymentPopup carries one transaction's ledger, customer,
 * cash tender and balance, card details and amounts. PayMultiple holds split payment lines as
 * BOPayMultiple entries, each with its own card, amount, ledger, reference and round-off.
 */
using System.Collections.Generic;

namespace Inventory.BOL
{
    public class BOPayMultiple
    {
        public int       CreditCardNumber { get; set; }
        public double    PaymentAmount { get; set; }
        public long      LedgerNumber { get; set; }
        public string    PaymentReference { get; set; }
        public string    ReconcileDate { get; set; }
        public double    RoundOffAmount { get; set; }
    }

    public class BOPaymentPopup
    {
        public bool     EditMode { get; set; }
        public int      TransTypeNumber { get; set; }
        public long     TransHeadNumber { get; set; }
        public byte     AccountType { get; set; }
        public long     LedgerNumber { get; set; }
        public string   LedgerCode { get; set; }
        public string   LedgerName { get; set; }
        public string   CustomerName { get; set; }
        public string   CustomerPhone { get; set; }
        public double   TenderCash { get; set; }
        public double   BalanceCash { get; set; }
        public int      CreditCardNumber { get; set; }
        public string   CreditCardName { get; set; }
        public string   PaymentReference { get; set; }
        public string   ReconcileDate { get; set; }
        public double   TransactionAmount { get; set; }
        public double   AdvanceAmount { get; set; }
        public double   RoundOffAmount { get; set; }
        public long     CreditCardCredit { get; set; }
        /// <summary>
        /// Nothing in this class creates the list, so it stays null until a caller assigns one.
        /// </summary>
        public List<BOPayMultiple> PayMultiple { get; set; }

        /// <summary>
        /// Resets only the card, reference, reconcile date, transaction and round-off values.
        /// Ledger, customer, tender and balance cash, advance amount, EditMode and the PayMultiple
        /// list keep their values.
        /// </summary>
        public void Clear()
        {
            CreditCardNumber = 0;
            CreditCardName = "";
            PaymentReference = "";
            ReconcileDate = "";
            TransactionAmount = 0;
            RoundOffAmount = 0;
        }
    }
}
