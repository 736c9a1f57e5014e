namespace Inventory.BOL
{
    /// <summary>
    /// Filter of the sales reconciliation list: card payments of one transaction type between two
    /// dates, optionally only pending ones and only one salesman, area or card.
    /// </summary>
    public class BOFilterReconcile
    {
        public string StartDate { get; set; }
        public string StopDate { get; set; }
        public bool PaymentPending { get; set; }
        public int TypeNumber { get; set; }
        /// <summary>
        /// 0 in SalesmanNumber, AreaCodeNumber or CreditCardNumber means no filter on it.
        /// </summary>
        public int SalesmanNumber { get; set; }
        public int AreaCodeNumber { get; set; }
        public int CreditCardNumber { get; set; }
    }
}
