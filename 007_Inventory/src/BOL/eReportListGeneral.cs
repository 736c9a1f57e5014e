namespace Inventory.BOL
{
    /// <summary>
    /// Report numbers that screens open a report list with; LedgerWiseInvoice is the invoice-wise
    /// report, which GroupKeyNumber limits to one customer ledger.
    /// </summary>
    public enum eReportListGeneral : int
    {
        LedgerWiseInvoice = (int)ReportNumbers.InvoiceWise
    }
}
