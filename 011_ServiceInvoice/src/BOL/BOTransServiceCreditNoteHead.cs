namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Service credit note (transaction type 126):
    /// head rows in TransCreditNoteHead, service lines in TransCreditNoteDetails.
    /// </summary>
    public class BOTransServiceCreditNoteHead : BOTransServiceHead
    {
        public BOTransServiceCreditNoteHead() : base(126) { }

        public override string TransactionName { get { return "CREDIT NOTE"; } }
        public override string TransactionTableName { get { return "TransCreditNoteHead"; } }
        public override string TransDetailsTableName { get { return "TransCreditNoteDetails"; } }
        public override string TransServiceTableName { get { return "TransCreditNoteDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
    }
}
