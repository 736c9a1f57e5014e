/*
 * Describes the service payment transaction for the shared BOTransServiceHead logic: it passes the
 * type code to the base class and names the head, details and service tables and the key column
 * that the base uses.
 */
namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Service payment (transaction type 124):
    /// head rows in TransServicePaymentHead, service lines in TransServicePaymentDetails.
    /// </summary>
    public class BOTransServicePaymentHead : BOTransServiceHead
    {
        public BOTransServicePaymentHead() : base(124) { }

        public override string TransactionName { get { return "SERVICE PAYMENT"; } }
        public override string TransactionTableName { get { return "TransServicePaymentHead"; } }
        public override string TransDetailsTableName { get { return "TransServicePaymentDetails"; } }
        /// <summary>
        /// Same table as TransDetailsTableName, so service lines and detail lines are stored
        /// together.
        /// </summary>
        public override string TransServiceTableName { get { return "TransServicePaymentDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
    }
}
