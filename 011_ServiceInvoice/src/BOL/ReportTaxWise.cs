namespace ServiceInvoice.BOL
{
    /// <summary>
    /// The tax-wise report layouts as BLReportColumns names them; the numbers are those of
    /// eTaxWiseReport, which the report's type list is built from.
    /// </summary>
    public enum ReportTaxWise
    {
        TaxInvoiceWise = eTaxWiseReport.Invoice_Wise_General,
        TaxInvoiceSplitup = eTaxWiseReport.Invoice_Wise_Tax_Splitup,
        TaxConsolidated = eTaxWiseReport.Item_Tax_Wise_Consolidated,
        HSNConsolidated = eTaxWiseReport.Item_HSN_Wise_Consolidated,
        StateConsolidated = eTaxWiseReport.Item_State_Wise_Consolidated,
        TaxDateConsolidated = eTaxWiseReport.Date_Wise_Consolidated,
        TaxDateSplitup = eTaxWiseReport.Date_Wise_Tax_Splitup,
    }
}
