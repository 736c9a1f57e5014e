using Accounts.BOL;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Fixed ledgers a service invoice posts to (BLTransServiceHead.SaveAccounts), by their
    /// numbers in the accounts ledger list.
    /// </summary>
    public enum eInvoiceLedger : long
    {
        /// <summary>
        /// Sales head of a credit invoice.
        /// </summary>
        ServiceSales = eAccLedgers.Customer,
        /// <summary>
        /// Sales head of a cash or card invoice; the payment leg moves the amount from it to the
        /// customer (or the cash book).
        /// </summary>
        ServiceSalesCash = eAccLedgers.CustomerReceipt,
        CashToBank = eAccLedgers.CashBook,
        CompensationCess = eAccLedgers.CessAmount,
        KrishiKalyanCess = eAccLedgers.KFCAmount,
        RoundOff = eAccLedgers.RoundOffAmount,
    }
}
