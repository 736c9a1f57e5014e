/*
 * Describes the service quotation transaction for the shared BOTransServiceHead logic: it passes
 * its type code to the base class and supplies the head, details and service table names and the
 * key column.
 */
namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Service quotation (transaction type 141):
    /// head rows in TransServiceQuotationHead, service lines in TransServiceQuotationDetails.
    /// </summary>
    public class BOTransServiceQuotationHead : BOTransServiceHead
    {
        public BOTransServiceQuotationHead() : base(141) { }

        public override string TransactionName { get { return "SERVICE QUOTATION"; } }
        public override string TransactionTableName { get { return "TransServiceQuotationHead"; } }
        public override string TransDetailsTableName { get { return "TransServiceQuotationDetails"; } }
        /// <summary>
        /// Returns the details table again, so service lines and detail lines share one table.
        /// </summary>
        public override string TransServiceTableName { get { return "TransServiceQuotationDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
    }
}
