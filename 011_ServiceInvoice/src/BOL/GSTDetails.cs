namespace TransTools.BOL
{
    /// <summary>
    /// One GST group of a printed invoice (InvoiceDocument.TaxGroup in ServiceInvoice and
    /// Inventory). The callers name it in TransTools.BOL; it stands here, in the lowest part that
    /// uses it. No caller reads a member of it yet.
    /// </summary>
    public class GSTDetails
    {
    }
}
