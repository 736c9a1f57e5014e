namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Service debit note (transaction type 127):
    /// head rows in TransDebitNoteHead, service lines in TransDebitNoteDetails.
    /// </summary>
    public class BOTransServiceDebitNoteHead : BOTransServiceHead
    {
        public BOTransServiceDebitNoteHead() : base(127) { }

        public override string TransactionName { get { return "DEBIT NOTE"; } }
        public override string TransactionTableName { get { return "TransDebitNoteHead"; } }
        public override string TransDetailsTableName { get { return "TransDebitNoteDetails"; } }
        public override string TransServiceTableName { get { return "TransDebitNoteDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
    }
}
