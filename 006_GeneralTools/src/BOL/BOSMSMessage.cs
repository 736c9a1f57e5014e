/*
 * Data holders for text message content: BOBasicMessage carries the settings and transaction type
 * numbers, the customer's phone and name, and the transaction details as strings.
 */
namespace GeneralTools.BOL
{
    public class BOBasicMessage
    {
        public int SettingsNumber { get; set; }
        public int TransTypeNumber { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerName { get; set; }

        public string TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
    }

    /// <summary>
    /// Adds discount, document date and number, transaction time and salesman fields, also as
    /// strings.
    /// </summary>
    public class BOTextMessage:BOBasicMessage
    {
        public string DiscountAmount { get; set; }
        public string DocumentDate { get; set; }
        public string DocumentNumber { get; set; }
        public string TransactionTime { get; set; }
        public string SalesmanName { get; set; }
        public string SalesmanPhone { get; set; }
    }
}
