/*
 * Describes the service receipt transaction for the shared BOTransServiceHead logic: it passes its
 * type code to the base class and names the head, details and service tables and the key column.
 */
namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Service receipt (transaction type 121):
    /// head rows in TransServiceReceiptHead, service lines in TransServiceReceiptDetails.
    /// </summary>
    public class BOTransServiceReceiptHead : BOTransServiceHead
    {
        public BOTransServiceReceiptHead() : base(121) { }

        public override string TransactionName { get { return "SERVICE RECEIPT"; } }
        public override string TransactionTableName { get { return "TransServiceReceiptHead"; } }
        public override string TransDetailsTableName { get { return "TransServiceReceiptDetails"; } }
        /// <summary>
        /// Same table as TransDetailsTableName, so service lines share the details table.
        /// </summary>
        public override string TransServiceTableName { get { return "TransServiceReceiptDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
    }
}
